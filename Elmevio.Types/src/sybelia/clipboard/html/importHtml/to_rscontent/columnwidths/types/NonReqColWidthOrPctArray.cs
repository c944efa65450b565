using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
    /// <summary>
    /// Immutable list of NonReqColWidthOrPct values backed by an ObjectArray. Every change returns
    /// a new instance and leaves this one untouched, so instances can be shared freely.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NonReqColWidthOrPctArray : schema.runtime.datatypes.ImmObject
    {

        /** Singleton EMPTY instance. */

        public static readonly NonReqColWidthOrPctArray EMPTY = new NonReqColWidthOrPctArray();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /** Private constructor. */
        private NonReqColWidthOrPctArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /** Creates an empty array. */

        public NonReqColWidthOrPctArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /** Returns true iff this object eq the specified object. */

        public virtual bool eq(NonReqColWidthOrPctArray obj)
        {
            // Pre: obj is not null, since obj.arr is read directly; Equals screens out null
            // through its type test. Equality and GetHashCode both defer to arr, which keeps them
            // consistent.
            return arr.Equals(obj.arr);
        }

        /** Returns true iff this object eq the specified object (implements
            Object.equals() but does not require other object to be a value
            object). */

        public override bool Equals(Object obj)
        {
            return ((obj is NonReqColWidthOrPctArray) && eq((NonReqColWidthOrPctArray)obj));
        }

        /** Returns size of array. */

        public virtual int size()
        {
            return arr.size();
        }

        /** Returns new array identical to this but with elem added
            at end. */

        public virtual NonReqColWidthOrPctArray add(NonReqColWidthOrPct elem)
        {
            // Null elements are refused here and in put and insert, so every stored element is
            // non-null.
            SchemaException.ensure((elem != null));
            return new NonReqColWidthOrPctArray(arr.add(elem));
        }

        /** Returns new array identical to this but with ith element
            set to elem. */

        public virtual NonReqColWidthOrPctArray put(int i, NonReqColWidthOrPct elem)
        {
            SchemaException.ensure((elem != null));
            return new NonReqColWidthOrPctArray(arr.put(i, elem));
        }

        /** Returns new array identical to this but with elem inserted
            at pos. Pre: pos >= 0 && pos <= array_size. */

        public virtual NonReqColWidthOrPctArray insert(int pos, NonReqColWidthOrPct elem)
        {
            SchemaException.ensure((elem != null));
            return new NonReqColWidthOrPctArray(arr.insert(pos, elem));
        }

        /** Returns new array identical to this but with ith element
            removed. Pre: pos >= 0 && pos < array_size. */

        public virtual NonReqColWidthOrPctArray remove(int index)
        {
            return new NonReqColWidthOrPctArray(arr.remove(index));
        }

        /** Returns new array identical to this except that element at old
            position is moved to new position. Other elements are shifted to
            accomodate the move. Pre: oldpos and newpos must each be >= 0 and
            < array length. */

        public virtual NonReqColWidthOrPctArray move(int oldpos, int newpos)
        {
            return new NonReqColWidthOrPctArray(arr.move(oldpos, newpos));
        }

        /** Returns concatenation of this and obj. */

        public virtual NonReqColWidthOrPctArray concat
            (NonReqColWidthOrPctArray obj
             )
        {
            // Appends one element at a time through add, so each is checked for null and a new
            // instance is built per element. Concatenating [a, b, c] with [d, e] builds two
            // instances and returns the second, of size 5. An empty obj returns this itself.
            NonReqColWidthOrPctArray result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;

        }

        /** Returns the ith element of this array. Pre: ix >= 0 && ix < size(). */

        public virtual NonReqColWidthOrPct get(int ix)
        {
            // The cast holds because only the typed add, put and insert store elements.
            NonReqColWidthOrPct result = ((NonReqColWidthOrPct)(arr.get(ix)));
            return result;

        }

        /** Tests each element of this array for equality with given element.
            Returns number of first matching element, or if none match,
            returns -1. */

        public virtual int find(NonReqColWidthOrPct elem)
        {
            // Returns -1 for an empty array.
            return arr.find(elem);
        }

        /** Returns string representation for debugging only; exact output format
            is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // The separator goes only between elements: three elements print as "[a, b, c]", none
            // as "[]".
            for (int i = 0; i < size(); i++)
            {
                buf.Append(get(i));
                if (i < size() - 1)
                {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }

        /** Returns hashcode for this object, which has the same value as that
            returned by hashcode for any object eq to this object. (This
            implements Object.hashcode().) */

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
