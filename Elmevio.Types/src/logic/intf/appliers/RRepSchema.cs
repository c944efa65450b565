/*
 * Holds immutable value records: a repository document that bundles a report repository, its
 * operation info and its file state; an optional wrapper around that document; the file state
 * itself; and small command records that carry a path, a pair of ints or a path with a label.
 * Records are built through static factories, which check the required reference fields for
 * non-null, and each set method returns a fresh instance while the original stays untouched.
 * Equality runs from Equals to eq to per-field static helpers: two null reference fields count as
 * equal, and otherwise the field's own eq decides. Hash codes are computed on first request and
 * cached in the hash field, where 0 means not yet computed. RepositoryDocOption wraps a
 * RepositoryDoc, which holds an RRepFileState, so equality, hashing and ToString recurse through
 * that chain.
 */
namespace elmevio.logic.intf.appliers {
    /// <summary>
    /// Immutable triple of a report repository, its OperationInfo and its RRepFileState. create and
    /// every set method check their argument with ensure on non-null before the private constructor
    /// runs, so instances built through them never hold a null field.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepositoryDoc : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as 0, so
        /// a cached hash is never 0.
        /// </summary>
        private const int TYPE_HASH = 1900619118;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not computed yet. It is the only field that is
        /// not readonly; GetHashCode writes it once, and base.MemberwiseClone copies it along.
        /// </summary>
        private int hash;
        private readonly elmevio.reportschema.repository.ReportRepository rep;
        private readonly elmevio.logic.intf.types.OperationInfo state;
        private readonly elmevio.logic.intf.appliers.RRepFileState fileState;
        /// <summary>
        /// Does no checking itself, because create and the set methods check first. hash starts at
        /// 0, so every new instance computes its own hash, including one made by a set method.
        /// </summary>
        private RepositoryDoc(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.types.OperationInfo state, elmevio.logic.intf.appliers.RRepFileState fileState) {
            this.hash = 0;
            this.rep = rep;
            this.state = state;
            this.fileState = fileState;
        }
        /// <summary>
        /// Entry point for building a RepositoryDoc. Each of the three arguments goes through
        /// ensure with a non-null test before any object is allocated.
        /// </summary>
        public static elmevio.logic.intf.appliers.RepositoryDoc create(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.types.OperationInfo state, elmevio.logic.intf.appliers.RRepFileState fileState) {
            schema.runtime.err.SchemaException.ensure(rep != null);
            schema.runtime.err.SchemaException.ensure(state != null);
            schema.runtime.err.SchemaException.ensure(fileState != null);
            elmevio.logic.intf.appliers.RepositoryDoc o = new elmevio.logic.intf.appliers.RepositoryDoc(rep, state, fileState);
            return o;
        }
        public virtual elmevio.reportschema.repository.ReportRepository getRep() {
            elmevio.reportschema.repository.ReportRepository ret = this.rep;
            return ret;
        }
        public virtual elmevio.logic.intf.types.OperationInfo getState() {
            elmevio.logic.intf.types.OperationInfo ret = this.state;
            return ret;
        }
        public virtual elmevio.logic.intf.appliers.RRepFileState getFileState() {
            elmevio.logic.intf.appliers.RRepFileState ret = this.fileState;
            return ret;
        }
        /// <summary>
        /// Copy-on-write update: returns a new RepositoryDoc with rep replaced. state and fileState
        /// are passed on by reference and this instance is unchanged. The result starts with hash
        /// 0, so it never reuses the old cached hash.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RepositoryDoc setRep(elmevio.reportschema.repository.ReportRepository rep) {
            schema.runtime.err.SchemaException.ensure(rep != null);
            elmevio.logic.intf.appliers.RepositoryDoc res = new elmevio.logic.intf.appliers.RepositoryDoc(rep, this.state, this.fileState);
            return res;
        }
        /// <summary>
        /// Same copy-on-write pattern as setRep, replacing only the OperationInfo.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RepositoryDoc setState(elmevio.logic.intf.types.OperationInfo state) {
            schema.runtime.err.SchemaException.ensure(state != null);
            elmevio.logic.intf.appliers.RepositoryDoc res = new elmevio.logic.intf.appliers.RepositoryDoc(this.rep, state, this.fileState);
            return res;
        }
        /// <summary>
        /// Same copy-on-write pattern, replacing only the RRepFileState and keeping rep and state
        /// by reference.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RepositoryDoc setFileState(elmevio.logic.intf.appliers.RRepFileState fileState) {
            schema.runtime.err.SchemaException.ensure(fileState != null);
            elmevio.logic.intf.appliers.RepositoryDoc res = new elmevio.logic.intf.appliers.RepositoryDoc(this.rep, this.state, fileState);
            return res;
        }
        /// <summary>
        /// Accepts only RepositoryDoc instances and defers to eq. A null or an object of another
        /// type yields false, because the is test fails before the cast.
        /// </summary>
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.RepositoryDoc && this.eq((elmevio.logic.intf.appliers.RepositoryDoc)obj);
            return ret;
        }
        /// <summary>
        /// Field-wise value equality. A null argument is unequal and the same reference is equal at
        /// once. Otherwise rep, state and fileState are compared in that order, and &amp;&amp;
        /// stops at the first mismatch, so the eq of the later fields is not called.
        /// </summary>
        public virtual bool eq(elmevio.logic.intf.appliers.RepositoryDoc obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = (((elmevio.logic.intf.appliers.RepositoryDoc.eqRep(this, obj) && elmevio.logic.intf.appliers.RepositoryDoc.eqState(this, obj)) && elmevio.logic.intf.appliers.RepositoryDoc.eqFileState(this, obj)) ? true : false);
                }
            }
            return ret;
        }
        /// <summary>
        /// Null-tolerant comparison of the rep fields: two nulls are equal, one null is unequal,
        /// and otherwise ReportRepository.eq decides. Instances built through create or the setters
        /// have both sides non-null, so only the last branch runs for them.
        /// </summary>
        private static bool eqRep(elmevio.logic.intf.appliers.RepositoryDoc o1, elmevio.logic.intf.appliers.RepositoryDoc o2) {
            bool ret;
            elmevio.reportschema.repository.ReportRepository v1 = o1.getRep();
            elmevio.reportschema.repository.ReportRepository v2 = o2.getRep();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        /// <summary>
        /// Same null-tolerant pattern as eqRep, applied to the OperationInfo field.
        /// </summary>
        private static bool eqState(elmevio.logic.intf.appliers.RepositoryDoc o1, elmevio.logic.intf.appliers.RepositoryDoc o2) {
            bool ret;
            elmevio.logic.intf.types.OperationInfo v1 = o1.getState();
            elmevio.logic.intf.types.OperationInfo v2 = o2.getState();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        /// <summary>
        /// Same pattern for the file state, delegating to RRepFileState.eq, which in turn compares
        /// the file path and then the change flag.
        /// </summary>
        private static bool eqFileState(elmevio.logic.intf.appliers.RepositoryDoc o1, elmevio.logic.intf.appliers.RepositoryDoc o2) {
            bool ret;
            elmevio.logic.intf.appliers.RRepFileState v1 = o1.getFileState();
            elmevio.logic.intf.appliers.RRepFileState v2 = o2.getFileState();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        /// <summary>
        /// Renders as {rep=..., state=..., fileState=...}. Each field goes through
        /// StringBuffer.append of an object, so the nested types' own ToString shapes the text; for
        /// example, the fileState part prints as {filePath=..., isChanged=...}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("rep=");
            b.append(this.getRep());
            b.append(", ");
            b.append("state=");
            b.append(this.getState());
            b.append(", ");
            b.append("fileState=");
            b.append(this.getFileState());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Computed on the first call only. Each field's hash is added to its own constant and
        /// XORed into TYPE_HASH, and a null field contributes just its constant.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                object rep = this.rep;
                h ^= (((rep != null) ? rep.GetHashCode() : 0) + 1227387213);
                object state = this.state;
                h ^= (((state != null) ? state.GetHashCode() : 0) + -1595535039);
                object fileState = this.fileState;
                h ^= (((fileState != null) ? fileState.GetHashCode() : 0) + -563650267);
                // A mix that happens to be 0, that is when the three contributions XOR to exactly
                // TYPE_HASH, is stored as TYPE_HASH instead. This keeps 0 free as the not-computed
                // marker; without it a zero hash would be recomputed on every call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Public virtual method that hides object.MemberwiseClone. It first calls
        /// ObjectImpl.clone(this), then returns a shallow field copy from the base. The copy shares
        /// rep, state and fileState by reference and carries over the cached hash, which stays
        /// valid because the fields are readonly.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Optional RepositoryDoc held as a two-variant tagged value. Variant 0 is none, with a null
    /// value; variant 1 holds a non-null RepositoryDoc in the object-typed value field. Callers
    /// test isValue before asValue.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepositoryDocOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 624316291;
        private int hash;
        /// <summary>
        /// Shared none instance. createNone hands out this same object every time, so two none
        /// options are reference-equal and eq returns true on the identity check.
        /// </summary>
        private static readonly elmevio.logic.intf.appliers.RepositoryDocOption CONST_NONE = new RepositoryDocOption(0);
        /// <summary>
        /// 0 for none and 1 for value; the factories shown here produce only these two.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Typed as object; asValue casts it back to RepositoryDoc.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only to build CONST_NONE; value stays null.
        /// </summary>
        private RepositoryDocOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Requires a non-null payload, so createValue(null) never yields a value option that holds
        /// nothing.
        /// </summary>
        private RepositoryDocOption(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static elmevio.logic.intf.appliers.RepositoryDocOption createNone() {
            elmevio.logic.intf.appliers.RepositoryDocOption ret = elmevio.logic.intf.appliers.RepositoryDocOption.CONST_NONE;
            return ret;
        }
        /// <summary>
        /// Wraps an existing doc as variant 1. Each call allocates a new option, unlike createNone.
        /// </summary>
        public static elmevio.logic.intf.appliers.RepositoryDocOption createValue(elmevio.logic.intf.appliers.RepositoryDoc value) {
            elmevio.logic.intf.appliers.RepositoryDocOption ret = new elmevio.logic.intf.appliers.RepositoryDocOption(1, value);
            return ret;
        }
        /// <summary>
        /// Builds the RepositoryDoc through RepositoryDoc.create, so the same non-null checks on
        /// rep, state and fileState apply, then wraps it with createValue.
        /// </summary>
        public static elmevio.logic.intf.appliers.RepositoryDocOption mkValue(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.types.OperationInfo state, elmevio.logic.intf.appliers.RRepFileState fileState) {
            elmevio.logic.intf.appliers.RepositoryDocOption ret = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(elmevio.logic.intf.appliers.RepositoryDoc.create(rep, state, fileState));
            return ret;
        }
        public virtual bool isNone() {
            bool ret = (this.variant == 0);
            return ret;
        }
        public virtual bool isValue() {
            bool ret = (this.variant == 1);
            return ret;
        }
        /// <summary>
        /// Guards the cast with ensure(isValue()); on the none option that condition is false.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RepositoryDoc asValue() {
            schema.runtime.err.SchemaException.ensure(this.isValue());
            elmevio.logic.intf.appliers.RepositoryDoc ret = (elmevio.logic.intf.appliers.RepositoryDoc)this.value;
            return ret;
        }
        /// <summary>
        /// Checks that the variant is known: it returns for none or value and, for any other
        /// variant number, throws the value that ocean.common.Err.errM builds from this option.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
                return;
            }
            if (this.isValue()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Like match, but the value branch also calls asValue, which runs the isValue ensure and
        /// the cast again; the returned doc is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
                return;
            }
            if (this.isValue()) {
                this.asValue();
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Prints none for variant 0 and value(&lt;doc&gt;) for variant 1, where the doc's own
        /// ToString supplies the braces text. Any other variant throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            string ret;
            if (this.isNone()) {
                ret = "none";
            }
            else {
                if (this.isValue()) {
                    ret = ("value(" + this.asValue() + ")");
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return ret;
        }
        /// <summary>
        /// Equal when the variants match and the payloads are both null or equal by Equals. For two
        /// value options this runs RepositoryDoc.Equals and then its field-wise eq. A none option
        /// and a value option already differ on variant.
        /// </summary>
        public virtual bool eq(elmevio.logic.intf.appliers.RepositoryDocOption obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = ((this.variant == obj.variant) && (((object)this.value == null) ? ((object)obj.value == null) : (((object)obj.value != null) && this.value.Equals(obj.value))));
                }
            }
            return ret;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.RepositoryDocOption && this.eq((elmevio.logic.intf.appliers.RepositoryDocOption)obj);
            return ret;
        }
        /// <summary>
        /// The seed depends on the variant: variant*(variant-79)+1601 gives 1601 for none
        /// (0*-79+1601) and 1523 for value (1*-78+1601). A payload's hash is XORed in, using the
        /// Java-style StringImpl.hashCode if the payload is a string; with no payload TYPE_HASH is
        /// mixed in, so none hashes to 1601 ^ TYPE_HASH. A zero result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = ((this.variant * (this.variant - 79)) + 1601);
                object e = this.value;
                if (((object)e != null)) {
                    h ^= (((e) is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(e)) : e.GetHashCode());
                }
                else {
                    h ^= TYPE_HASH;
                }
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable pair of a file path and a changed flag. Unlike the other records, the path may be
    /// null, which is why the getter is tryGetFilePath and why the equality helper treats null on
    /// either side.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RRepFileState : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1550901814;
        private int hash;
        private readonly elmevio.logic.intf.appliers.FSPath filePath;
        private readonly bool isChanged;
        private RRepFileState(elmevio.logic.intf.appliers.FSPath filePath, bool isChanged) {
            this.hash = 0;
            this.filePath = filePath;
            this.isChanged = isChanged;
        }
        /// <summary>
        /// The only check here is ensure(true), which tests neither argument, so filePathOrNull may
        /// be null and either flag value is accepted.
        /// </summary>
        public static elmevio.logic.intf.appliers.RRepFileState create(elmevio.logic.intf.appliers.FSPath filePathOrNull, bool isChanged) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.logic.intf.appliers.RRepFileState o = new elmevio.logic.intf.appliers.RRepFileState(filePathOrNull, isChanged);
            return o;
        }
        public virtual elmevio.logic.intf.appliers.FSPath tryGetFilePath() {
            elmevio.logic.intf.appliers.FSPath ret = this.filePath;
            return ret;
        }
        public virtual bool getIsChanged() {
            bool ret = this.isChanged;
            return ret;
        }
        /// <summary>
        /// Returns a new state with the path replaced, null allowed, and isChanged kept; the
        /// original is untouched.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RRepFileState setFilePath(elmevio.logic.intf.appliers.FSPath filePathOrNull) {
            elmevio.logic.intf.appliers.RRepFileState res = new elmevio.logic.intf.appliers.RRepFileState(filePathOrNull, this.isChanged);
            return res;
        }
        /// <summary>
        /// Returns a new state that differs only in isChanged. filePath, possibly null, is carried
        /// over by reference.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.RRepFileState setIsChanged(bool isChanged) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.logic.intf.appliers.RRepFileState res = new elmevio.logic.intf.appliers.RRepFileState(this.filePath, isChanged);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.RRepFileState && this.eq((elmevio.logic.intf.appliers.RRepFileState)obj);
            return ret;
        }
        /// <summary>
        /// Same structure as RepositoryDoc.eq: null is unequal, the same reference is equal, and
        /// otherwise the path is compared first and then the flag.
        /// </summary>
        public virtual bool eq(elmevio.logic.intf.appliers.RRepFileState obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = ((elmevio.logic.intf.appliers.RRepFileState.eqFilePath(this, obj) && elmevio.logic.intf.appliers.RRepFileState.eqIsChanged(this, obj)) ? true : false);
                }
            }
            return ret;
        }
        /// <summary>
        /// Here the null branches take effect: two states without a path compare equal on this
        /// field, and a state with a path never equals one without, whatever the flag.
        /// </summary>
        private static bool eqFilePath(elmevio.logic.intf.appliers.RRepFileState o1, elmevio.logic.intf.appliers.RRepFileState o2) {
            bool ret;
            elmevio.logic.intf.appliers.FSPath v1 = o1.tryGetFilePath();
            elmevio.logic.intf.appliers.FSPath v2 = o2.tryGetFilePath();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        private static bool eqIsChanged(elmevio.logic.intf.appliers.RRepFileState o1, elmevio.logic.intf.appliers.RRepFileState o2) {
            bool v1 = o1.getIsChanged();
            bool v2 = o2.getIsChanged();
            bool ret = ((v1 == v2) ? true : false);
            return ret;
        }
        /// <summary>
        /// Prints, for example, {filePath=null, isChanged=true} when no path is set, since
        /// StringBuffer.append writes a null reference as null and a bool as true or false.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("filePath=");
            b.append(this.tryGetFilePath());
            b.append(", ");
            b.append("isChanged=");
            b.append(this.getIsChanged());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// A null path contributes only its constant 2059920657. The flag contributes 922885850
        /// when true and -922885851 when false; these are bitwise complements (~922885850 is
        /// -922885851), so toggling isChanged flips every bit of the mix unless the zero
        /// substitution applies.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                object o = this.filePath;
                h ^= (((o != null) ? o.GetHashCode() : 0) + 2059920657);
                h ^= (this.isChanged ? 922885850 : -922885851);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable command that carries one required FSPath, with copy-on-write setPath and
    /// path-based equality.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SaveGrsCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1576949969;
        private int hash;
        /// <summary>
        /// Non-null by construction, since create and setPath both ensure it. GetHashCode relies on
        /// this and calls path.GetHashCode() with no null check.
        /// </summary>
        private readonly elmevio.logic.intf.appliers.FSPath path;
        private SaveGrsCmd(elmevio.logic.intf.appliers.FSPath path) {
            this.hash = 0;
            this.path = path;
        }
        public static elmevio.logic.intf.appliers.SaveGrsCmd create(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveGrsCmd o = new elmevio.logic.intf.appliers.SaveGrsCmd(path);
            return o;
        }
        public virtual elmevio.logic.intf.appliers.FSPath getPath() {
            elmevio.logic.intf.appliers.FSPath ret = this.path;
            return ret;
        }
        /// <summary>
        /// Builds a fresh command from the argument alone, since path is the only field.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.SaveGrsCmd setPath(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveGrsCmd res = new elmevio.logic.intf.appliers.SaveGrsCmd(path);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.SaveGrsCmd && this.eq((elmevio.logic.intf.appliers.SaveGrsCmd)obj);
            return ret;
        }
        public virtual bool eq(elmevio.logic.intf.appliers.SaveGrsCmd obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = elmevio.logic.intf.appliers.SaveGrsCmd.eqPath(this, obj);
                }
            }
            return ret;
        }
        /// <summary>
        /// Keeps the null-tolerant shape of the other helpers, though create and setPath never let
        /// path be null.
        /// </summary>
        private static bool eqPath(elmevio.logic.intf.appliers.SaveGrsCmd o1, elmevio.logic.intf.appliers.SaveGrsCmd o2) {
            bool ret;
            elmevio.logic.intf.appliers.FSPath v1 = o1.getPath();
            elmevio.logic.intf.appliers.FSPath v2 = o2.getPath();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        /// <summary>
        /// Renders as {path=...}, with the FSPath supplying its own text.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("path=");
            b.append(this.getPath());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Path hash plus -605765259, XORed into TYPE_HASH. SaveRepositoryAsCmd and SaveUfnCmd use
        /// the same constant, so for one path their hashes differ from this one by exactly the XOR
        /// of the two TYPE_HASH values, unless the zero substitution applies.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= (this.path.GetHashCode() + -605765259);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Same shallow-copy pattern as RepositoryDoc.MemberwiseClone; the copy shares path and the
        /// cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Same single-path command shape as SaveGrsCmd, with its own TYPE_HASH. A SaveGrsCmd and a
    /// SaveRepositoryAsCmd with equal paths are not Equal, because the is test rejects the other
    /// type.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SaveRepositoryAsCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1714823391;
        private int hash;
        private readonly elmevio.logic.intf.appliers.FSPath path;
        private SaveRepositoryAsCmd(elmevio.logic.intf.appliers.FSPath path) {
            this.hash = 0;
            this.path = path;
        }
        /// <summary>
        /// Path must be non-null, since eqPath's single-branch use and GetHashCode both depend on
        /// it.
        /// </summary>
        public static elmevio.logic.intf.appliers.SaveRepositoryAsCmd create(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveRepositoryAsCmd o = new elmevio.logic.intf.appliers.SaveRepositoryAsCmd(path);
            return o;
        }
        public virtual elmevio.logic.intf.appliers.FSPath getPath() {
            elmevio.logic.intf.appliers.FSPath ret = this.path;
            return ret;
        }
        /// <summary>
        /// Copy-on-write: checks the new path for non-null and returns a new command; this one is
        /// unchanged.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.SaveRepositoryAsCmd setPath(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveRepositoryAsCmd res = new elmevio.logic.intf.appliers.SaveRepositoryAsCmd(path);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.SaveRepositoryAsCmd && this.eq((elmevio.logic.intf.appliers.SaveRepositoryAsCmd)obj);
            return ret;
        }
        public virtual bool eq(elmevio.logic.intf.appliers.SaveRepositoryAsCmd obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = elmevio.logic.intf.appliers.SaveRepositoryAsCmd.eqPath(this, obj);
                }
            }
            return ret;
        }
        private static bool eqPath(elmevio.logic.intf.appliers.SaveRepositoryAsCmd o1, elmevio.logic.intf.appliers.SaveRepositoryAsCmd o2) {
            bool ret;
            elmevio.logic.intf.appliers.FSPath v1 = o1.getPath();
            elmevio.logic.intf.appliers.FSPath v2 = o2.getPath();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("path=");
            b.append(this.getPath());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Mixes the path exactly as SaveGrsCmd does, so for the same path only TYPE_HASH separates
        /// their hashes.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= (this.path.GetHashCode() + -605765259);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Shallow copy that shares path and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Third single-path command, with the same rules: a required path, copy-on-write setPath and
    /// equality by path only.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SaveUfnCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1187373062;
        private int hash;
        private readonly elmevio.logic.intf.appliers.FSPath path;
        private SaveUfnCmd(elmevio.logic.intf.appliers.FSPath path) {
            this.hash = 0;
            this.path = path;
        }
        /// <summary>
        /// Rejects a null path through ensure before constructing; the hash below calls
        /// path.GetHashCode() directly.
        /// </summary>
        public static elmevio.logic.intf.appliers.SaveUfnCmd create(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveUfnCmd o = new elmevio.logic.intf.appliers.SaveUfnCmd(path);
            return o;
        }
        public virtual elmevio.logic.intf.appliers.FSPath getPath() {
            elmevio.logic.intf.appliers.FSPath ret = this.path;
            return ret;
        }
        public virtual elmevio.logic.intf.appliers.SaveUfnCmd setPath(elmevio.logic.intf.appliers.FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SaveUfnCmd res = new elmevio.logic.intf.appliers.SaveUfnCmd(path);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.SaveUfnCmd && this.eq((elmevio.logic.intf.appliers.SaveUfnCmd)obj);
            return ret;
        }
        /// <summary>
        /// Null is unequal, the same reference is equal, and otherwise eqPath compares the paths
        /// with FSPath.eq.
        /// </summary>
        public virtual bool eq(elmevio.logic.intf.appliers.SaveUfnCmd obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = elmevio.logic.intf.appliers.SaveUfnCmd.eqPath(this, obj);
                }
            }
            return ret;
        }
        private static bool eqPath(elmevio.logic.intf.appliers.SaveUfnCmd o1, elmevio.logic.intf.appliers.SaveUfnCmd o2) {
            bool ret;
            elmevio.logic.intf.appliers.FSPath v1 = o1.getPath();
            elmevio.logic.intf.appliers.FSPath v2 = o2.getPath();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("path=");
            b.append(this.getPath());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Same mixing as the other path commands, so only this TYPE_HASH separates the hashes for
        /// a shared path.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= (this.path.GetHashCode() + -605765259);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Shallow copy that shares path and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable pair of two int fields, ix and ixx. create and both setters check only
    /// ensure(true), so any int values are accepted, negative ones included.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectCondSelCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -2090124674;
        private int hash;
        private readonly int ix;
        private readonly int ixx;
        private SelectCondSelCmd(int ix, int ixx) {
            this.hash = 0;
            this.ix = ix;
            this.ixx = ixx;
        }
        /// <summary>
        /// Both ensure calls take the constant true, so no value of ix or ixx is rejected.
        /// </summary>
        public static elmevio.logic.intf.appliers.SelectCondSelCmd create(int ix, int ixx) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.logic.intf.appliers.SelectCondSelCmd o = new elmevio.logic.intf.appliers.SelectCondSelCmd(ix, ixx);
            return o;
        }
        public virtual int getIx() {
            int ret = this.ix;
            return ret;
        }
        public virtual int getIxx() {
            int ret = this.ixx;
            return ret;
        }
        /// <summary>
        /// New command with ix replaced and ixx kept; this instance is unchanged.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.SelectCondSelCmd setIx(int ix) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.logic.intf.appliers.SelectCondSelCmd res = new elmevio.logic.intf.appliers.SelectCondSelCmd(ix, this.ixx);
            return res;
        }
        public virtual elmevio.logic.intf.appliers.SelectCondSelCmd setIxx(int ixx) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.logic.intf.appliers.SelectCondSelCmd res = new elmevio.logic.intf.appliers.SelectCondSelCmd(this.ix, ixx);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.SelectCondSelCmd && this.eq((elmevio.logic.intf.appliers.SelectCondSelCmd)obj);
            return ret;
        }
        /// <summary>
        /// Plain int comparison of both fields, ix first; there are no reference fields, so no null
        /// handling is needed beyond the argument itself.
        /// </summary>
        public virtual bool eq(elmevio.logic.intf.appliers.SelectCondSelCmd obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = ((elmevio.logic.intf.appliers.SelectCondSelCmd.eqIx(this, obj) && elmevio.logic.intf.appliers.SelectCondSelCmd.eqIxx(this, obj)) ? true : false);
                }
            }
            return ret;
        }
        private static bool eqIx(elmevio.logic.intf.appliers.SelectCondSelCmd o1, elmevio.logic.intf.appliers.SelectCondSelCmd o2) {
            int v1 = o1.getIx();
            int v2 = o2.getIx();
            bool ret = ((v1 == v2) ? true : false);
            return ret;
        }
        private static bool eqIxx(elmevio.logic.intf.appliers.SelectCondSelCmd o1, elmevio.logic.intf.appliers.SelectCondSelCmd o2) {
            int v1 = o1.getIxx();
            int v2 = o2.getIxx();
            bool ret = ((v1 == v2) ? true : false);
            return ret;
        }
        /// <summary>
        /// Prints, for example, {ix=2, ixx=5}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("ix=");
            b.append(this.getIx());
            b.append(", ");
            b.append("ixx=");
            b.append(this.getIxx());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Each int is added to its own constant before the XOR, so ix=0 and ixx=0 give TYPE_HASH ^
        /// -1345880449 ^ 1227379161. Because the two constants differ, ix and ixx do not enter the
        /// mix symmetrically. A zero result is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= (this.ix + -1345880449);
                h ^= (this.ixx + 1227379161);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable command that pairs a ReposedReportPath with a label string; create and both
    /// setters require each to be non-null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelLabelCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1022327808;
        private int hash;
        private readonly elmevio.reportschema.document.ReposedReportPath path;
        private readonly string label;
        private SelLabelCmd(elmevio.reportschema.document.ReposedReportPath path, string label) {
            this.hash = 0;
            this.path = path;
            this.label = label;
        }
        /// <summary>
        /// Rejects a null path or label through ensure before constructing; GetHashCode relies on
        /// both being set.
        /// </summary>
        public static elmevio.logic.intf.appliers.SelLabelCmd create(elmevio.reportschema.document.ReposedReportPath path, string label) {
            schema.runtime.err.SchemaException.ensure(path != null);
            schema.runtime.err.SchemaException.ensure(label != null);
            elmevio.logic.intf.appliers.SelLabelCmd o = new elmevio.logic.intf.appliers.SelLabelCmd(path, label);
            return o;
        }
        public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
            elmevio.reportschema.document.ReposedReportPath ret = this.path;
            return ret;
        }
        public virtual string getLabel() {
            string ret = this.label;
            return ret;
        }
        /// <summary>
        /// Copy-on-write: a new command with the path replaced and the label kept by reference.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.SelLabelCmd setPath(elmevio.reportschema.document.ReposedReportPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            elmevio.logic.intf.appliers.SelLabelCmd res = new elmevio.logic.intf.appliers.SelLabelCmd(path, this.label);
            return res;
        }
        /// <summary>
        /// Copy-on-write: a new command with the label replaced and the path kept.
        /// </summary>
        public virtual elmevio.logic.intf.appliers.SelLabelCmd setLabel(string label) {
            schema.runtime.err.SchemaException.ensure(label != null);
            elmevio.logic.intf.appliers.SelLabelCmd res = new elmevio.logic.intf.appliers.SelLabelCmd(this.path, label);
            return res;
        }
        public override bool Equals(object obj) {
            bool ret = obj is elmevio.logic.intf.appliers.SelLabelCmd && this.eq((elmevio.logic.intf.appliers.SelLabelCmd)obj);
            return ret;
        }
        public virtual bool eq(elmevio.logic.intf.appliers.SelLabelCmd obj) {
            bool ret;
            if (((object)obj == null)) {
                ret = false;
            }
            else {
                if (((object)this == (object)obj)) {
                    ret = true;
                }
                else {
                    ret = ((elmevio.logic.intf.appliers.SelLabelCmd.eqPath(this, obj) && elmevio.logic.intf.appliers.SelLabelCmd.eqLabel(this, obj)) ? true : false);
                }
            }
            return ret;
        }
        private static bool eqPath(elmevio.logic.intf.appliers.SelLabelCmd o1, elmevio.logic.intf.appliers.SelLabelCmd o2) {
            bool ret;
            elmevio.reportschema.document.ReposedReportPath v1 = o1.getPath();
            elmevio.reportschema.document.ReposedReportPath v2 = o2.getPath();
            if (((object)v1 == null)) {
                ret = ((object)v2 == null) ? true : false;
            }
            else {
                ret = (((object)v2 != null) && v1.eq(v2)) ? true : false;
            }
            return ret;
        }
        /// <summary>
        /// Label equality uses StringImpl.equals, a character-wise string comparison, and
        /// GetHashCode uses the matching StringImpl.hashCode, so labels that compare equal here
        /// also hash equally.
        /// </summary>
        private static bool eqLabel(elmevio.logic.intf.appliers.SelLabelCmd o1, elmevio.logic.intf.appliers.SelLabelCmd o2) {
            bool ret;
            string v1 = o1.getLabel();
            string v2 = o2.getLabel();
            ret = (((object)v1 == null) ? ((object)v2 == null) : (((object)v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))) ? true : false;
            return ret;
        }
        /// <summary>
        /// Prints, for example, {path=..., label=Total}; the label is appended as is, without
        /// quotes.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("path=");
            b.append(this.getPath());
            b.append(", ");
            b.append("label=");
            b.append(this.getLabel());
            b.append("}");
            string ret = b.ToString();
            return ret;
        }
        /// <summary>
        /// Both fields are hashed with no null checks, relying on create and the setters. The label
        /// goes through StringImpl.hashCode, matching eqLabel, plus -1602565212. The path uses the
        /// same -605765259 constant as the save commands.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= (this.path.GetHashCode() + -605765259);
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Shallow copy that shares path, label and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
