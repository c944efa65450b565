/*
 * Immutable ordered list of DataRemapper values backed by an ObjectArray. Every edit (add, put,
 * insert, remove, move) delegates to the backing array and wraps its result in a new
 * DataRemapperArray, leaving this one unchanged. Equality, hashing and find delegate to the
 * backing array without caching.
 */
using java.lang;
using schema.runtime.@internal.datatypes;

namespace elmevio.reportschema
{
    public class DataRemapperArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// EMPTY and the public parameterless constructor both wrap ObjectArray.ZERO, so each
        /// starts with size 0.
        /// </summary>
        public static readonly DataRemapperArray EMPTY = new DataRemapperArray();
        /// <summary>
        /// Index handling and bounds behaviour for get, put, insert, remove and move come from
        /// ObjectArray.
        /// </summary>
        private readonly ObjectArray arr;

        private DataRemapperArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DataRemapperArray() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(DataRemapperArray obj)
        {
            // Equals reaches this only after its type test, so null never arrives by that path. A
            // direct caller must pass a non-null array, because obj.arr is read.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is DataRemapperArray && this.eq((DataRemapperArray) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual DataRemapperArray add(DataRemapper elem)
        {
            // add, put and insert reject null elements, so the cast in get never meets a null
            // stored through them.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.add(elem));
        }

        public virtual DataRemapperArray put(int i, DataRemapper elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.put(i, elem));
        }

        public virtual DataRemapperArray insert(int pos, DataRemapper elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new DataRemapperArray(this.arr.insert(pos, elem));
        }

        public virtual DataRemapperArray remove(int index)
        {
            return new DataRemapperArray(this.arr.remove(index));
        }

        public virtual DataRemapperArray move(int oldpos, int newpos)
        {
            return new DataRemapperArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Elements of obj are appended one at a time in order, each through add, and both inputs
        /// stay unchanged. Example: [a] concat [b, c] builds [a, b] and then [a, b, c].
        /// </summary>
        public virtual DataRemapperArray concat(DataRemapperArray obj)
        {
            DataRemapperArray r = this;
            for (int i = 0; i < obj.size(); i++)
            {
                r = r.add(obj.get(i));
            }
            return r;
        }

        public virtual DataRemapper get(int ix)
        {
            // The cast assumes every stored element is a DataRemapper, which the typed add, put
            // and insert ensure.
            DataRemapper r = (DataRemapper) this.arr.get(ix);
            return r;
        }

        public virtual int find(DataRemapper elem)
        {
            return this.arr.find(elem);
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Each element is written with its own ToString and separated by ", ", with none
                // after the last, giving for example [{...}, {...}].
                sb.append(this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is taken from the backing array on every call and is not cached.
            int h = this.arr.GetHashCode();
            return h;
        }
    }
}
