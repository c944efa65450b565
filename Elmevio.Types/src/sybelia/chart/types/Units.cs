/*
 * Holds an immutable sequence of long values on top of an ObjectArray, with each element boxed as
 * a java.lang.Long. Every change (add, put, insert, remove, move, concat) leaves the receiver
 * untouched and returns a new Units that wraps the array the operation produced, so instances can
 * be shared freely. Equality, hashing and find are handed to the wrapped array, while get unboxes
 * on the way out.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.chart.types {
    public class Units : ImmObject {
        /// <summary>
        /// Shared empty instance, wrapping ObjectArray.ZERO just as the public constructor does.
        /// </summary>
        public static readonly Units EMPTY = new Units();

        private readonly ObjectArray arr;

        private Units(ObjectArray arr) {
            this.arr = arr;
        }

        public Units() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(Units obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is Units && eq((Units) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual Units add(long elem) {
            SchemaException.ensure(true); //ObjectArray.add
            return new Units(arr.add(new java.lang.Long(elem)));
        }

        public virtual Units put(int i, long elem) {
            SchemaException.ensure(true); //ObjectArray.put
            return new Units(arr.put(i, new java.lang.Long(elem)));
        }

        public virtual Units insert(int pos, long elem) {
            SchemaException.ensure(true); //ObjectArray.insert
            return new Units(arr.insert(pos, new java.lang.Long(elem)));
        }

        public virtual Units remove(int index) {
            return new Units(arr.remove(index));
        }

        public virtual Units move(int oldpos, int newpos) {
            return new Units(arr.move(oldpos, newpos));
        }

        public virtual Units concat(Units obj) {
            // Appends the other sequence one element at a time, building a new Units per element;
            // when obj is empty the receiver itself is returned. Example: [1, 2] concat [3] walks
            // i = 0 once and gives [1, 2, 3].
            Units res = this;

            for(int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }

            return res;
        }

        public virtual long get(int ix) {
            // The cast relies on every stored element having been boxed as java.lang.Long by add,
            // put or insert.
            java.lang.Long l = (java.lang.Long) arr.get(ix);

            return l.longValue();
        }

        public virtual int find(long elem) {
            return arr.find(new java.lang.Long(elem));
        }

        public override string ToString() {
            // Produces text such as "[1, 2, 3]": the ", " separator is skipped after the last
            // element, and an empty sequence gives "[]".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");

            for(int i = 0; i < size(); i++) {
                sb.append(get(i));

                if(i < size() - 1)
                    sb.append(", ");
            }

            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
           return arr.GetHashCode();
        }

        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
