/*
 * Wraps an ObjectArray as an immutable list of PlanError values. Every operation that changes
 * content hands the array's result to a new PlanErrors, and this class never reassigns arr after
 * construction. Equality, hashing and size all defer to the wrapped array. EMPTY is a shared
 * instance built on ObjectArray.ZERO.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    public class PlanErrors : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Created once in the static constructor. The public constructor also yields an empty
        /// list, but as a separate object that is equal to this one.
        /// </summary>
        public static readonly elmevio.odl_sql.engine.sqlplan.PlanErrors EMPTY;
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        PlanErrors(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public PlanErrors() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.PlanErrors obj) {
            // obj must not be null, because obj.arr is read directly. Equals meets this rule
            // through its is test. Two lists are equal exactly when their arrays are equal by
            // ObjectArray.Equals.
            return this.arr.Equals((System.Object)obj.arr);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.PlanErrors && this.eq((elmevio.odl_sql.engine.sqlplan.PlanErrors)obj);
        }
        public virtual System.Int32 size() {
            return this.arr.size();
        }
        /// <summary>
        /// Only add, put and insert store elements, and each rejects null through
        /// SchemaException.ensure. Their parameter type is PlanError, which is what get's cast
        /// relies on.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors add(elmevio.odl_sql.engine.sqlplan.PlanError elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanErrors(this.arr.add(elem));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors put(System.Int32 i, elmevio.odl_sql.engine.sqlplan.PlanError elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanErrors(this.arr.put(i, elem));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors insert(System.Int32 pos, elmevio.odl_sql.engine.sqlplan.PlanError elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanErrors(this.arr.insert(pos, elem));
        }
        /// <summary>
        /// Index checking, for this and for move, is left to ObjectArray.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors remove(System.Int32 index) {
            return new elmevio.odl_sql.engine.sqlplan.PlanErrors(this.arr.remove(index));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors move(System.Int32 oldpos, System.Int32 newpos) {
            return new elmevio.odl_sql.engine.sqlplan.PlanErrors(this.arr.move(oldpos, newpos));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors concat(elmevio.odl_sql.engine.sqlplan.PlanErrors obj) {
            // Appends obj's elements in order by repeated add, building one intermediate list per
            // element. When obj is empty the loop does not run and this same instance is returned.
            // obj must not be null.
            elmevio.odl_sql.engine.sqlplan.PlanErrors r = this;
            for (System.Int32 i = 0; i < obj.size(); i++)
                r = r.add(obj.get(i));
            return r;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanError get(System.Int32 ix) {
            System.Object tmp = this.arr.get(ix);
            return ((elmevio.odl_sql.engine.sqlplan.PlanError)tmp);
        }
        public virtual System.Int32 find(elmevio.odl_sql.engine.sqlplan.PlanError elem) {
            return this.arr.find(elem);
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (System.Int32 i = 0; i < this.size(); i++) {
                // Separators go only between elements, so two errors print as [e1, e2] and an
                // empty list prints as [].
                sb.Append(this.get(i));
                if (i < this.size() - 1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode() {
            // Delegates to the array, as eq does, so equal lists hash alike as long as ObjectArray
            // keeps its Equals and GetHashCode consistent.
            return this.arr.GetHashCode();
        }
        static PlanErrors() {
            EMPTY = new elmevio.odl_sql.engine.sqlplan.PlanErrors();
        }
    }
}
