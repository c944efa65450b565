/*
 * Wraps an ObjectArray of PageFormat elements as an immutable list. add, put, insert, remove and
 * move each pass the call to the wrapped array and return a new PageFormatArray around its result.
 * The methods that take an element check it for null first, and get casts stored objects back to
 * PageFormat. Equality and hashing delegate to the wrapped array. EMPTY and the public constructor
 * both start from ObjectArray.ZERO.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageFormatArray : ImmObject
    {
        /// <summary>
        /// Shared empty list, wrapping ObjectArray.ZERO just as the public constructor does.
        /// </summary>
        public static readonly PageFormatArray EMPTY = new PageFormatArray();

        readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        PageFormatArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public PageFormatArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Dereferences obj.arr, so obj must not be null. Equals reaches this method only after its
        /// type test has ruled out null.
        /// </summary>
        public virtual bool eq(PageFormatArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (obj is PageFormatArray) && eq((PageFormatArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual PageFormatArray add(PageFormat elem)
        {
            SchemaException.ensure(elem != null);
            return new PageFormatArray(arr.add(elem));
        }

        public virtual PageFormatArray put(int i, PageFormat elem)
        {
            SchemaException.ensure(elem != null);
            return new PageFormatArray(arr.put(i, elem));
        }

        public virtual PageFormatArray insert(int pos, PageFormat elem)
        {
            SchemaException.ensure(elem != null);
            return new PageFormatArray(arr.insert(pos, elem));
        }

        public virtual PageFormatArray remove(int index)
        {
            return new PageFormatArray(arr.remove(index));
        }

        public virtual PageFormatArray move(int oldpos, int newpos)
        {
            return new PageFormatArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements one at a time in index order, building a new wrapper for each
        /// element. For example, two elements here and three in obj give three add calls and a
        /// result of size 5. An empty obj returns this very instance.
        /// </summary>
        public virtual PageFormatArray concat(PageFormatArray obj)
        {
            PageFormatArray tmp = this;
            for (int i = 0; i < obj.size(); i++)
            {
                tmp = tmp.add(obj.get(i));
            }
            return tmp;
        }

        /// <summary>
        /// The cast holds for elements placed through add, put and insert, since those accept only
        /// PageFormat.
        /// </summary>
        public virtual PageFormat get(int ix)
        {
            return (PageFormat)arr.get(ix);
        }

        public virtual int find(PageFormat elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < size(); i++)
            {
                buffer.append((Object)get(i));
                // The separator goes only between elements, so two elements give [a, b] and an
                // empty list gives [].
                if (i < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Not cached, so each call asks the wrapped array again.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
