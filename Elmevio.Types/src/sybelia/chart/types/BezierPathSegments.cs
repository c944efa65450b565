/*
 * Immutable ordered list of BezierPathSegment values backed by an ObjectArray. Every editing
 * method (add, put, insert, remove, move, concat) wraps the array returned by the ObjectArray call
 * in a new instance and leaves the receiver as it was. add, put and insert reject null elements.
 * Index handling and the result of find are whatever ObjectArray does. Equality and hashing
 * delegate to the backing array.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BezierPathSegments : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list; since it cannot change, one instance serves every caller.
        /// </summary>
        public static readonly BezierPathSegments EMPTY = new BezierPathSegments();

        private readonly ObjectArray arr;

        private BezierPathSegments(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// The public constructor starts from ObjectArray.ZERO, giving the same contents as EMPTY.
        /// </summary>
        public BezierPathSegments() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(BezierPathSegments obj)
        {
            // obj must not be null here because its arr is read; Equals guards against that with
            // its type test.
            bool retVal = this.arr.Equals(obj.arr);
            return retVal;
        }

        public override bool Equals(object obj)
        {
            bool retVal = obj is BezierPathSegments && this.eq((BezierPathSegments)obj);
            return retVal;
        }

        public virtual int size()
        {
            int retVal = this.arr.size();
            return retVal;
        }

        public virtual BezierPathSegments @add(BezierPathSegment elem)
        {
            SchemaException.ensure(elem != null);
            BezierPathSegments newObj = new BezierPathSegments(this.arr.@add((object)elem));
            return newObj;
        }

        public virtual BezierPathSegments put(int i, BezierPathSegment elem)
        {
            SchemaException.ensure(elem != null);
            BezierPathSegments newObj = new BezierPathSegments(this.arr.put(i, (object)elem));
            return newObj;
        }

        public virtual BezierPathSegments insert(int pos, BezierPathSegment elem)
        {
            SchemaException.ensure(elem != null);
            BezierPathSegments newObj = new BezierPathSegments(this.arr.insert(pos, (object)elem));
            return newObj;
        }

        public virtual BezierPathSegments @remove(int index)
        {
            BezierPathSegments newObj = new BezierPathSegments(this.arr.@remove(index));
            return newObj;
        }

        public virtual BezierPathSegments move(int oldpos, int newpos)
        {
            BezierPathSegments newObj = new BezierPathSegments(this.arr.move(oldpos, newpos));
            return newObj;
        }

        /// <summary>
        /// Appends each element of obj in order by repeated add, creating one intermediate list per
        /// element. For example, [a, b].concat([c]) gives [a, b, c], and an empty obj returns this
        /// unchanged.
        /// </summary>
        public virtual BezierPathSegments concat(BezierPathSegments obj)
        {
            BezierPathSegments retVal = this;
            for (int i = 0;
            i < obj.size();
            i++)
            {
                retVal = retVal.@add(obj.@get(i));
            }
            return retVal;
        }

        public virtual BezierPathSegment @get(int ix)
        {
            // The cast expects the array to hold only segments; values enter it only through the
            // typed add, put and insert methods.
            BezierPathSegment retVal = (BezierPathSegment)this.arr.@get(ix);
            return retVal;
        }

        public virtual int find(BezierPathSegment elem)
        {
            int retVal = this.arr.find((object)elem);
            return retVal;
        }

        public override string ToString()
        {
            // Separators go only between elements, so an empty list prints [] and a one-element
            // list prints [x].
            StringBuffer bf = new StringBuffer();
            bf.append("[");
            for (int i = 0;
            i < this.size();
            i++)
            {
                bf.append((object)this.@get(i));
                if (i < this.size() - 1)
                {
                    bf.append(", ");
                }
            }

            bf.append("]");
            string retVal = bf.ToString();
            return retVal;
        }

        public override int GetHashCode()
        {
            int retVal = this.arr.GetHashCode();
            return retVal;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow and shares the same backing ObjectArray.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
