/*
 * Immutable pair of a ValueExpr and a StringFilterOperator. create and both setters require each
 * of them to be non-null. Each setter builds a new instance and copies the field it does not
 * touch, so only the cached hash ever changes after construction. Equality compares both fields
 * with their own eq methods. GetHashCode uses each field's GetHashCode, adds a per-field constant,
 * and XORs the result into TYPE_HASH. ToString nests the two fields' own string forms.
 */
using System;

namespace elmevio.logic.intf.types {
    public class StringExprOp : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -151999929;
        /// <summary>
        /// Cached hash. 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly elmevio.odl.intf.types.query.ValueExpr value;
        private readonly StringFilterOperator operator_;

        /// <summary>
        /// Does no checks. Callers must pass non-null arguments, because GetHashCode dereferences
        /// both fields without a null test.
        /// </summary>
        private StringExprOp(elmevio.odl.intf.types.query.ValueExpr value, StringFilterOperator @operator) {
            this.hash = 0;
            this.value = value;
            this.operator_ = @operator;
        }

        public static StringExprOp create(elmevio.odl.intf.types.query.ValueExpr value, StringFilterOperator @operator) {
            schema.runtime.err.SchemaException.ensure(value != null);
            schema.runtime.err.SchemaException.ensure(@operator != null);
            StringExprOp result = new StringExprOp(value, @operator);
            return result;
        }

        public virtual elmevio.odl.intf.types.query.ValueExpr getValue() {
            elmevio.odl.intf.types.query.ValueExpr result = this.value;
            return result;
        }

        public virtual StringFilterOperator getOperator() {
            StringFilterOperator result = this.operator_;
            return result;
        }

        public virtual StringExprOp setValue(elmevio.odl.intf.types.query.ValueExpr value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            // Keeps the current operator and replaces only the value.
            StringExprOp result = new StringExprOp(value, this.operator_);
            return result;
        }

        public virtual StringExprOp setOperator(StringFilterOperator @operator) {
            schema.runtime.err.SchemaException.ensure(@operator != null);
            // Keeps the current value and replaces only the operator.
            StringExprOp result = new StringExprOp(this.value, @operator);
            return result;
        }

        public override bool Equals(System.Object obj) {
            bool result = (obj is StringExprOp) && eq((StringExprOp)obj) ? true : false;
            return result;
        }

        public virtual bool eq(StringExprOp obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if ((System.Object)this == (System.Object)obj) {
                result = true;
            } else if (eqValue(this, obj) && eqOperator(this, obj)) {
                result = !false;
            } else {
                result = false;
            }
            return result;
        }

        private static bool eqValue(StringExprOp o1, StringExprOp o2) {
            elmevio.odl.intf.types.query.ValueExpr v1 = o1.getValue();
            elmevio.odl.intf.types.query.ValueExpr v2 = o2.getValue();
            // Uses ValueExpr.eq rather than Equals, so the field type's own equality rules decide.
            bool result = ((v1 == null && v2 == null) || (v1 != null && v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }

        private static bool eqOperator(StringExprOp o1, StringExprOp o2) {
            StringFilterOperator v1 = o1.getOperator();
            StringFilterOperator v2 = o2.getOperator();
            bool result = ((v1 == null && v2 == null) || (v1 != null && v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }

        public override System.String ToString() {
            System.String sb = "{";
            sb = sb + "value=";
            sb = sb + this.getValue();
            sb = sb + ", ";
            sb = sb + "operator=";
            sb = sb + this.getOperator();
            sb = sb + "}";
            System.String result = sb;
            return result;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0) {
                h = TYPE_HASH;
                // Each field's hash gets its own offset before the XOR. Because of this, the two
                // fields do not contribute the same term even when their hashes are equal.
                h = h ^ (value.GetHashCode() + -1593319903);
                h = h ^ (operator_.GetHashCode() + -1999938060);
                // Same zero guard as the other types. A stored 0 would make every call recompute
                // the hash.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }

}
