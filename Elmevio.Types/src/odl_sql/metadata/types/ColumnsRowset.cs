/*
 * Holds an immutable ordered collection of ColumnsRow entries on top of an ObjectArray. Every edit
 * that takes a row rejects null, and each edit wraps the array returned by the matching
 * ObjectArray call in a new rowset. This instance keeps its own array reference. Equality and
 * hashing are delegated to the wrapped array, so two rowsets match when their arrays do.
 */
namespace elmevio.odl_sql.metadata.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    public class ColumnsRowset : ImmObject {
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
        /// <summary>
        /// Shared empty rowset; new ColumnsRowset() gives an equal but distinct empty one.
        /// </summary>
        public static readonly ColumnsRowset EMPTY = new ColumnsRowset();
        
        private ColumnsRowset(
            schema.runtime.@internal.datatypes.ObjectArray arr) :
            base() {
            this.arr = arr;
        }

        public ColumnsRowset() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(ColumnsRowset obj) {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }

        public override bool Equals(Object obj) {
            bool result = obj is ColumnsRowset && eq((ColumnsRowset)obj);
            return result;
        }

        public virtual int size() {
            int result = this.arr.size();
            return result;
        }

        public virtual ColumnsRowset add(ColumnsRow elem) {
            SchemaException.ensure(elem != null);
            ColumnsRowset result = new ColumnsRowset(
                this.arr.add(elem));
            return result;
        }

        public virtual ColumnsRowset put(int i, ColumnsRow elem) {
            SchemaException.ensure(elem != null);
            ColumnsRowset result = new ColumnsRowset(
                this.arr.put(i, elem));
            return result;
        }

        public virtual ColumnsRowset insert(int pos, ColumnsRow elem) {
            SchemaException.ensure(elem != null);
            ColumnsRowset result = new ColumnsRowset(
                this.arr.insert(pos, elem));
            return result;
        }

        public virtual ColumnsRowset remove(int index) {
            ColumnsRowset result = new ColumnsRowset(
                this.arr.remove(index));
            return result;
        }

        public virtual ColumnsRowset move(int oldpos, int newpos) {
            ColumnsRowset result = new ColumnsRowset(
                this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Adds the other rowset's rows in order through add, one new instance per row; an empty
        /// argument returns this object itself. For example, concatenating one row onto a two-row
        /// rowset yields three rows, in order.
        /// </summary>
        public virtual ColumnsRowset concat(ColumnsRowset obj) {
            ColumnsRowset result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only ColumnsRow; index checking is
        /// left to ObjectArray.
        /// </summary>
        public virtual ColumnsRow get(int ix) {
            ColumnsRow result = (ColumnsRow)this.arr.get(ix);
            return result;
        }

        public virtual int find(ColumnsRow elem) {
            int result = this.arr.find(elem);
            return result;
        }
        
        public override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                // The Object cast selects the StringBuffer overload that uses the row's ToString,
                // so each row prints in its braces form, with ", " between rows.
                sb.append((Object)get(i));
                if (i < size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            System.String result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Delegates to the array, matching eq, which also compares only the arrays.
        /// </summary>
        public override int GetHashCode() {
            int result = arr.GetHashCode();
            return result;
        }

        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            
            return base.MemberwiseClone();
        }
    }
}
