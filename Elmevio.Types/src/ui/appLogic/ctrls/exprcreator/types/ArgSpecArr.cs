/*
 * Provides an immutable, typed list of ArgSpecItem values over an ObjectArray. Each change (add,
 * put, insert, remove, move) hands off to ObjectArray and wraps the array it returns in a fresh
 * ArgSpecArr, so the receiver keeps its own arr reference. The operations that take an element
 * check it for null first. Reading casts items back to ArgSpecItem, and equality and hashing defer
 * to the wrapped array.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// *array*
    /// </summary>
    public class ArgSpecArr : ImmObject {
        /// <summary>
        /// Shared empty list; it wraps ObjectArray.ZERO, just as the public constructor does.
        /// </summary>
        public static readonly ArgSpecArr EMPTY = new ArgSpecArr();

        private readonly ObjectArray arr;

        private ArgSpecArr(ObjectArray arr) {
            this.arr = arr;
        }

        public ArgSpecArr() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(ArgSpecArr obj) {
            // Equality is whatever ObjectArray.Equals decides for the two backing arrays.
            return (this.arr.Equals(obj.arr) ?
            true
            : false);
        }

        public override bool Equals(Object obj) {
            return (obj is ArgSpecArr && eq((ArgSpecArr) obj) ?
            true
            : false);
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual ArgSpecArr add(ArgSpecItem elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgSpecArr result = new ArgSpecArr(arr.add(elem));
            return result;
        }

        public virtual ArgSpecArr put(int i, ArgSpecItem elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgSpecArr result = new ArgSpecArr(arr.put(i, elem));
            return result;
        }

        public virtual ArgSpecArr insert(int pos, ArgSpecItem elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgSpecArr result = new ArgSpecArr(arr.insert(pos, elem));
            return result;
        }

        public virtual ArgSpecArr remove(int index) {
            ArgSpecArr result = new ArgSpecArr(arr.remove(index));
            return result;
        }

        public virtual ArgSpecArr move(int oldpos, int newpos) {
            ArgSpecArr result = new ArgSpecArr(arr.move(oldpos, newpos));
            return result;
        }

        public virtual ArgSpecArr concat(ArgSpecArr obj) {
            ArgSpecArr result = this;
            // Reuses add for each element, so every appended ArgSpecItem passes the null check.
            // With an empty obj the loop does nothing and this instance is returned.
            for (int n1 = 0; n1 < obj.size(); n1++) {
                result = result.add(obj.get(n1));
            }
            return result;
        }

        public virtual ArgSpecItem get(int ix) {
            // The cast succeeds for every stored item, since the methods that take an element are
            // typed to ArgSpecItem.
            ArgSpecItem result = (ArgSpecItem) arr.get(ix);
            return result;
        }

        public virtual int find(ArgSpecItem elem) {
            int result = arr.find(elem);
            return result;
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int n1 = 0; n1 < this.size(); n1++) {
                sb.Append(this.get(n1));
                // Prints a comma only between items, for example [p, q] for two elements and []
                // when empty.
                if (n1 < this.size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int hashCode = arr.GetHashCode();
            return hashCode;
        }

        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
