/*
 * Represents one of seven kinds of aggregate as a tagged value. The integer variant selects the
 * kind, and only variant 0, folioSum, carries a FolioSumKind payload in value. Variants 1 to 6
 * (sum, avg, min, max, exists, count) have no payload and are handed out as shared static
 * instances. Callers test the kind with the is methods, and only folioSum can be unpacked with
 * asFolioSum. Equality, hashing and the string form are all driven by variant and value.
 */
namespace elmevio.manip.intf.types {
    using System;

    using ocean.common;
    using java.lang;

    // AdvExprKind
    /// <exclude/>
    public class AdvExprKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 594708700;
        private int hash;
        /// <summary>
        /// Shared singletons for the payload-free kinds; every createSum and similar call returns
        /// the same object, so the reference check in eq matches them at once.
        /// </summary>
        private static readonly AdvExprKind CONST_SUM = new AdvExprKind(1);
        private static readonly AdvExprKind CONST_AVG = new AdvExprKind(2);
        private static readonly AdvExprKind CONST_MIN = new AdvExprKind(3);
        private static readonly AdvExprKind CONST_MAX = new AdvExprKind(4);
        private static readonly AdvExprKind CONST_EXISTS = new AdvExprKind(5);
        private static readonly AdvExprKind CONST_COUNT = new AdvExprKind(6);
        /// <summary>
        /// 0 is folioSum, 1 sum, 2 avg, 3 min, 4 max, 5 exists, 6 count, as the is methods test.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null for variants 1 to 6 and the FolioSumKind payload for variant 0.
        /// </summary>
        private readonly object value;
        private AdvExprKind(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
    
        /// <summary>
        /// Used only for the payload-carrying kind and rejects a null payload, so
        /// createFolioSum(null) fails here.
        /// </summary>
        private AdvExprKind(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
    
        /// <summary>
        /// Builds a new instance every time, unlike the shared constants for the other kinds.
        /// </summary>
        public static AdvExprKind createFolioSum(elmevio.reportschema.document.FolioSumKind value) {
            AdvExprKind a = new AdvExprKind(0, value);
            return a;
        }
        
        public static AdvExprKind createSum() {
            AdvExprKind a = CONST_SUM;
            return a;
        }
        
        public static AdvExprKind createAvg() {
            AdvExprKind a = CONST_AVG;
            return a;
        }
        
        public static AdvExprKind createMin() {
            AdvExprKind a = CONST_MIN;
            return a;
        }
        
        public static AdvExprKind createMax() {
            AdvExprKind a = CONST_MAX;
            return a;
        }
        
        public static AdvExprKind createExists() {
            AdvExprKind a = CONST_EXISTS;
            return a;
        }
        
        public static AdvExprKind createCount() {
            AdvExprKind a = CONST_COUNT;
            return a;
        }

        public virtual bool isFolioSum() {
            bool a = (variant == 0);
            return a;
        }

        /// <summary>
        /// Fails the ensure check unless the kind is folioSum, and then casts the stored payload
        /// back to FolioSumKind.
        /// </summary>
        public virtual elmevio.reportschema.document.FolioSumKind asFolioSum() {
            schema.runtime.err.SchemaException.ensure(isFolioSum());
            elmevio.reportschema.document.FolioSumKind a = (elmevio.reportschema.document.FolioSumKind)value;
            return a;
        }

        public virtual bool isSum() {
            bool a = (variant == 1);
            return a;
        }

        public virtual bool isAvg() {
            bool a = (variant == 2);
            return a;
        }

        public virtual bool isMin() {
            bool a = (variant == 3);
            return a;
        }

        public virtual bool isMax() {
            bool a = (variant == 4);
            return a;
        }

        public virtual bool isExists() {
            bool a = (variant == 5);
            return a;
        }

        public virtual bool isCount() {
            bool a = (variant == 6);
            return a;
        }

        /// <summary>
        /// Walks the seven kinds in order with empty branches and throws through Err.errM for any
        /// other variant.
        /// </summary>
        public virtual void match() {
            if (isFolioSum()) {
            }
            else if (isSum()) {
            }
            else if (isAvg()) {
            }
            else if (isMin()) {
            }
            else if (isMax()) {
            }
            else if (isExists()) {
            }
            else if (isCount()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Same walk as match, except that the folioSum branch calls asFolioSum and so exercises
        /// its check and cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (isFolioSum()) {
                asFolioSum();
            }
            else if (isSum()) {
            }
            else if (isAvg()) {
            }
            else if (isMin()) {
            }
            else if (isMax()) {
            }
            else if (isExists()) {
            }
            else if (isCount()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Gives folioSum(P), where P is the payload's string form, or the lowercase name of one of
        /// the other kinds; any other variant throws through SchemaException.err.
        /// </summary>
        public override string ToString() {
            string res;
            if (isFolioSum()) {
                res = "folioSum("+asFolioSum()+")";
            }
            else if (isSum()) {
                res = "sum";
            }
            else if (isAvg()) {
                res = "avg";
            }
            else if (isMin()) {
                res = "min";
            }
            else if (isMax()) {
                res = "max";
            }
            else if (isExists()) {
                res = "exists";
            }
            else if (isCount()) {
                res = "count";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
            return res;
        }

        public virtual bool eq(AdvExprKind obj) {
            bool res;
            if (obj == null) {
                res = false;
            }
            else if ((object)this == (object)obj) {
                res = true;
            }
            else if (variant == obj.variant && (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value))) {
                res = true;
            }
            else {
                res = false;
            }
            return res;
        }

        public override bool Equals(object obj) {
            bool res = ((obj is AdvExprKind) && eq((AdvExprKind)obj));
            return res;
        }

        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                // Gives a different base per kind: variant 0 gives 1601, 1 gives 1*(1-79)+1601 =
                // 1523, and 2 gives 2*(2-79)+1601 = 1447.
                h = variant*(variant-79)+1601;
                if (value != null) {
                    int a = h;
                    object o = value;
                    // A string payload is hashed with StringImpl.hashCode; any other payload uses
                    // its own GetHashCode.
                    h = a^((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
                }
                else {
                    h = h^TYPE_HASH;
                }
                // Zero is kept for "not computed", so a zero mix is stored as TYPE_HASH.
                hash = h==0 ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
