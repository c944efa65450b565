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
    /// Immutable list of OptTableData tables backed by an ObjectArray; OptContentData holds one as
    /// its table content. A change yields a new instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptTableContent : schema.runtime.datatypes.ImmObject
    {

        /** Singleton EMPTY instance. */

        public static readonly OptTableContent EMPTY = new OptTableContent();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /** Private constructor. */
        private OptTableContent(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /** Creates an empty array. */

        public OptTableContent()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /** Returns true iff this object eq the specified object. */

        public virtual bool eq(OptTableContent obj)
        {
            // Pre: obj is not null, because its arr field is read directly; Equals guarantees this
            // through its type test. Equality and the hash both defer to arr, which keeps them in
            // agreement.
            return arr.Equals(obj.arr);
        }

        /** Returns true iff this object eq the specified object (implements
            Object.equals() but does not require other object to be a value
            object). */

        public override bool Equals(Object obj)
        {
            return ((obj is OptTableContent) && eq((OptTableContent)obj));
        }

        /** Returns size of array. */

        public virtual int size()
        {
            return arr.size();
        }

        /** Returns new array identical to this but with elem added
            at end. */

        public virtual OptTableContent add(OptTableData elem)
        {
            // Nulls are refused here and in put and insert, so each stored table is non-null.
            SchemaException.ensure((elem != null));
            return new OptTableContent(arr.add(elem));
        }

        /** Returns new array identical to this but with ith element
            set to elem. */

        public virtual OptTableContent put(int i, OptTableData elem)
        {
            SchemaException.ensure((elem != null));
            return new OptTableContent(arr.put(i, elem));
        }

        /** Returns new array identical to this but with elem inserted
            at pos. Pre: pos >= 0 && pos <= array_size. */

        public virtual OptTableContent insert(int pos, OptTableData elem)
        {
            SchemaException.ensure((elem != null));
            return new OptTableContent(arr.insert(pos, elem));
        }

        /** Returns new array identical to this but with ith element
            removed. Pre: pos >= 0 && pos < array_size. */

        public virtual OptTableContent remove(int index)
        {
            return new OptTableContent(arr.remove(index));
        }

        /** Returns new array identical to this except that element at old
            position is moved to new position. Other elements are shifted to
            accomodate the move. Pre: oldpos and newpos must each be >= 0 and
            < array length. */

        public virtual OptTableContent move(int oldpos, int newpos)
        {
            return new OptTableContent(arr.move(oldpos, newpos));
        }

        /** Returns concatenation of this and obj. */

        public virtual OptTableContent concat
            (OptTableContent obj
             )
        {
            // Copies by repeated add, so each table from obj is checked again and one instance is
            // created per element. Appending 2 tables to 1 creates 2 instances, the last holding
            // 3. Appending an empty list returns this.
            OptTableContent result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;

        }

        /** Returns the ith element of this array. Pre: ix >= 0 && ix < size(). */

        public virtual OptTableData get(int ix)
        {
            // The typed methods are the only way in, so this cast cannot fail for any stored
            // element.
            OptTableData result = ((OptTableData)(arr.get(ix)));
            return result;

        }

        /** Tests each element of this array for equality with given element.
            Returns number of first matching element, or if none match,
            returns -1. */

        public virtual int find(OptTableData elem)
        {
            // A result of -1 means no element matched, which is always the case when empty.
            return arr.find(elem);
        }

        /** Returns string representation for debugging only; exact output format
            is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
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
