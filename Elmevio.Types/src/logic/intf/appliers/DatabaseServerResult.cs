/*
 * Represents a three-way result as a tagged value: variant 0 is cancel, 1 is same, and 2 is other,
 * which carries a DatabaseServerOption. Cancel and same have no payload and are shared singletons
 * returned by createCancel and createSame. createOther builds a new instance, and its constructor
 * requires the payload to be non-null. Callers test the case with isCancel, isSame or isOther and
 * read the payload only through asOther, which fails through SchemaException.ensure for any other
 * case. Equality and hashing use the variant and the payload together, and the hash is cached
 * after first use.
 */
namespace elmevio.logic.intf.appliers {
    using System;
    using com.ms.vjsharp.lang;
    using java.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatabaseServerResult : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -2039259525;
        
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared instance for the payload-free cancel case, so every createCancel call returns the
        /// same reference; CONST_SAME plays the same role for the same case.
        /// </summary>
        private static readonly DatabaseServerResult CONST_CANCEL = new DatabaseServerResult(0);
        
        private static readonly DatabaseServerResult CONST_SAME = new DatabaseServerResult(1);
        
        /// <summary>
        /// Case tag: 0 is cancel, 1 is same, 2 is other; the is* tests and eq compare it directly.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload: null for cancel and same, and the DatabaseServerOption for other.
        /// </summary>
        private readonly object value;
        
        private DatabaseServerResult(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Called only by createOther; it rejects a null payload so that an other result always has
        /// a value for asOther to return.
        /// </summary>
        private DatabaseServerResult(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static DatabaseServerResult createCancel() {
            DatabaseServerResult result = DatabaseServerResult.CONST_CANCEL;
            return result;
        }
        
        public static DatabaseServerResult createSame() {
            DatabaseServerResult result = DatabaseServerResult.CONST_SAME;
            return result;
        }
        
        public static DatabaseServerResult createOther(elmevio.ufn.intf.types.DatabaseServerOption value) {
            DatabaseServerResult result = new DatabaseServerResult(2, ((object)(value)));
            return result;
        }
        
        public virtual bool isCancel() {
            bool result = ((((this.variant == 0))
                        ? true
                        : false));
            return result;
        }
        
        public virtual bool isSame() {
            bool result = ((((this.variant == 1))
                        ? true
                        : false));
            return result;
        }
        
        public virtual bool isOther() {
            bool result = ((((this.variant == 2))
                        ? true
                        : false));
            return result;
        }
        
        /// <summary>
        /// Precondition: the instance must be the other case; the cast then holds because
        /// createOther stores only a DatabaseServerOption.
        /// </summary>
        public virtual elmevio.ufn.intf.types.DatabaseServerOption asOther() {
            schema.runtime.err.SchemaException.ensure(this.isOther());
            elmevio.ufn.intf.types.DatabaseServerOption result = ((elmevio.ufn.intf.types.DatabaseServerOption)(this.value));
            return result;
        }
        
        public virtual void match() {
            if (this.isCancel()) {
            }
            else {
                if (this.isSame()) {
                }
                else {
                    if (this.isOther()) {
                    }
                    else {
                        // Reached only if the variant is outside 0 to 2, which the factories in
                        // this class never produce.
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        public virtual void matchUnpack() {
            if (this.isCancel()) {
            }
            else {
                if (this.isSame()) {
                }
                else {
                    if (this.isOther()) {
                        this.asOther();
                    }
                    else {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gives cancel, same, or other(...) wrapping the option's own string form; the last branch
        /// throws SchemaException for an unknown variant.
        /// </summary>
        public override string ToString() {
            string result;
            if (this.isCancel()) {
                result = "cancel";
            }
            else {
                if (this.isSame()) {
                    result = "same";
                }
                else {
                    if (this.isOther()) {
                        result = (new StringBuffer().append(new StringBuffer().append("other(").append(((object)(this.asOther())))
                                        .ToString()).append(")").ToString());
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the variants must match
        /// and the payloads must be both null or equal by Equals. Because of the singletons, two
        /// cancel or two same results usually match at the reference check.
        /// </summary>
        public virtual bool eq(DatabaseServerResult obj) {
            bool result = (((obj == null))
                        ? false
                        : ((this == obj)
                            ? true
                            : (((((this.variant == obj.variant)
                                        && (((this.value == null)
                                            && (obj.value == null))
                                        || ((this.value != null)
                                            && (obj.value != null)
                                            && (this.value.Equals(obj.value))))))
                                    ? true
                                    : false))));
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((((obj is DatabaseServerResult) && this.eq(((DatabaseServerResult)(obj))))
                        != false)
                        ? true
                        : false);
            return result;
        }
        
        /// <summary>
        /// Starts from variant*(variant-79)+1601, which gives 1601 for cancel, 1523 for same and
        /// 1447 for other. It then XORs in the payload's hash, using StringImpl.hashCode when the
        /// payload is a string, or TYPE_HASH when there is no payload. A zero result is replaced by
        /// TYPE_HASH so that 0 in the cache still means not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = 0;
                result = (((this.variant * (this.variant - 79)) + 1601));
                if ((this.value != null)) {
                    object x = this.value;
                    result = (result ^ ((!((x is string))
                                ? x.GetHashCode()
                                : StringImpl.hashCode(((string)(x))))));
                }
                else {
                    result = (result ^ (TYPE_HASH));
                }
                this.hash = ((result != 0)
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
