/*
 * Holds an immutable pair of booleans named grs and ufn. create and the two setters build a new
 * instance each time and leave the receiver unchanged. Their ensure(true) calls cannot fail, so
 * every combination of flags is accepted. Equality compares both flags, and the hash combines one
 * constant per flag and is cached after the first use.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace elmevio.ui.appLogic.dialogs {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SaveFileOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1076572530;
        /// <summary>
        /// Lazy hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly bool grs;
        private readonly bool ufn;
        
        private SaveFileOption(bool grs, bool ufn) {
            this.hash = 0;
            this.grs = grs;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// ensure(true) always passes, so any pair of flags gives a valid instance.
        /// </summary>
        public static SaveFileOption create(bool grs, bool ufn) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new SaveFileOption(grs, ufn);
        }
        
        public virtual bool getGrs() {
            return grs;
        }
        
        public virtual bool getUfn() {
            return ufn;
        }
        
        /// <summary>
        /// Keeps the current ufn and replaces only grs in the new instance.
        /// </summary>
        public virtual SaveFileOption setGrs(bool grs) {
            schema.runtime.err.SchemaException.ensure(true);
            return new SaveFileOption(grs, ufn);
        }
        
        public virtual SaveFileOption setUfn(bool ufn) {
            schema.runtime.err.SchemaException.ensure(true);
            return new SaveFileOption(grs, ufn);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj is SaveFileOption) && eq(((SaveFileOption)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both flags must match.
        /// </summary>
        public virtual bool eq(SaveFileOption obj) {
            if (obj == null) {
                return false;
            }
            else {
                if (this == obj) {
                    return true;
                }
                else {
                    return (eqGrs(this, obj) && eqUfn(this, obj));
                }
            }
        }
        
        private static bool eqGrs(SaveFileOption o1, SaveFileOption o2) {
            bool v1 = o1.getGrs();
            bool v2 = o2.getGrs();
            return (v1 == v2);
        }
        
        private static bool eqUfn(SaveFileOption o1, SaveFileOption o2) {
            bool v1 = o1.getUfn();
            bool v2 = o2.getUfn();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Gives text such as {grs=true, ufn=false}.
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("grs=");
            res.append(getGrs());
            res.append(", ");
            res.append("ufn=");
            res.append(getUfn());
            res.append("}");
            return res.ToString();
        }
    
        /// <summary>
        /// Each flag adds one of two constants that are bitwise complements of each other (x and -x
        /// - 1), so flipping a flag flips every bit of its term. The zero guard keeps the cached
        /// value from being 0.
        /// </summary>
        public override int GetHashCode() {
            long acc;
            if ((hash == 0)) {
                acc = TYPE_HASH;
                acc = (acc ^ (grs ? 1227377048 : -1227377049));
                acc = (acc ^ (ufn ? 1227390125 : -1227390126));
                hash = ((int)(((acc != 0) ? acc : TYPE_HASH)));
            }
            return hash;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
