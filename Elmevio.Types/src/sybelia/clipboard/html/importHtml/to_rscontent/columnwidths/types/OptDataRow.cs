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
    /// Immutable list of OptContentData entries backed by an ObjectArray; OptDataCells holds these
    /// as its elements. Changes produce new instances and never alter this one.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptDataRow : schema.runtime.datatypes.ImmObject
    {

        /** Singleton EMPTY instance. */

        public static readonly OptDataRow EMPTY = new OptDataRow();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /** Private constructor. */
        private OptDataRow(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /** Creates an empty array. */

        public OptDataRow()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /** Returns true iff this object eq the specified object. */

        public virtual bool eq(OptDataRow obj)
        {
            // Pre: obj is not null; obj.arr is read without a check. Equals reaches here only
            // after its type test rejects null. Since hashing also uses arr, equal rows hash
            // alike.
            return arr.Equals(obj.arr);
        }

        /** Returns true iff this object eq the specified object (implements
            Object.equals() but does not require other object to be a value
            object). */

        public override bool Equals(Object obj)
        {
            return ((obj is OptDataRow) && eq((OptDataRow)obj));
        }

        /** Returns size of array. */

        public virtual int size()
        {
            return arr.size();
        }

        /** Returns new array identical to this but with elem added
            at end. */

        public virtual OptDataRow add(OptContentData elem)
        {
            // Null is rejected on every path that stores an element, so get never returns null.
            SchemaException.ensure((elem != null));
            return new OptDataRow(arr.add(elem));
        }

        /** Returns new array identical to this but with ith element
            set to elem. */

        public virtual OptDataRow put(int i, OptContentData elem)
        {
            SchemaException.ensure((elem != null));
            return new OptDataRow(arr.put(i, elem));
        }

        /** Returns new array identical to this but with elem inserted
            at pos. Pre: pos >= 0 && pos <= array_size. */

        public virtual OptDataRow insert(int pos, OptContentData elem)
        {
            SchemaException.ensure((elem != null));
            return new OptDataRow(arr.insert(pos, elem));
        }

        /** Returns new array identical to this but with ith element
            removed. Pre: pos >= 0 && pos < array_size. */

        public virtual OptDataRow remove(int index)
        {
            return new OptDataRow(arr.remove(index));
        }

        /** Returns new array identical to this except that element at old
            position is moved to new position. Other elements are shifted to
            accomodate the move. Pre: oldpos and newpos must each be >= 0 and
            < array length. */

        public virtual OptDataRow move(int oldpos, int newpos)
        {
            return new OptDataRow(arr.move(oldpos, newpos));
        }

        /** Returns concatenation of this and obj. */

        public virtual OptDataRow concat
            (OptDataRow obj
             )
        {
            // Each element of obj passes through add, which checks it and allocates a new wrapper.
            // Appending 4 entries makes 4 intermediate rows. If obj is empty the result is this
            // same instance.
            OptDataRow result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;

        }

        /** Returns the ith element of this array. Pre: ix >= 0 && ix < size(). */

        public virtual OptContentData get(int ix)
        {
            // Every stored element arrived through a typed method, so this cast matches.
            OptContentData result = ((OptContentData)(arr.get(ix)));
            return result;

        }

        /** Tests each element of this array for equality with given element.
            Returns number of first matching element, or if none match,
            returns -1. */

        public virtual int find(OptContentData elem)
        {
            // Comparison uses ObjectArray's element test. An empty row also gives -1.
            return arr.find(elem);
        }

        /** Returns string representation for debugging only; exact output format
            is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // Separators go only between entries, so one entry prints as "[x]".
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
