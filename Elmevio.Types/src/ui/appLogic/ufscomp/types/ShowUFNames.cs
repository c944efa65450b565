/*
 * Immutable settings record of five flags and one SeparateUFN choice, created through create and
 * altered through set methods that each return a new record with a single field swapped. The
 * SeparateUFN is checked against null in create and setSeparateUFN, and the other setters carry
 * the existing one over; GetHashCode relies on this when it calls separateUFN.GetHashCode.
 * Equality walks the six fields in declaration order, and the hash XORs one term per field into a
 * cached value. ToString lists all six fields as name=value pairs in the same order.
 */
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.ufscomp.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUFNames : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash fold, also stored when the fold comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 598848890;
        /// <summary>
        /// Lazily filled hash; 0 means not computed yet.
        /// </summary>
        private int hash = 0;
        private readonly bool showUFName;
        private readonly elmevio.ui.appLogic.ufscomp.types.SeparateUFN separateUFN;
        private readonly bool separateOther;
        private readonly bool ufnFirst;
        private readonly bool validOnly;
        private readonly bool showOther;
        /// <summary>
        /// Every set method repeats this parameter order when it rebuilds the record; swapping two
        /// bool arguments would still compile but would exchange the flags.
        /// </summary>
        private ShowUFNames(bool showUFName, elmevio.ui.appLogic.ufscomp.types.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
            this.showUFName = showUFName;
            this.separateUFN = separateUFN;
            this.separateOther = separateOther;
            this.ufnFirst = ufnFirst;
            this.validOnly = validOnly;
            this.showOther = showOther;
        }
        /// <summary>
        /// separateUFN is the only reference argument, so it is the one checked against null
        /// through SchemaException.ensure; the bools are stored as given.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.ShowUFNames create(bool showUFName, elmevio.ui.appLogic.ufscomp.types.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public virtual bool getShowUFName() {
            bool recordv = showUFName;
            return recordv;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SeparateUFN getSeparateUFN() {
            elmevio.ui.appLogic.ufscomp.types.SeparateUFN recordv = separateUFN;
            return recordv;
        }
        public virtual bool getSeparateOther() {
            bool recordv = separateOther;
            return recordv;
        }
        public virtual bool getUfnFirst() {
            bool recordv = ufnFirst;
            return recordv;
        }
        public virtual bool getValidOnly() {
            bool recordv = validOnly;
            return recordv;
        }
        public virtual bool getShowOther() {
            bool recordv = showOther;
            return recordv;
        }
        /// <summary>
        /// Returns a new record with showUFName replaced and the other five fields copied; the
        /// receiver and its cached hash are untouched.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setShowUFName(bool showUFName) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        /// <summary>
        /// Repeats the null check from create, so a record built this way also has a SeparateUFN
        /// for eq and GetHashCode to use.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setSeparateUFN(elmevio.ui.appLogic.ufscomp.types.SeparateUFN separateUFN) {
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setSeparateOther(bool separateOther) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setUfnFirst(bool ufnFirst) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setValidOnly(bool validOnly) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.ShowUFNames setShowOther(bool showOther) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.ShowUFNames result = new elmevio.ui.appLogic.ufscomp.types.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
            return result;
        }
        public override bool Equals(object obj) {
            return obj is elmevio.ui.appLogic.ufscomp.types.ShowUFNames && eq((elmevio.ui.appLogic.ufscomp.types.ShowUFNames)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the six field comparisons
        /// run joined by &amp;&amp;, so the first differing field ends the check.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.ShowUFNames obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else if ((object)this == (object)obj) {
                result = true;
            }
            else {
                result = eqShowUFName(this, obj) && eqSeparateUFN(this, obj) && eqSeparateOther(this, obj) && eqUfnFirst(this, obj) && eqValidOnly(this, obj) && eqShowOther(this, obj);
            }
            return result;
        }
        private static bool eqShowUFName(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            bool v1 = o1.getShowUFName();
            bool v2 = o2.getShowUFName();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqSeparateUFN(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            elmevio.ui.appLogic.ufscomp.types.SeparateUFN v1 = o1.getSeparateUFN();
            elmevio.ui.appLogic.ufscomp.types.SeparateUFN v2 = o2.getSeparateUFN();
            // Both null counts as equal and one null as unequal; otherwise SeparateUFN.eq compares
            // the variants, so yes only matches yes.
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }
        private static bool eqSeparateOther(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            bool v1 = o1.getSeparateOther();
            bool v2 = o2.getSeparateOther();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqUfnFirst(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            bool v1 = o1.getUfnFirst();
            bool v2 = o2.getUfnFirst();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqValidOnly(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            bool v1 = o1.getValidOnly();
            bool v2 = o2.getValidOnly();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqShowOther(elmevio.ui.appLogic.ufscomp.types.ShowUFNames o1, elmevio.ui.appLogic.ufscomp.types.ShowUFNames o2) {
            bool v1 = o1.getShowOther();
            bool v2 = o2.getShowOther();
            bool result = v1 == v2;
            return result;
        }
        /// <summary>
        /// Produces text such as {showUFName=true, separateUFN=both, separateOther=false,
        /// ufnFirst=true, validOnly=false, showOther=true}, with the SeparateUFN text taken from
        /// its own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("showUFName="); s.append(getShowUFName());
            s.append(", ");
            s.append("separateUFN="); s.append((object)getSeparateUFN());
            s.append(", ");
            s.append("separateOther="); s.append(getSeparateOther());
            s.append(", ");
            s.append("ufnFirst="); s.append(getUfnFirst());
            s.append(", ");
            s.append("validOnly="); s.append(getValidOnly());
            s.append(", ");
            s.append("showOther="); s.append(getShowOther());
            s.append("}");
            string result = s.ToString();
            return result;
        }
        /// <summary>
        /// Computed on the first call and reused afterwards, which holds because every field is
        /// readonly.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h;
                h = TYPE_HASH;
                // For each bool, the false constant is the bitwise complement of the true one (for
                // example ~-1297657015 == 1297657014), so toggling one flag complements every bit
                // of its term.
                h = h ^ (showUFName ? -1297657015 : 1297657014);
                // Because + binds tighter than ^, this XORs h with separateUFN.GetHashCode() +
                // -1701718390; the three SeparateUFN variants have distinct hashes, so they give
                // three different terms.
                h = h ^ separateUFN.GetHashCode() + -1701718390;
                h = h ^ (separateOther ? 1027024477 : -1027024478);
                h = h ^ (ufnFirst ? -200848893 : 200848892);
                h = h ^ (validOnly ? -346604936 : 346604935);
                h = h ^ (showOther ? -1154384189 : 1154384188);
                // A zero result is replaced by the seed, so the cache is never left at the
                // not-computed marker.
                hash = (h != 0 ? h : TYPE_HASH);
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
