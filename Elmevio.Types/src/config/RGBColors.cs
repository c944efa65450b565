/*
 * Holds an immutable list of RGBColor values backed by an ObjectArray. Each changing operation
 * (add, put, insert, remove, move) calls the matching ObjectArray method and wraps what it returns
 * in a new RGBColors, while this instance keeps its own readonly arr. add, put and insert first
 * pass a non-null check on the element to SchemaException.ensure. Equality and hashing are left to
 * the ObjectArray, so two lists compare as their arrays do.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config
{
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RGBColors : ImmObject
    {
        
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, equivalent to calling the public constructor.
        /// </summary>
        public static readonly RGBColors EMPTY = new RGBColors();
        
        /// <summary>
        /// Backing array; get casts what it reads back to RGBColor, so only RGBColor values should
        /// be stored in it.
        /// </summary>
        private readonly ObjectArray arr;
        
        [JavaFlags(2)]
        private RGBColors(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        [JavaFlags(1)]
        public RGBColors() : 
                this(ObjectArray.ZERO)
        {
        }
        
        [JavaFlags(17)]
        public virtual bool eq(RGBColors obj)
        {
            bool result = arr.Equals(obj.arr);
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is RGBColors && eq((RGBColors)obj);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual int size()
        {
            int result = arr.size();
            return result;
        }
        
        [JavaFlags(17)]
        public virtual RGBColors add(RGBColor elem)
        {
            SchemaException.ensure(elem != null);
            RGBColors result = new RGBColors(arr.add(elem));
            return result;
        }
        
        [JavaFlags(17)]
        public virtual RGBColors put(int i, RGBColor elem)
        {
            SchemaException.ensure(elem != null);
            RGBColors result = new RGBColors(arr.put(i, elem));
            return result;
        }
        
        [JavaFlags(17)]
        public virtual RGBColors insert(int pos, RGBColor elem)
        {
            SchemaException.ensure(elem != null);
            RGBColors result = new RGBColors(arr.insert(pos, elem));
            return result;
        }
        
        [JavaFlags(17)]
        public virtual RGBColors remove(int index)
        {
            RGBColors result = new RGBColors(arr.remove(index));
            return result;
        }
        
        [JavaFlags(17)]
        public virtual RGBColors move(int oldpos, int newpos)
        {
            RGBColors result = new RGBColors(arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends the elements of obj to this list one at a time in order, each add making a new
        /// list. For [a] concat [b, c] the steps give [a, b] and then [a, b, c]. An empty obj
        /// returns this instance itself.
        /// </summary>
        [JavaFlags(17)]
        public virtual RGBColors concat(RGBColors obj)
        {
            RGBColors r = this;
            for (int i = 0; i < obj.size(); i++)
            {
                r = r.add(obj.get(i));
            }
            return r;
        }
        
        [JavaFlags(17)]
        public virtual RGBColor get(int ix)
        {
            // The cast relies on every stored element being an RGBColor, which the typed add, put
            // and insert keep true.
            RGBColor result = (RGBColor)arr.get(ix);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual int find(RGBColor elem)
        {
            int result = arr.find(elem);
            return result;
        }
        
        /// <summary>
        /// Joins the elements' own ToString with ", " inside brackets, for example [{r=1, g=2,
        /// b=3}, {r=4, g=5, b=6}]; an empty list gives [].
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); ++i)
            {
                sb.append((object)get(i));
                // The separator is skipped after the last element.
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            string result = sb.ToString();
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            int result = arr.GetHashCode();
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
