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
    /// Immutable list of OptDataRow values backed by an ObjectArray; OptTableData holds one as its
    /// cells. Each change returns a new instance and leaves this one as it was.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptDataCells : schema.runtime.datatypes.ImmObject
    {

        /** Singleton EMPTY instance. */

        public static readonly OptDataCells EMPTY = new OptDataCells();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /** Private constructor. */
        private OptDataCells(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /** Creates an empty array. */

        public OptDataCells()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /** Returns true iff this object eq the specified object. */

        public virtual bool eq(OptDataCells obj)
        {
            // Pre: obj is not null, as obj.arr is dereferenced; Equals passes only non-null
            // instances because its type test fails on null. Equality and hashing both come from
            // arr.
            return arr.Equals(obj.arr);
        }

        /** Returns true iff this object eq the specified object (implements
            Object.equals() but does not require other object to be a value
            object). */

        public override bool Equals(Object obj)
        {
            return ((obj is OptDataCells) && eq((OptDataCells)obj));
        }

        /** Returns size of array. */

        public virtual int size()
        {
            return arr.size();
        }

        /** Returns new array identical to this but with elem added
            at end. */

        public virtual OptDataCells add(OptDataRow elem)
        {
            // Refusing null here, in put and in insert keeps every stored row non-null.
            SchemaException.ensure((elem != null));
            return new OptDataCells(arr.add(elem));
        }

        /** Returns new array identical to this but with ith element
            set to elem. */

        public virtual OptDataCells put(int i, OptDataRow elem)
        {
            SchemaException.ensure((elem != null));
            return new OptDataCells(arr.put(i, elem));
        }

        /** Returns new array identical to this but with elem inserted
            at pos. Pre: pos >= 0 && pos <= array_size. */

        public virtual OptDataCells insert(int pos, OptDataRow elem)
        {
            SchemaException.ensure((elem != null));
            return new OptDataCells(arr.insert(pos, elem));
        }

        /** Returns new array identical to this but with ith element
            removed. Pre: pos >= 0 && pos < array_size. */

        public virtual OptDataCells remove(int index)
        {
            return new OptDataCells(arr.remove(index));
        }

        /** Returns new array identical to this except that element at old
            position is moved to new position. Other elements are shifted to
            accomodate the move. Pre: oldpos and newpos must each be >= 0 and
            < array length. */

        public virtual OptDataCells move(int oldpos, int newpos)
        {
            return new OptDataCells(arr.move(oldpos, newpos));
        }

        /** Returns concatenation of this and obj. */

        public virtual OptDataCells concat
            (OptDataCells obj
             )
        {
            // Rebuilds through add one row at a time, re-checking each and creating one instance
            // per appended row. Appending a 3-row array to a 2-row array yields three new
            // instances, the last of size 5. An empty obj returns this unchanged.
            OptDataCells result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;

        }

        /** Returns the ith element of this array. Pre: ix >= 0 && ix < size(). */

        public virtual OptDataRow get(int ix)
        {
            // Only typed methods store elements, so the cast cannot meet another type.
            OptDataRow result = ((OptDataRow)(arr.get(ix)));
            return result;

        }

        /** Tests each element of this array for equality with given element.
            Returns number of first matching element, or if none match,
            returns -1. */

        public virtual int find(OptDataRow elem)
        {
            return arr.find(elem);
        }

        /** Returns string representation for debugging only; exact output format
            is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // A 2-element array prints as "[x, y]"; an empty one as "[]".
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
