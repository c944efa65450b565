/*
 * Defines seven immutable value types: six commands that carry a userId string plus zero to two
 * typed payloads, and a shortcut-key record of three modifier flags and a SpecialKey. Each type
 * has a private constructor, so instances come only from the static create method or from a set*
 * method that copies the other fields into a new object. Both paths run null checks through
 * SchemaException.ensure on the reference-typed fields. Equals checks the type and then calls eq,
 * which compares the fields in declaration order and stops at the first mismatch. GetHashCode
 * computes an XOR hash on first use and caches it in the one mutable field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Command pairing a userId with a HeaderFooterModify payload; the private constructor below
    /// does no checks, so create and the setters hold the only null guards on the two fields.
    /// </summary>
    public class SetGridHeadersFootersCmd : ImmObject {

        /// <summary>
        /// Seed for GetHashCode, also stored in place of a computed hash of zero; every class here
        /// has its own seed, so equal field values in different classes do not collide through the
        /// seed alone.
        /// </summary>
        private const int TYPE_HASH = -516592064;
		/// <summary>
		/// Lazy hash cache: 0 means "not computed yet", and it is the only field not marked
		/// readonly.
		/// </summary>
		private int hash;

		private readonly string userId;
        private readonly HeaderFooterModify hf;

        /// <summary>
        /// Starts every instance with an empty cache, so a copy made by a setter never inherits a
        /// hash computed for the old field values.
        /// </summary>
        private SetGridHeadersFootersCmd(string userId, HeaderFooterModify hf) {
            this.hash = 0;
            this.userId = userId;
            this.hf = hf;
        }

        public static SetGridHeadersFootersCmd create(string userId, HeaderFooterModify hf) {
            // The object casts make this a plain reference test against null, independent of any
            // string operator overload.
            SchemaException.ensure((object)userId != (object)null);
            SchemaException.ensure(hf != null);
            SetGridHeadersFootersCmd o =  new SetGridHeadersFootersCmd(userId, hf);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        public virtual HeaderFooterModify getHf() {
            HeaderFooterModify r = this.hf;
            return r;
        }
        
        /// <summary>
        /// Returns a new command with the new userId and the same hf reference; the receiver is
        /// left unchanged, in line with the immutable pattern of every setter here.
        /// </summary>
        public virtual SetGridHeadersFootersCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            SetGridHeadersFootersCmd r =  new SetGridHeadersFootersCmd(userId, this.hf);
            return r;
        }
        
        public virtual SetGridHeadersFootersCmd setHf(HeaderFooterModify hf) {
            SchemaException.ensure(hf != null);
            SetGridHeadersFootersCmd r =  new SetGridHeadersFootersCmd(this.userId, hf);
            return r;
        }
        
        /// <summary>
        /// The is test also accepts subclass instances, since the class is not sealed; anything
        /// else, including null, yields false without calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.SetGridHeadersFootersCmd)
                     && this.eq((elmevio.logic.intf.types.SetGridHeadersFootersCmd)obj);
            return r;
        }
        
        /// <summary>
        /// A null argument gives false, the same reference gives true without touching fields, and
        /// otherwise the result is the AND of the per-field comparisons.
        /// </summary>
        public virtual bool eq(SetGridHeadersFootersCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            bool r1 = eqUserId(this, obj);
                            // Short-circuits: if the userIds differ, eqHf is never called.
                            bool r2 = r1 && eqHf(this, obj);
                            r = r2;
                        }
                }
            return r;
        }
        
        private static bool eqUserId(SetGridHeadersFootersCmd o1, SetGridHeadersFootersCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            // Null-aware: two nulls are equal, one null is not, and two non-null strings are
            // compared by content through the J# string helper rather than by reference.
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        private static bool eqHf(SetGridHeadersFootersCmd o1, SetGridHeadersFootersCmd o2) {
            HeaderFooterModify f1 = o1.getHf();
            HeaderFooterModify f2 = o2.getHf();
            // Delegates to HeaderFooterModify.eq, so equality depends on that type's own field
            // comparison and not on object identity.
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        /// <summary>
        /// Produces text of the form {userId=u1, hf=...}, where the hf part is whatever its own
        /// string form gives through StringBuffer.append.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append(", ");
            buff.append("hf=");
            buff.append(this.getHf());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            // The cache check means the XOR mix below runs once per instance; later calls return
            // the stored value.
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    // Each field contributes its hash plus a fixed per-field offset, XORed into
                    // the running value; the userId offset is the same in every class of this
                    // file.
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    h = h ^ (this.hf.GetHashCode() + -1345880498);
                    // A result of exactly 0 would look like "not computed" and be recomputed on
                    // every call, so it is replaced by TYPE_HASH; for example, if the XOR chain
                    // happened to yield 0 the stored hash would be -516592064.
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

        /// <summary>
        /// Declared as a new virtual method rather than an override; it calls the J# clone helper,
        /// whose return value is not used, and then returns a shallow copy that shares userId, hf
        /// and the cached hash with this instance.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Command pairing a userId with a ManipImageScale from the manip types namespace; it is built,
    /// compared and hashed the same way as the other commands here.
    /// </summary>
    public class SetImageScaleCmd : ImmObject {

        private const int TYPE_HASH = 977333481;
		private int hash;

		private readonly string userId;
        private readonly elmevio.manip.intf.types.ManipImageScale scale;

        private SetImageScaleCmd(string userId, elmevio.manip.intf.types.ManipImageScale scale) {
            this.hash = 0;
            this.userId = userId;
            this.scale = scale;
        }

        /// <summary>
        /// Both arguments are checked for null before the private constructor runs.
        /// </summary>
        public static SetImageScaleCmd create(string userId, elmevio.manip.intf.types.ManipImageScale scale) {
            SchemaException.ensure((object)userId != (object)null);
            SchemaException.ensure(scale != null);
            SetImageScaleCmd o =  new SetImageScaleCmd(userId, scale);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        public virtual elmevio.manip.intf.types.ManipImageScale getScale() {
            elmevio.manip.intf.types.ManipImageScale r = this.scale;
            return r;
        }
        
        public virtual SetImageScaleCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            SetImageScaleCmd r =  new SetImageScaleCmd(userId, this.scale);
            return r;
        }
        
        /// <summary>
        /// Copies userId unchanged and swaps in the new scale; the new instance starts with hash 0.
        /// </summary>
        public virtual SetImageScaleCmd setScale(elmevio.manip.intf.types.ManipImageScale scale) {
            SchemaException.ensure(scale != null);
            SetImageScaleCmd r =  new SetImageScaleCmd(this.userId, scale);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.SetImageScaleCmd)
                     && this.eq((elmevio.logic.intf.types.SetImageScaleCmd)obj);
            return r;
        }
        
        public virtual bool eq(SetImageScaleCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            bool r1 = eqUserId(this, obj);
                            // The scale comparison runs only when the userIds already matched.
                            bool r2 = r1 && eqScale(this, obj);
                            r = r2;
                        }
                }
            return r;
        }
        
        private static bool eqUserId(SetImageScaleCmd o1, SetImageScaleCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        private static bool eqScale(SetImageScaleCmd o1, SetImageScaleCmd o2) {
            elmevio.manip.intf.types.ManipImageScale f1 = o1.getScale();
            elmevio.manip.intf.types.ManipImageScale f2 = o2.getScale();
            // Equality of the scale payload comes from ManipImageScale.eq, which decides whether
            // two separately built scales count as the same.
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append(", ");
            buff.append("scale=");
            buff.append(this.getScale());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    // The scale contributes its own GetHashCode plus a fixed offset, so two
                    // commands that are equal under eq get equal hashes only if ManipImageScale
                    // hashes consistently with its eq.
                    h = h ^ (this.scale.GetHashCode() + -1596041734);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

        /// <summary>
        /// The shallow copy returned here shares the same ManipImageScale reference.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Command that carries a userId together with two dictionaries of parameter changes, one of
    /// type EntityParamChangesDict and one of type ValueParamChangesDict.
    /// </summary>
    public class SetQueryParamsCmd : ImmObject {

        private const int TYPE_HASH = 263534286;
		private int hash;

		private readonly string userId;
        /// <summary>
        /// Both dictionaries are required non-null by create and by their setters; an empty
        /// dictionary is accepted because only null is checked.
        /// </summary>
        private readonly EntityParamChangesDict qparams;
        private readonly ValueParamChangesDict vparams;

        private SetQueryParamsCmd(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
            this.hash = 0;
            this.userId = userId;
            this.qparams = qparams;
            this.vparams = vparams;
        }

        /// <summary>
        /// Checks all three arguments in order before building the instance.
        /// </summary>
        public static SetQueryParamsCmd create(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
            SchemaException.ensure((object)userId != (object)null);
            SchemaException.ensure(qparams != null);
            SchemaException.ensure(vparams != null);
            SetQueryParamsCmd o =  new SetQueryParamsCmd(userId, qparams, vparams);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        public virtual EntityParamChangesDict getQparams() {
            EntityParamChangesDict r = this.qparams;
            return r;
        }
        
        public virtual ValueParamChangesDict getVparams() {
            ValueParamChangesDict r = this.vparams;
            return r;
        }
        
        public virtual SetQueryParamsCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            SetQueryParamsCmd r =  new SetQueryParamsCmd(userId, this.qparams, this.vparams);
            return r;
        }
        
        /// <summary>
        /// Replaces only qparams; userId and the vparams reference are carried into the new
        /// instance unchanged.
        /// </summary>
        public virtual SetQueryParamsCmd setQparams(EntityParamChangesDict qparams) {
            SchemaException.ensure(qparams != null);
            SetQueryParamsCmd r =  new SetQueryParamsCmd(this.userId, qparams, this.vparams);
            return r;
        }
        
        public virtual SetQueryParamsCmd setVparams(ValueParamChangesDict vparams) {
            SchemaException.ensure(vparams != null);
            SetQueryParamsCmd r =  new SetQueryParamsCmd(this.userId, this.qparams, vparams);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.SetQueryParamsCmd)
                     && this.eq((elmevio.logic.intf.types.SetQueryParamsCmd)obj);
            return r;
        }
        
        public virtual bool eq(SetQueryParamsCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            // Comparison order is userId, then qparams, then vparams; the first
                            // mismatch skips the rest.
                            bool r1 = eqUserId(this, obj);
                            bool r2 = r1 && eqQparams(this, obj);
                            bool r3 = r2 && eqVparams(this, obj);
                            r = r3;
                        }
                }
            return r;
        }
        
        private static bool eqUserId(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        private static bool eqQparams(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            EntityParamChangesDict f1 = o1.getQparams();
            EntityParamChangesDict f2 = o2.getQparams();
            // Delegates to the dictionary's own eq, so the result depends on how
            // EntityParamChangesDict compares its entries.
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        private static bool eqVparams(SetQueryParamsCmd o1, SetQueryParamsCmd o2) {
            ValueParamChangesDict f1 = o1.getVparams();
            ValueParamChangesDict f2 = o2.getVparams();
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        /// <summary>
        /// Output has the form {userId=..., qparams=..., vparams=...}, with each dictionary
        /// rendered by its own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append(", ");
            buff.append("qparams=");
            buff.append(this.getQparams());
            buff.append(", ");
            buff.append("vparams=");
            buff.append(this.getVparams());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    h = h ^ (this.qparams.GetHashCode() + -1895431705);
                    // Each dictionary's GetHashCode is taken once and cached here; the cached
                    // value is safe to reuse only because the fields are readonly and replaced
                    // solely by building a new command.
                    h = h ^ (this.vparams.GetHashCode() + -1752880596);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

		public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Command that carries a userId, a SpecialHeadersPresence value and an integer page count.
    /// </summary>
    public class SetSpecialHeadersCmd : ImmObject {

        private const int TYPE_HASH = 1850488139;
		private int hash;

		private readonly string userId;
        private readonly SpecialHeadersPresence headersPresence;
        /// <summary>
        /// Value type, so it needs no null check and is compared with == in eqPagesCount.
        /// </summary>
        private readonly int pagesCount;

        private SetSpecialHeadersCmd(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
            this.hash = 0;
            this.userId = userId;
            this.headersPresence = headersPresence;
            this.pagesCount = pagesCount;
        }

        public static SetSpecialHeadersCmd create(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
            SchemaException.ensure((object)userId != (object)null);
            SchemaException.ensure(headersPresence != null);
            // This check always passes, so any int, including zero or a negative count, is
            // accepted.
            SchemaException.ensure(true);
            SetSpecialHeadersCmd o =  new SetSpecialHeadersCmd(userId, headersPresence, pagesCount);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        public virtual SpecialHeadersPresence getHeadersPresence() {
            SpecialHeadersPresence r = this.headersPresence;
            return r;
        }
        
        public virtual int getPagesCount() {
            int r = this.pagesCount;
            return r;
        }
        
        public virtual SetSpecialHeadersCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            SetSpecialHeadersCmd r =  new SetSpecialHeadersCmd(userId, this.headersPresence, this.pagesCount);
            return r;
        }
        
        public virtual SetSpecialHeadersCmd setHeadersPresence(SpecialHeadersPresence headersPresence) {
            SchemaException.ensure(headersPresence != null);
            SetSpecialHeadersCmd r =  new SetSpecialHeadersCmd(this.userId, headersPresence, this.pagesCount);
            return r;
        }
        
        /// <summary>
        /// Any int is accepted here too; the result is a new instance with the same userId and
        /// headersPresence.
        /// </summary>
        public virtual SetSpecialHeadersCmd setPagesCount(int pagesCount) {
            SchemaException.ensure(true);
            SetSpecialHeadersCmd r =  new SetSpecialHeadersCmd(this.userId, this.headersPresence, pagesCount);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.SetSpecialHeadersCmd)
                     && this.eq((elmevio.logic.intf.types.SetSpecialHeadersCmd)obj);
            return r;
        }
        
        public virtual bool eq(SetSpecialHeadersCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            bool r1 = eqUserId(this, obj);
                            bool r2 = r1 && eqHeadersPresence(this, obj);
                            // pagesCount is compared last, after userId and headersPresence have
                            // both matched.
                            bool r3 = r2 && eqPagesCount(this, obj);
                            r = r3;
                        }
                }
            return r;
        }
        
        private static bool eqUserId(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        private static bool eqHeadersPresence(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2) {
            SpecialHeadersPresence f1 = o1.getHeadersPresence();
            SpecialHeadersPresence f2 = o2.getHeadersPresence();
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        private static bool eqPagesCount(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2) {
            int f1 = o1.getPagesCount();
            int f2 = o2.getPagesCount();
            bool r = f1 == f2;
            return r;
        }
        
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append(", ");
            buff.append("headersPresence=");
            buff.append(this.getHeadersPresence());
            buff.append(", ");
            buff.append("pagesCount=");
            // The int is appended as decimal text, for example pagesCount=3.
            buff.append(this.getPagesCount());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    h = h ^ (this.headersPresence.GetHashCode() + -1090274479);
                    // The count is added to its offset in the default unchecked context, so a
                    // large value wraps around instead of throwing; for instance, int.MaxValue
                    // plus 63491323 gives a negative sum before the XOR.
                    h = h ^ (this.pagesCount + 63491323);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

		/// <summary>
		/// The copy shares the SpecialHeadersPresence reference and duplicates the int value.
		/// </summary>
		public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Immutable key combination of three modifier flags and a SpecialKey; unlike the commands in
    /// this file, it carries no userId.
    /// </summary>
    public class ShourtcutKey : ImmObject {

        private const int TYPE_HASH = -1798357606;
		private int hash;

		private readonly bool alt;
        private readonly bool ctrl;
        private readonly bool shift;
        /// <summary>
        /// The only reference-typed field, and therefore the only one that create and setKey check
        /// for null.
        /// </summary>
        private readonly SpecialKey key;

        private ShourtcutKey(bool alt, bool ctrl, bool shift, SpecialKey key) {
            this.hash = 0;
            this.alt = alt;
            this.ctrl = ctrl;
            this.shift = shift;
            this.key = key;
        }

        /// <summary>
        /// The three ensure(true) checks always pass for the boolean flags; only key can be
        /// rejected.
        /// </summary>
        public static ShourtcutKey create(bool alt, bool ctrl, bool shift, SpecialKey key) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(key != null);
            ShourtcutKey o =  new ShourtcutKey(alt, ctrl, shift, key);
            return o;
        }

        public virtual bool getAlt() {
            bool r = this.alt;
            return r;
        }
        
        public virtual bool getCtrl() {
            bool r = this.ctrl;
            return r;
        }
        
        public virtual bool getShift() {
            bool r = this.shift;
            return r;
        }
        
        public virtual SpecialKey getKey() {
            SpecialKey r = this.key;
            return r;
        }
        
        public virtual ShourtcutKey setAlt(bool alt) {
            SchemaException.ensure(true);
            ShourtcutKey r =  new ShourtcutKey(alt, this.ctrl, this.shift, this.key);
            return r;
        }
        
        public virtual ShourtcutKey setCtrl(bool ctrl) {
            SchemaException.ensure(true);
            ShourtcutKey r =  new ShourtcutKey(this.alt, ctrl, this.shift, this.key);
            return r;
        }
        
        public virtual ShourtcutKey setShift(bool shift) {
            SchemaException.ensure(true);
            ShourtcutKey r =  new ShourtcutKey(this.alt, this.ctrl, shift, this.key);
            return r;
        }
        
        /// <summary>
        /// Replaces the key while keeping all three modifier flags.
        /// </summary>
        public virtual ShourtcutKey setKey(SpecialKey key) {
            SchemaException.ensure(key != null);
            ShourtcutKey r =  new ShourtcutKey(this.alt, this.ctrl, this.shift, key);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.ShourtcutKey)
                     && this.eq((elmevio.logic.intf.types.ShourtcutKey)obj);
            return r;
        }
        
        public virtual bool eq(ShourtcutKey obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            // Flags are compared in the order alt, ctrl, shift before the key's
                            // own eq runs, so a combination that differs only in modifiers never
                            // reaches SpecialKey.eq.
                            bool r1 = eqAlt(this, obj);
                            bool r2 = r1 && eqCtrl(this, obj);
                            bool r3 = r2 && eqShift(this, obj);
                            bool r4 = r3 && eqKey(this, obj);
                            r = r4;
                        }
                }
            return r;
        }
        
        private static bool eqAlt(ShourtcutKey o1, ShourtcutKey o2) {
            bool f1 = o1.getAlt();
            bool f2 = o2.getAlt();
            // Plain boolean equality; the getters are used rather than the fields, so a subclass
            // override of getAlt would take part in the comparison.
            bool r = f1 == f2;
            return r;
        }
        
        private static bool eqCtrl(ShourtcutKey o1, ShourtcutKey o2) {
            bool f1 = o1.getCtrl();
            bool f2 = o2.getCtrl();
            bool r = f1 == f2;
            return r;
        }
        
        private static bool eqShift(ShourtcutKey o1, ShourtcutKey o2) {
            bool f1 = o1.getShift();
            bool f2 = o2.getShift();
            bool r = f1 == f2;
            return r;
        }
        
        private static bool eqKey(ShourtcutKey o1, ShourtcutKey o2) {
            SpecialKey f1 = o1.getKey();
            SpecialKey f2 = o2.getKey();
            bool r = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return r;
        }
        
        /// <summary>
        /// Gives text such as {alt=true, ctrl=false, shift=false, key=...}, with the key rendered
        /// by its own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("alt=");
            buff.append(this.getAlt());
            buff.append(", ");
            buff.append("ctrl=");
            buff.append(this.getCtrl());
            buff.append(", ");
            buff.append("shift=");
            buff.append(this.getShift());
            buff.append(", ");
            buff.append("key=");
            buff.append(this.getKey());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    // Each flag's two constants are bitwise complements of each other (~1227371097
                    // is -1227371098), so turning a flag on or off flips every bit of that flag's
                    // contribution to the hash.
                    h = h ^ ((this.alt
                                ? 1227371097
                                : -1227371098));
                    h = h ^ ((this.ctrl
                                ? -606134341
                                : 606134340));
                    h = h ^ ((this.shift
                                ? -1595885262
                                : 1595885261));
                    // The key's hash plus a fixed offset is mixed in last; key is non-null for any
                    // instance built through create or setKey.
                    h = h ^ (this.key.GetHashCode() + 1227380495);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

		/// <summary>
		/// The shallow copy shares the SpecialKey reference and the cached hash.
		/// </summary>
		public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Command whose only content is the userId; two instances are equal exactly when their userIds
    /// match by content.
    /// </summary>
    public class ShowFooterCmd : ImmObject {

        private const int TYPE_HASH = -489280766;
		private int hash;

		private readonly string userId;

        private ShowFooterCmd(string userId) {
            this.hash = 0;
            this.userId = userId;
        }

        /// <summary>
        /// The single argument is checked for null; an empty string passes because only null is
        /// rejected.
        /// </summary>
        public static ShowFooterCmd create(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            ShowFooterCmd o =  new ShowFooterCmd(userId);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        /// <summary>
        /// Always builds a new instance, even when the userId equals the current one.
        /// </summary>
        public virtual ShowFooterCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            ShowFooterCmd r =  new ShowFooterCmd(userId);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.ShowFooterCmd)
                     && this.eq((elmevio.logic.intf.types.ShowFooterCmd)obj);
            return r;
        }
        
        public virtual bool eq(ShowFooterCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            // With a single field there is no chain; the result is just the userId
                            // comparison.
                            r = eqUserId(this, obj);
                        }
                }
            return r;
        }
        
        private static bool eqUserId(ShowFooterCmd o1, ShowFooterCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    // The hash is TYPE_HASH XOR (string hash + the shared userId offset), so it
                    // depends on the userId alone plus this class's seed.
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

        /// <summary>
        /// Behaves as in the other types here: the J# helper is called and a shallow copy sharing
        /// userId is returned.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}

namespace elmevio.logic.intf.types {

    /// <summary>
    /// Same shape as ShowFooterCmd but a separate type: Equals against a ShowFooterCmd with the
    /// same userId is false because the is test fails.
    /// </summary>
    public class ShowHeaderCmd : ImmObject {

        /// <summary>
        /// Because this seed differs from ShowFooterCmd's and both hashes are seed XOR the same
        /// userId term, the two classes get different hashes for the same userId, including when
        /// the zero replacement applies.
        /// </summary>
        private const int TYPE_HASH = -55672624;
		private int hash;

		private readonly string userId;

        private ShowHeaderCmd(string userId) {
            this.hash = 0;
            this.userId = userId;
        }

        /// <summary>
        /// Rejects a null userId before building the instance.
        /// </summary>
        public static ShowHeaderCmd create(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            ShowHeaderCmd o =  new ShowHeaderCmd(userId);
            return o;
        }

        public virtual string getUserId() {
            string r = this.userId;
            return r;
        }
        
        public virtual ShowHeaderCmd setUserId(string userId) {
            SchemaException.ensure((object)userId != (object)null);
            ShowHeaderCmd r =  new ShowHeaderCmd(userId);
            return r;
        }
        
        public override bool Equals(object obj) {
            bool r = (obj is elmevio.logic.intf.types.ShowHeaderCmd)
                     && this.eq((elmevio.logic.intf.types.ShowHeaderCmd)obj);
            return r;
        }
        
        public virtual bool eq(ShowHeaderCmd obj) {
            bool r;
            if (obj == null)
                {
                    r = false;
                }
            else
                {
                    if ((object)(this) == (object)(obj))
                        {
                            r = true;
                        }
                    else
                        {
                            // A non-null argument that is not the same reference is equal exactly
                            // when the userIds match by content.
                            r = eqUserId(this, obj);
                        }
                }
            return r;
        }
        
        private static bool eqUserId(ShowHeaderCmd o1, ShowHeaderCmd o2) {
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            bool r = (f1 == null) ? (f2 == (object)null) : (f2 != (object)null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2));
            return r;
        }
        
        public override string ToString() {
            StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("userId=");
            buff.append(this.getUserId());
            buff.append("}");
            string r = buff.ToString();
            return r;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0)
                {
                    h = TYPE_HASH;
                    // Uses the same per-field offset as every other userId in this file; only the
                    // seed separates this class's hashes.
                    h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
                    this.hash = ((h != 0)
                                   ? h
                                   : TYPE_HASH);
                }
            return this.hash;
        }

        /// <summary>
        /// Returns a shallow copy that shares the userId string and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
    }
}
