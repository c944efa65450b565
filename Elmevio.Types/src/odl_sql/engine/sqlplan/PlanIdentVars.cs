/*
 * Wraps an ObjectArray as an immutable list of PlanIdentVar entries. Each change, whether add,
 * put, insert, remove or move, wraps the array's result in a new PlanIdentVars, and arr itself is
 * never reassigned. Comparison, hashing and size are answered by the wrapped array. A shared empty
 * list is exposed as EMPTY.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    public class PlanIdentVars : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Set once by the static constructor from the public constructor, so it holds an
        /// ObjectArray.ZERO list.
        /// </summary>
        public static readonly elmevio.odl_sql.engine.sqlplan.PlanIdentVars EMPTY;
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        PlanIdentVars(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public PlanIdentVars() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.PlanIdentVars obj) {
            // obj must be non-null, since its arr field is read with no test. Equals guarantees
            // this by its type check.
            return this.arr.Equals((System.Object)obj.arr);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.PlanIdentVars && this.eq((elmevio.odl_sql.engine.sqlplan.PlanIdentVars)obj);
        }
        public virtual System.Int32 size() {
            return this.arr.size();
        }
        /// <summary>
        /// A null element is rejected by SchemaException.ensure before the array is touched. put
        /// and insert guard in the same way.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars add(elmevio.odl_sql.engine.sqlplan.PlanIdentVar elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVars(this.arr.add(elem));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars put(System.Int32 i, elmevio.odl_sql.engine.sqlplan.PlanIdentVar elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVars(this.arr.put(i, elem));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars insert(System.Int32 pos, elmevio.odl_sql.engine.sqlplan.PlanIdentVar elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVars(this.arr.insert(pos, elem));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars remove(System.Int32 index) {
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVars(this.arr.remove(index));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars move(System.Int32 oldpos, System.Int32 newpos) {
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVars(this.arr.move(oldpos, newpos));
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars concat(elmevio.odl_sql.engine.sqlplan.PlanIdentVars obj) {
            // Adds obj's entries one by one in order. For this = [a] and obj = [b, c] it adds b
            // and then c, giving [a, b, c]. An empty obj returns this unchanged instance, and a
            // null obj is not allowed.
            elmevio.odl_sql.engine.sqlplan.PlanIdentVars r = this;
            for (System.Int32 i = 0; i < obj.size(); i++)
                r = r.add(obj.get(i));
            return r;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVar get(System.Int32 ix) {
            System.Object tmp = this.arr.get(ix);
            // The cast holds because add, put and insert accept only PlanIdentVar arguments.
            return ((elmevio.odl_sql.engine.sqlplan.PlanIdentVar)tmp);
        }
        public virtual System.Int32 find(elmevio.odl_sql.engine.sqlplan.PlanIdentVar elem) {
            return this.arr.find(elem);
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (System.Int32 i = 0; i < this.size(); i++) {
                // Each entry prints through PlanIdentVar.ToString, with ", " only between entries.
                sb.Append(this.get(i));
                if (i < this.size() - 1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode() {
            // Delegates to the array, keeping the hash consistent with eq, which also compares the
            // arrays.
            return this.arr.GetHashCode();
        }
        static PlanIdentVars() {
            EMPTY = new elmevio.odl_sql.engine.sqlplan.PlanIdentVars();
        }
    }
}
