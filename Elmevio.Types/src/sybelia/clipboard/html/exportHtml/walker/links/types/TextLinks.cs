/*
 * Wraps an ObjectArray as an immutable, ordered list of TextLink values. add, put, insert, remove,
 * move and concat never reassign arr; each builds a fresh TextLinks around the array that
 * ObjectArray hands back. Elements are null-checked through SchemaException.ensure on the way in.
 * Equality and hashing are decided by the wrapped array alone, so two lists built separately from
 * equal arrays compare equal.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
    /// <summary>
    ///     A class representing an immutable array of TextLink.
    /// </summary>
    public class TextLinks : ImmObject
    {
        /// <summary>
        ///     the array of TextLink initialized to
        ///     <code>new TextLink[0]</code>
        /// </summary>
        public static readonly TextLinks EMPTY = new TextLinks();
        readonly ObjectArray arr;

        TextLinks(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, the same state as EMPTY, so a new list and EMPTY both
        /// begin with size 0.
        /// </summary>
        public TextLinks() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is delegated wholly to the arrays. A null obj is not handled here, because
        /// obj.arr is read directly; only Equals guards against null, through its type test.
        /// </summary>
        public virtual bool eq(TextLinks obj)
        {
            bool r = arr.Equals(obj.arr);
            return r;
        }

        public override bool Equals(object obj)
        {
            bool r = obj is TextLinks && eq((TextLinks) obj);
            return r;
        }

        public virtual int size()
        {
            int r = arr.size();
            return r;
        }

        public virtual TextLinks add(TextLink elem)
        {
            SchemaException.ensure(elem != null);
            TextLinks r = new TextLinks(arr.add(elem));
            return r;
        }

        public virtual TextLinks put(int i, TextLink elem)
        {
            SchemaException.ensure(elem != null);
            TextLinks r = new TextLinks(arr.put(i, elem));
            return r;
        }

        public virtual TextLinks insert(int pos, TextLink elem)
        {
            SchemaException.ensure(elem != null);
            TextLinks r = new TextLinks(arr.insert(pos, elem));
            return r;
        }


        /// <summary>
        /// Has no element check, unlike add, put and insert, since nothing new enters the array.
        /// Range handling for index is left to ObjectArray.remove.
        /// </summary>
        public virtual TextLinks remove(int index)
        {
            TextLinks r = new TextLinks(arr.remove(index));
            return r;
        }


        public virtual TextLinks move(int oldpos, int newpos)
        {
            TextLinks r = new TextLinks(arr.move(oldpos, newpos));
            return r;
        }

        /// <summary>
        /// Builds the result by repeated add, creating one intermediate TextLinks per element of
        /// obj: joining a list of one with a list of two takes two adds and yields three links in
        /// order. When obj is empty, this is returned unchanged.
        /// </summary>
        public virtual TextLinks concat(TextLinks obj)
        {
            TextLinks r = this;
            for (int i = 0; i < obj.size(); i++)
            {
                r = r.add(obj.get(i));
            }
            return r;
        }

        public virtual TextLink get(int ix)
        {
            TextLink r = (TextLink) arr.get(ix);
            return r;
        }

        /// <returns>
        ///     -1 if elem is not occuring in the array; and the index of
        ///     some occurence of elem otherwise.
        /// </returns>
        public virtual int find(TextLink elem)
        {
            int r = arr.find(elem);
            return r;
        }

        /// <summary>
        /// Calls size on each pass and omits the comma after the last element, giving "[]" for an
        /// empty list.
        /// </summary>
        public override string ToString()
        {
            StringBuffer bucket = new StringBuffer();
            bucket.append("[");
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

        /// <summary>
        /// Uses the array's hash, which is the same state that eq compares.
        /// </summary>
        public override int GetHashCode()
        {
            int r = arr.GetHashCode();
            return r;
        }

        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
