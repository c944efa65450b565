/*
 * Immutable list of strings that wraps an ObjectArray and delegates to it. Each edit method (add,
 * put, insert, remove, move) returns a new StringArray around the array that the wrapped call
 * returns. This instance's field is never reassigned. The add, put and insert paths reject null
 * elements. Equality and hashing are passed straight to the wrapped array. concat appends another
 * StringArray one element at a time.
 */
using System;

namespace elmevio.logic.intf.types {
    public class StringArray : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance. The public constructor also starts from ObjectArray.ZERO.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();

        /// <summary>
        /// Filled through this class only with non-null strings, which the cast in get relies on.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {

        }

        public virtual bool eq(StringArray obj) {
            // The result is whatever ObjectArray.Equals decides for the two wrapped arrays.
            bool result = this.arr.Equals(obj.arr) ? true : false;
            return result;
        }

        public override bool Equals(System.Object obj) {
            bool result = (obj is StringArray) && eq((StringArray)obj) ? true : false;
            return result;
        }

        public virtual int size() {
            int result = this.arr.size();
            return result;
        }

        public virtual StringArray add(System.String elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            StringArray result = new StringArray(this.arr.add(elem));
            return result;
        }

        public virtual StringArray put(int i, System.String elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            StringArray result = new StringArray(this.arr.put(i, elem));
            return result;
        }

        public virtual StringArray insert(int pos, System.String elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            StringArray result = new StringArray(this.arr.insert(pos, elem));
            return result;
        }

        public virtual StringArray remove(int index) {
            StringArray result = new StringArray(this.arr.remove(index));
            return result;
        }

        public virtual StringArray move(int oldpos, int newpos) {
            StringArray result = new StringArray(this.arr.move(oldpos, newpos));
            return result;
        }

        /// <summary>
        /// Builds the result by repeated add, creating one new wrapper per element. For example,
        /// [a] concat [b, c] gives [a, b, c] after two adds. An empty argument returns this
        /// instance itself.
        /// </summary>
        public virtual StringArray concat(StringArray obj) {
            StringArray result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual System.String get(int ix) {
            // The cast expects the slot to hold a string. The add, put and insert methods only
            // ever store strings.
            System.String s = (System.String)this.arr.get(ix);
            System.String result = s;
            return result;
        }

        public virtual int find(System.String elem) {
            int result = this.arr.find(elem);
            return result;
        }

        public override System.String ToString() {
            // For example, elements a and b print as [a, b], and an empty array prints as [].
            System.String sb = "[";
            for (int i = 0; i < this.size(); i++) {
                sb = sb + this.get(i);
                if (i < this.size() - 1) {
                    sb = sb + ", ";
                }
            }
            sb = sb + "]";
            System.String result = sb;
            return result;
        }

        public override int GetHashCode() {
            // Uses the wrapped array's hash, in line with eq delegating to the wrapped array's
            // Equals.
            int result = this.arr.GetHashCode();
            return result;
        }

        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }

}
