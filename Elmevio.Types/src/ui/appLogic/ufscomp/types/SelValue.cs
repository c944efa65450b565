/*
 * Immutable value holding a DataType, a list flag and a SelEntityKind, built through the static
 * create factory or the set methods, each of which returns a fresh instance and leaves this one
 * unchanged. Equality compares the three fields in turn through eq. GetHashCode folds the same
 * three fields into a number and caches it in a mutable field on first use. Equal values therefore
 * hash alike only as long as DataType and SelEntityKind keep their own eq and GetHashCode in step.
 */
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.ufscomp.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelValue : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash fold; it is also the value stored when the fold itself comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1242296663;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash = 0;
        private readonly elmevio.odl.intf.types.datatypes.DataType type;
        private readonly bool isList;
        private readonly elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
        private SelValue(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            this.type = type;
            this.isList = isList;
            this.kind = kind;
        }
        /// <summary>
        /// Checks type and kind against null through SchemaException.ensure before building the
        /// value, so eq, ToString and GetHashCode can read both fields directly.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.SelValue create(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(kind != null);
            elmevio.ui.appLogic.ufscomp.types.SelValue result = new elmevio.ui.appLogic.ufscomp.types.SelValue(type, isList, kind);
            return result;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
            elmevio.odl.intf.types.datatypes.DataType recordv = type;
            return recordv;
        }
        public virtual bool getIsList() {
            bool recordv = isList;
            return recordv;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SelEntityKind getKind() {
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind recordv = kind;
            return recordv;
        }
        /// <summary>
        /// Copy-style setter: builds a new SelValue with only type replaced and the other two
        /// fields carried over; the receiver and its cached hash stay as they were.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.SelValue setType(elmevio.odl.intf.types.datatypes.DataType type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            elmevio.ui.appLogic.ufscomp.types.SelValue result = new elmevio.ui.appLogic.ufscomp.types.SelValue(type, isList, kind);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SelValue setIsList(bool isList) {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.ui.appLogic.ufscomp.types.SelValue result = new elmevio.ui.appLogic.ufscomp.types.SelValue(type, isList, kind);
            return result;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SelValue setKind(elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            elmevio.ui.appLogic.ufscomp.types.SelValue result = new elmevio.ui.appLogic.ufscomp.types.SelValue(type, isList, kind);
            return result;
        }
        /// <summary>
        /// A null or differently typed argument fails the is test and returns false without
        /// reaching eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is elmevio.ui.appLogic.ufscomp.types.SelValue && eq((elmevio.ui.appLogic.ufscomp.types.SelValue)obj);
        }
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.SelValue obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else if ((object)this == (object)obj) {
                result = true;
            }
            else {
                // Fields are compared in declaration order, and && stops at the first mismatch.
                result = eqType(this, obj) && eqIsList(this, obj) && eqKind(this, obj);
            }
            return result;
        }
        private static bool eqType(elmevio.ui.appLogic.ufscomp.types.SelValue o1, elmevio.ui.appLogic.ufscomp.types.SelValue o2) {
            elmevio.odl.intf.types.datatypes.DataType v1 = o1.getType();
            elmevio.odl.intf.types.datatypes.DataType v2 = o2.getType();
            // Two null types count as equal and one null against a value as unequal; otherwise
            // DataType.eq decides.
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }
        private static bool eqIsList(elmevio.ui.appLogic.ufscomp.types.SelValue o1, elmevio.ui.appLogic.ufscomp.types.SelValue o2) {
            bool v1 = o1.getIsList();
            bool v2 = o2.getIsList();
            bool result = v1 == v2;
            return result;
        }
        private static bool eqKind(elmevio.ui.appLogic.ufscomp.types.SelValue o1, elmevio.ui.appLogic.ufscomp.types.SelValue o2) {
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind v1 = o1.getKind();
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind v2 = o2.getKind();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }
        public override string ToString() {
            // Produces text of the form {type=..., isList=false, kind=...}, with the type and kind
            // parts coming from their own ToString.
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("type="); s.append((object)getType());
            s.append(", ");
            s.append("isList="); s.append(getIsList());
            s.append(", ");
            s.append("kind="); s.append((object)getKind());
            s.append("}");
            string result = s.ToString();
            return result;
        }
        /// <summary>
        /// Computes the hash once and keeps it in hash; every field is readonly, so the cached
        /// number stays valid for the object's life.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h;
                h = TYPE_HASH;
                // Addition binds tighter than ^, so this is h ^ (type.GetHashCode() + -605623158),
                // not (h ^ hash) + constant.
                h = h ^ type.GetHashCode() + -605623158;
                // The false constant is the bitwise complement of the true one (~1790170680 ==
                // -1790170681), so flipping isList flips every bit this term contributes.
                h = h ^ (isList ? 1790170680 : -1790170681);
                h = h ^ kind.GetHashCode() + -605906716;
                // If the fold ends at 0, the seed is stored instead, because 0 would be read as
                // not computed and cause a recompute on every call.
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
