/*
 * Pairs an EntityParamChangesDict (qparams) with a ValueParamChangesDict (vparams) as an immutable
 * value. create and both setters fail through SchemaException.ensure on null input and otherwise
 * return a new instance. Equality checks qparams and then vparams using each dictionary's eq. The
 * hash combines both dictionaries' GetHashCode and is computed once per instance.
 */
namespace elmevio.logic.intf.appliers {
    using elmevio.logic.intf.types;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLParams : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1626288893;
        /// <summary>
        /// Hash cache, where zero means empty. A new instance from a setter always starts at zero.
        /// </summary>
        private int hash;
        private readonly EntityParamChangesDict qparams;
        private readonly ValueParamChangesDict vparams;

        /// <summary>
        /// The constructor is private, so the null checks in create and the setters are the only
        /// way in.
        /// </summary>
        private ODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
            this.hash = 0;
            this.qparams = qparams;
            this.vparams = vparams;
        }

        public static ODDLParams create(EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
            SchemaException.ensure(qparams != null);
            SchemaException.ensure(vparams != null);
            ODDLParams result = new ODDLParams(qparams, vparams);
            return result;
        }

        public virtual EntityParamChangesDict getQparams() {
            EntityParamChangesDict result = this.qparams;
            return result;
        }

        public virtual ValueParamChangesDict getVparams() {
            ValueParamChangesDict result = this.vparams;
            return result;
        }

        /// <summary>
        /// Builds a new ODDLParams holding the given qparams and this instance's vparams. The
        /// receiver is not modified.
        /// </summary>
        public virtual ODDLParams setQparams(EntityParamChangesDict qparams) {
            SchemaException.ensure(qparams != null);
            ODDLParams result = new ODDLParams(qparams, this.vparams);
            return result;
        }

        /// <summary>
        /// Builds a new ODDLParams holding this instance's qparams and the given vparams.
        /// </summary>
        public virtual ODDLParams setVparams(ValueParamChangesDict vparams) {
            SchemaException.ensure(vparams != null);
            ODDLParams result = new ODDLParams(this.qparams, vparams);
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is ODDLParams) 
                        && (this.eq(((ODDLParams)(obj)))));
            return result;
        }

        /// <summary>
        /// A null argument gives false. Identity short-circuits to true. Otherwise the qparams must
        /// match before vparams is even compared.
        /// </summary>
        public virtual bool eq(ODDLParams obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    result = (eqQparams(this, obj) 
                                && eqVparams(this, obj));
                }
            }
            return result;
        }

        /// <summary>
        /// Both null counts as equal and one null as unequal. When both are present,
        /// EntityParamChangesDict.eq decides.
        /// </summary>
        private static bool eqQparams(ODDLParams o1, ODDLParams o2) {
            EntityParamChangesDict v1 = o1.getQparams();
            EntityParamChangesDict v2 = o2.getQparams();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Same pattern for vparams, using ValueParamChangesDict.eq.
        /// </summary>
        private static bool eqVparams(ODDLParams o1, ODDLParams o2) {
            ValueParamChangesDict v1 = o1.getVparams();
            ValueParamChangesDict v2 = o2.getVparams();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Yields {qparams=..., vparams=...}, with each dictionary printed by StringBuffer.append.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("qparams=");
            result.append(this.getQparams());
            result.append(", ");
            result.append("vparams=");
            result.append(this.getVparams());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode() {
            // Skipped once a nonzero hash has been stored. Each field hash is offset by a constant
            // and XORed into TYPE_HASH.
            if ((hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (qparams.GetHashCode() + -1895431705));
                result = (result ^ (vparams.GetHashCode() + -1752880596));
                // If the XORs come out to 0, TYPE_HASH is stored instead, so the cache is never
                // left at its "empty" marker.
                hash = ((result == 0) ? TYPE_HASH : result);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Shallow copy from base.MemberwiseClone, run after ObjectImpl.clone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
