/*
 * Holds an immutable ordered list of column-name strings on top of an ObjectArray. Every edit that
 * takes a name rejects null, and each edit (add, put, insert, remove, move) wraps the array
 * returned by the matching ObjectArray call in a new ColumnNameList. This instance keeps its own
 * array reference. Equality and the hash code both come straight from the wrapped array, so they
 * agree with each other.
 */
namespace elmevio.odl_sql.metadata.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    public class ColumnNameList : ImmObject {
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO; the public constructor builds an equal but
        /// separate empty instance.
        /// </summary>
        public static readonly ColumnNameList EMPTY = new ColumnNameList();
        
        private ColumnNameList(
            schema.runtime.@internal.datatypes.ObjectArray arr) :
            base() {
            this.arr = arr;
        }

        public ColumnNameList() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(ColumnNameList obj) {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }

        public override bool Equals(Object obj) {
            bool result = obj is ColumnNameList && eq((ColumnNameList)obj);
            return result;
        }

        public virtual int size() {
            int result = this.arr.size();
            return result;
        }

        public virtual ColumnNameList add(String elem) {
            SchemaException.ensure(elem != null);
            ColumnNameList result = new ColumnNameList(
                this.arr.add(elem));
            return result;
        }

        public virtual ColumnNameList put(int i, String elem) {
            SchemaException.ensure(elem != null);
            ColumnNameList result = new ColumnNameList(
                this.arr.put(i, elem));
            return result;
        }

        public virtual ColumnNameList insert(int pos, String elem) {
            SchemaException.ensure(elem != null);
            ColumnNameList result = new ColumnNameList(
                this.arr.insert(pos, elem));
            return result;
        }

        public virtual ColumnNameList remove(int index) {
            ColumnNameList result = new ColumnNameList(
                this.arr.remove(index));
            return result;
        }

        public virtual ColumnNameList move(int oldpos, int newpos) {
            ColumnNameList result = new ColumnNameList(
                this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends the other list's names one by one through add, making a new instance per
        /// element; an empty argument returns this same object. For example, [a, b].concat([c])
        /// passes through [a, b, c] after one step and returns it.
        /// </summary>
        public virtual ColumnNameList concat(ColumnNameList obj) {
            ColumnNameList result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only String; index checking is left to
        /// ObjectArray.
        /// </summary>
        public virtual String get(int ix) {
            String result = (String)this.arr.get(ix);
            return result;
        }

        public virtual int find(String elem) {
            int result = this.arr.find(elem);
            return result;
        }
        
        /// <summary>
        /// Puts ", " only between names, so a two-name list prints as [a, b] and an empty list as
        /// [].
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append(get(i));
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
