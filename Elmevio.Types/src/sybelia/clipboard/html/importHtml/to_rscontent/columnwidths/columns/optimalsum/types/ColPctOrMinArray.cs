/*
 * Holds an ordered list of ColPctOrMin in an ObjectArray. Each change (add, put, insert, remove,
 * move) returns a new ColPctOrMinArray wrapping whatever the matching ObjectArray call returns,
 * and never reassigns this instance's readonly field. Lookup, search, size, equality and hashing
 * defer to the wrapped array. concat is built on add.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum.types
{
    /// <summary>
    ///     A class representing an immutable array of ColPctOrMin.
    /// </summary>
    public class ColPctOrMinArray : ImmObject
    {
        /// <summary>
        /// Shared starting value built on ObjectArray.ZERO.
        /// </summary>
        public static readonly ColPctOrMinArray EMPTY = new ColPctOrMinArray();
        readonly ObjectArray arr;

        /// <summary>
        /// Every changing method goes through this constructor to wrap the array returned by
        /// ObjectArray.
        /// </summary>
        ColPctOrMinArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        ///     the array of ColPctOrMin initialized to <code>new ColPctOrMin[0]</code>
        /// </summary>
        public ColPctOrMinArray() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ColPctOrMinArray obj)
        {
            // Compares the wrapped arrays. GetHashCode also hashes the array, so the two agree.
            bool r = arr.Equals(obj.arr);
            return r;
        }

        public override bool Equals(object obj)
        {
            bool r = obj is ColPctOrMinArray && eq((ColPctOrMinArray) obj);
            return r;
        }

        public virtual int size()
        {
            int r = arr.size();
            return r;
        }

        public virtual ColPctOrMinArray add(ColPctOrMin elem)
        {
            // add, put and insert refuse null elements. remove and move take only positions, whose
            // range ObjectArray handles.
            SchemaException.ensure(elem != null);
            ColPctOrMinArray r = new ColPctOrMinArray(arr.add(elem));
            return r;
        }

        public virtual ColPctOrMinArray put(int i, ColPctOrMin elem)
        {
            SchemaException.ensure(elem != null);
            ColPctOrMinArray r = new ColPctOrMinArray(arr.put(i, elem));
            return r;
        }

        public virtual ColPctOrMinArray insert(int pos, ColPctOrMin elem)
        {
            SchemaException.ensure(elem != null);
            ColPctOrMinArray r = new ColPctOrMinArray(arr.insert(pos, elem));
            return r;
        }

        public virtual ColPctOrMinArray remove(int index)
        {
            ColPctOrMinArray r = new ColPctOrMinArray(arr.remove(index));
            return r;
        }

        public virtual ColPctOrMinArray move(int oldpos, int newpos)
        {
            ColPctOrMinArray r = new ColPctOrMinArray(arr.move(oldpos, newpos));
            return r;
        }

        public virtual ColPctOrMinArray concat(ColPctOrMinArray obj)
        {
            // Appends obj's elements one by one through add, so each is null-checked and a new
            // wrapper is made per element. An empty obj returns this same instance. Example: [a]
            // concat [b, c] passes through [a, b] and ends as [a, b, c].
            ColPctOrMinArray r = this;
            for (int i = 0; i < obj.size(); i++)
            {
                r = r.add(obj.get(i));
            }
            return r;
        }

        public virtual ColPctOrMin get(int ix)
        {
            // The cast matches what add, put and insert store.
            ColPctOrMin r = (ColPctOrMin) arr.get(ix);
            return r;
        }

        /// <returns>
        ///     <code>-1</code> if <code>elem</code> is not occuring in
        ///     the array; and the index of some occurence of <code>elem</code>
        ///     otherwise.
        /// </returns>
        public virtual int find(ColPctOrMin elem)
        {
            // Returns whatever arr.find gives, which the doc above describes as -1 or a matching
            // index.
            int r = arr.find(elem);
            return r;
        }

        public override string ToString()
        {
            StringBuffer bucket = new StringBuffer();
            bucket.append("[");
            // Each element prints through ColPctOrMin.ToString, so a computed x followed by a none
            // prints as "[computed(x), none]".
            for (int i = 0; i < size(); i++)
            {
                bucket.append(get(i));
                if (i < size() - 1)
                {
                    bucket.append(", ");
                }
            }
            bucket.append("]");
            return bucket.ToString();
        }

        public override int GetHashCode()
        {
            int r = arr.GetHashCode();
            return r;
        }

        public new virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first, and the shallow copy then shares the same ObjectArray.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
