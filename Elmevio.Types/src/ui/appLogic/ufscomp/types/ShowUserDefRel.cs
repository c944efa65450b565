/*
 * Immutable pair of flags, showSeparateFolder and showInEntity, made by create and changed only by
 * building a new pair through either set method. Equality compares both flags, GetHashCode folds
 * them into a value cached in hash, and ToString prints them as name=value pairs.
 */
using com.ms.vjsharp.cor;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUserDefRel : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash fold, and the value stored instead when the fold gives zero.
        /// </summary>
        private const int TYPE_HASH = 1740554492;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash = 0;
        private readonly bool showSeparateFolder;
        private readonly bool showInEntity;
        private ShowUserDefRel(bool showSeparateFolder, bool showInEntity) {
            this.showSeparateFolder = showSeparateFolder;
            this.showInEntity = showInEntity;
        }
        /// <summary>
        /// Neither argument can be null, so any two bools give a valid pair; there are four
        /// distinct values in all.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel create(bool showSeparateFolder, bool showInEntity) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel result = new elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel(showSeparateFolder, showInEntity);
            return result;
        }
        public virtual bool getShowSeparateFolder() {
            bool recordv = showSeparateFolder;
            return recordv;
        }
        public virtual bool getShowInEntity() {
            bool recordv = showInEntity;
            return recordv;
        }
        /// <summary>
        /// Keeps showInEntity and replaces only showSeparateFolder in a new instance; the receiver
        /// is unchanged.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel result = new elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel(showSeparateFolder, showInEntity);
            return result;
        }
        /// <summary>
        /// Keeps showSeparateFolder and replaces only showInEntity in a new instance; the receiver
        /// is unchanged.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel setShowInEntity(bool showInEntity) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel result = new elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel(showSeparateFolder, showInEntity);
            return result;
        }
        public override bool Equals(object obj) {
            return obj is elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel && eq((elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel)obj);
        }
        /// <summary>
        /// Null is unequal and the same reference is equal. Otherwise both flags must match, tested
        /// in declaration order with &amp;&amp;.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else if ((object)this == (object)obj) {
                result = true;
            }
            else {
                result = eqShowSeparateFolder(this, obj) && eqShowInEntity(this, obj);
            }
            return result;
        }
        private static bool eqShowSeparateFolder(elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel o2) {
            bool v1 = o1.getShowSeparateFolder();
            bool v2 = o2.getShowSeparateFolder();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqShowInEntity(elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel o2) {
            bool v1 = o1.getShowInEntity();
            bool v2 = o2.getShowInEntity();
            bool result = v1 == v2;
            return result;
        }
        /// <summary>
        /// For example, a pair with only showSeparateFolder set prints {showSeparateFolder=true,
        /// showInEntity=false}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("showSeparateFolder="); s.append(getShowSeparateFolder());
            s.append(", ");
            s.append("showInEntity="); s.append(getShowInEntity());
            s.append("}");
            string result = s.ToString();
            return result;
        }
        /// <summary>
        /// Lazy hash: starts from TYPE_HASH, XORs one constant per flag, and stores the outcome in
        /// hash for later calls.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h;
                h = TYPE_HASH;
                // The false constant of each flag is the bitwise complement of the true one
                // (~-1713414370 == 1713414369), so flipping a single flag complements every bit of
                // the final hash.
                h = h ^ (showSeparateFolder ? -1713414370 : 1713414369);
                h = h ^ (showInEntity ? -51794731 : 51794730);
                // A zero fold is replaced by the seed, so the not-computed marker 0 is never
                // cached.
                hash = (h != 0 ? h : TYPE_HASH);
            }
            int result = hash;
            return result;
        }
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
