/*
 * Wraps an ObjectArray as an immutable, typed list of Arg values. Every modifying method passes
 * the work to the matching ObjectArray operation and wraps the returned array in a new ArgArr, so
 * the receiver keeps its own array reference. add, put and insert first reject a null element. get
 * casts stored items back to Arg, and equality and hashing are those of the wrapped array.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// *array*
    /// </summary>
    public class ArgArr : ImmObject {
        /// <summary>
        /// Shared empty list wrapping ObjectArray.ZERO, the same backing array that the public
        /// constructor uses.
        /// </summary>
        public static readonly ArgArr EMPTY = new ArgArr();

        private readonly ObjectArray arr;

        private ArgArr(ObjectArray arr) {
            this.arr = arr;
        }

        public ArgArr() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(ArgArr obj) {
            return (this.arr.Equals(obj.arr) ?
            true
            : false);
        }

        public override bool Equals(Object obj) {
            return (obj is ArgArr && eq((ArgArr) obj) ?
            true
            : false);
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual ArgArr add(Arg elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgArr result = new ArgArr(arr.add(elem));
            return result;
        }

        public virtual ArgArr put(int i, Arg elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgArr result = new ArgArr(arr.put(i, elem));
            return result;
        }

        public virtual ArgArr insert(int pos, Arg elem) {
            SchemaException.ensure((elem != null ? true : false));
            ArgArr result = new ArgArr(arr.insert(pos, elem));
            return result;
        }

        public virtual ArgArr remove(int index) {
            ArgArr result = new ArgArr(arr.remove(index));
            return result;
        }

        public virtual ArgArr move(int oldpos, int newpos) {
            ArgArr result = new ArgArr(arr.move(oldpos, newpos));
            return result;
        }

        public virtual ArgArr concat(ArgArr obj) {
            ArgArr result = this;
            // Appends obj's elements one at a time in order, so [a, b].concat([c]) gives [a, b,
            // c]. Each element passes add's null check, and an empty obj returns this instance
            // itself.
            for (int n1 = 0; n1 < obj.size(); n1++) {
                result = result.add(obj.get(n1));
            }
            return result;
        }

        public virtual Arg get(int ix) {
            // The cast holds because add, put and insert accept only Arg elements.
            Arg result = (Arg) arr.get(ix);
            return result;
        }

        public virtual int find(Arg elem) {
            int result = arr.find(elem);
            return result;
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int n1 = 0; n1 < this.size(); n1++) {
                sb.Append(this.get(n1));
                // Writes the separator only between items: two elements print as [x, y] and an
                // empty list prints as [].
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
