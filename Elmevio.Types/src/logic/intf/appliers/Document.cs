/*
 * Holds five values as an immutable record: an optional FSPath, an isChanged flag, required
 * RSQueryArgs, an optional DataLimit and an isAssociate flag. The getters prefixed tryGet can
 * return null. The others return values that create and the setters keep non-null. Each setter
 * copies the four untouched fields into a new instance through the private constructor, so the
 * receiver never changes. eq compares the fields in declaration order and stops at the first
 * mismatch. GetHashCode mixes them in the same order and caches the result.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using java.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Document : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed of the hash mix, and also the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 926364987;
        
        /// <summary>
        /// Filled lazily by GetHashCode, with 0 meaning not yet computed; unlike the five value
        /// fields, it is not readonly.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// May be null; read it through tryGetFilePath.
        /// </summary>
        private readonly FSPath filePath;
        
        private readonly bool isChanged;
        
        /// <summary>
        /// Never null in instances made by create or a setter, and GetHashCode relies on that
        /// without checking.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.RSQueryArgs queryArgs;
        
        /// <summary>
        /// May be null; read it through tryGetDataLimit.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.DataLimit dataLimit;
        
        private readonly bool isAssociate;
        
        /// <summary>
        /// Stores its arguments without checks. It is private, so create and the setters, which
        /// enforce the query args rule, are its only callers.
        /// </summary>
        private Document(FSPath filePath, bool isChanged, elmevio.odl.intf.types.query.RSQueryArgs queryArgs, elmevio.odl.intf.types.query.DataLimit dataLimit, bool isAssociate) {
            // Every new instance, including each setter's copy, starts with no cached hash because
            // its fields may differ from the source.
            this.hash = 0;
            this.filePath = filePath;
            this.isChanged = isChanged;
            this.queryArgs = queryArgs;
            this.dataLimit = dataLimit;
            this.isAssociate = isAssociate;
        }
        
        /// <summary>
        /// Only queryArgs is checked. A null file path or data limit is accepted, and both flags
        /// may take either value.
        /// </summary>
        public static Document create(FSPath filePathOrNull, bool isChanged, elmevio.odl.intf.types.query.RSQueryArgs queryArgs, elmevio.odl.intf.types.query.DataLimit dataLimitOrNull, bool isAssociate) {
            schema.runtime.err.SchemaException.ensure(true);
            // Throws SchemaException before any instance exists, so a null query args never
            // reaches the constructor.
            schema.runtime.err.SchemaException.ensure((queryArgs != null));
            schema.runtime.err.SchemaException.ensure(true);
            Document result = new Document(filePathOrNull, isChanged, queryArgs, dataLimitOrNull, isAssociate);
            return result;
        }
        
        /// <summary>
        /// Returns null when the document was created or last set without a path.
        /// </summary>
        public virtual FSPath tryGetFilePath() {
            FSPath result = this.filePath;
            return result;
        }
        
        public virtual bool getIsChanged() {
            bool result = this.isChanged;
            return result;
        }
        
        public virtual elmevio.odl.intf.types.query.RSQueryArgs getQueryArgs() {
            elmevio.odl.intf.types.query.RSQueryArgs result = this.queryArgs;
            return result;
        }
        
        /// <summary>
        /// Returns null when the document was created or last set without a limit.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.DataLimit tryGetDataLimit() {
            elmevio.odl.intf.types.query.DataLimit result = this.dataLimit;
            return result;
        }
        
        public virtual bool getIsAssociate() {
            bool result = this.isAssociate;
            return result;
        }
        
        /// <summary>
        /// Accepts null, unlike setQueryArgs. Every setter returns a new Document and leaves this
        /// one as it was, with the copy's hash uncomputed.
        /// </summary>
        public virtual Document setFilePath(FSPath filePathOrNull) {
            Document result = new Document(filePathOrNull, isChanged, queryArgs, dataLimit, isAssociate);
            return result;
        }
        
        /// <summary>
        /// Replaces only isChanged; its ensure(true) always passes, so the call never throws.
        /// </summary>
        public virtual Document setIsChanged(bool isChanged) {
            schema.runtime.err.SchemaException.ensure(true);
            Document result = new Document(filePath, isChanged, queryArgs, dataLimit, isAssociate);
            return result;
        }
        
        /// <summary>
        /// A null argument throws SchemaException, which keeps the non-null rule that GetHashCode
        /// depends on.
        /// </summary>
        public virtual Document setQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs queryArgs) {
            schema.runtime.err.SchemaException.ensure((queryArgs != null));
            Document result = new Document(filePath, isChanged, queryArgs, dataLimit, isAssociate);
            return result;
        }
        
        /// <summary>
        /// Accepts null, like setFilePath; a null limit later hashes as its offset alone and equals
        /// only another null limit.
        /// </summary>
        public virtual Document setDataLimit(elmevio.odl.intf.types.query.DataLimit dataLimitOrNull) {
            Document result = new Document(filePath, isChanged, queryArgs, dataLimitOrNull, isAssociate);
            return result;
        }
        
        /// <summary>
        /// Replaces only isAssociate and always succeeds.
        /// </summary>
        public virtual Document setIsAssociate(bool isAssociate) {
            schema.runtime.err.SchemaException.ensure(true);
            Document result = new Document(filePath, isChanged, queryArgs, dataLimit, isAssociate);
            return result;
        }
        
        public override bool Equals(object obj) {
            // A null or non-Document argument gives false without calling eq; the ternary only
            // restates the boolean.
            bool result = ((((obj is Document) && this.eq(((Document)(obj)))) != false)
                        ? true
                        : false);
            return result;
        }
        
        /// <summary>
        /// All five fields must match. Nullable fields count as equal when both are null.
        /// </summary>
        public virtual bool eq(Document obj) {
            // The && chain stops at the first differing field, so two documents with different
            // paths never reach RSQueryArgs.eq or DataLimit.eq.
            bool result = (((obj == null))
                        ? false
                        : ((this == obj)
                            ? true
                            : ((((((eqFilePath(this, obj) && eqIsChanged(this, obj)) && eqQueryArgs(this, obj)) && eqDataLimit(this, obj)) && eqIsAssociate(this, obj))
                                    ? true
                                    : false))));
            return result;
        }
        
        /// <summary>
        /// A null path equals only another null path. Non-null paths compare with FSPath.eq.
        /// </summary>
        private static bool eqFilePath(Document o1, Document o2) {
            FSPath p1 = o1.tryGetFilePath();
            FSPath p2 = o2.tryGetFilePath();
            bool result = (((((p1 == null)
                        && (p2 == null)))
                        ? true
                        : ((((p1 == null)
                                    || ((p2 == null)
                                        || (!(p1.eq(p2)))))
                                    ? false
                                    : true))));
            return result;
        }
        
        private static bool eqIsChanged(Document o1, Document o2) {
            bool p1 = o1.getIsChanged();
            bool p2 = o2.getIsChanged();
            bool result = ((p1 == p2)
                        ? true
                        : false);
            return result;
        }
        
        /// <summary>
        /// Any Document built through create or a setter has non-null query args, so in practice
        /// only the eq call decides.
        /// </summary>
        private static bool eqQueryArgs(Document o1, Document o2) {
            elmevio.odl.intf.types.query.RSQueryArgs p1 = o1.getQueryArgs();
            elmevio.odl.intf.types.query.RSQueryArgs p2 = o2.getQueryArgs();
            bool result = (((((p1 == null)
                        && (p2 == null)))
                        ? true
                        : ((((p1 == null)
                                    || ((p2 == null)
                                        || (!(p1.eq(p2)))))
                                    ? false
                                    : true))));
            return result;
        }
        
        private static bool eqDataLimit(Document o1, Document o2) {
            elmevio.odl.intf.types.query.DataLimit p1 = o1.tryGetDataLimit();
            elmevio.odl.intf.types.query.DataLimit p2 = o2.tryGetDataLimit();
            // Uses the same null rule as eqFilePath: both null are equal, a single null is a
            // mismatch, and otherwise DataLimit.eq decides.
            bool result = (((((p1 == null)
                        && (p2 == null)))
                        ? true
                        : ((((p1 == null)
                                    || ((p2 == null)
                                        || (!(p1.eq(p2)))))
                                    ? false
                                    : true))));
            return result;
        }
        
        private static bool eqIsAssociate(Document o1, Document o2) {
            bool p1 = o1.getIsAssociate();
            bool p2 = o2.getIsAssociate();
            bool result = ((p1 == p2)
                        ? true
                        : false);
            return result;
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("filePath=");
            // The object cast selects StringBuffer.append(Object), which writes "null" for a
            // missing path, and likewise for a missing limit below.
            sb.append(((object)(this.tryGetFilePath())));
            sb.append(", ");
            sb.append("isChanged=");
            // A flag prints as true or false, giving output such as {filePath=null,
            // isChanged=false, ...}.
            sb.append(this.getIsChanged());
            sb.append(", ");
            sb.append("queryArgs=");
            sb.append(((object)(this.getQueryArgs())));
            sb.append(", ");
            sb.append("dataLimit=");
            sb.append(((object)(this.tryGetDataLimit())));
            sb.append(", ");
            sb.append("isAssociate=");
            sb.append(this.getIsAssociate());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed once and cached, with 0 meaning not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Each field is mixed in with its own offset, in the order eq compares them, so
                // equal documents produce equal hashes.
                int result = TYPE_HASH;
                // A null path mixes in only the offset, so it hashes like a path whose own hash is
                // 0. eq still tells them apart.
                result = (result ^ (((this.filePath != null)
                                ? (this.filePath.GetHashCode() + 2059920657)
                                : 2059920657)));
                // The two values for each flag are bitwise complements (~922885850 is -922885851),
                // so flipping the flag changes every bit of its share.
                result = (result ^ ((!(this.isChanged)
                            ? -922885851
                            : 922885850)));
                // There is no null check here because create and setQueryArgs both refuse null
                // query args.
                result = (result ^ ((this.queryArgs.GetHashCode() + -1043714443)));
                // Same scheme as the file path: a null data limit contributes only the offset.
                result = (result ^ (((this.dataLimit != null)
                                ? (this.dataLimit.GetHashCode() + 382474977)
                                : 382474977)));
                // Two documents that differ only in isAssociate have hashes whose XOR is
                // 2033690171 ^ -2033690172, which is -1, so every bit differs, unless the zero
                // fallback applies to one of them.
                result = (result ^ ((!(this.isAssociate)
                            ? 2033690171
                            : -2033690172)));
                // A 0 result would look uncomputed, so TYPE_HASH is stored instead.
                this.hash = ((result != 0)
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The J# runtime clone check comes first; the shallow copy then shares the path, query
            // args and limit references and keeps the cached hash, which still matches because the
            // fields are the same.
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
