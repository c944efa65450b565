/*
 * Keeps an ordered list of non-null strings on top of a schema.runtime ObjectArray and never
 * changes it in place. Each editing method (add, put, insert, remove, move) forwards to the
 * matching ObjectArray call and wraps the array that comes back in a new Names. The receiver's
 * readonly arr reference never changes, so callers must keep the returned value. Equality and
 * hashing both delegate to the wrapped array, which keeps Equals and GetHashCode consistent. EMPTY
 * and the public constructor both start from ObjectArray.ZERO.
 */
using System;
namespace elmevio.odl_sql.metadata.types
{
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Names : schema.runtime.datatypes.ImmObject
    {
        public static readonly Names EMPTY = new Names();
        
        /// <summary>
        /// The only state, set once in the private constructor. That constructor is reached only
        /// from the public constructor and from the editing methods below.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private Names(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public Names() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
            return;
        }
        
        /// <summary>
        /// Compares only the wrapped arrays, so obj must be non-null here; Equals screens out null
        /// through its type test before calling this.
        /// </summary>
        public virtual bool eq(Names obj)
        {
            bool b = this.arr.Equals(obj.arr);
            return b;
        }
        
        public override bool Equals(object obj)
        {
            bool b;
            if ((obj is Names)
                        && this.eq(((Names)(obj)))) 
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }
        
        public virtual int size()
        {
            int i = this.arr.size();
            return i;
        }
        
        /// <summary>
        /// Checks elem for null with SchemaException.ensure before the array is touched. The result
        /// must be used, because this instance still wraps its own array.
        /// </summary>
        public virtual Names add(string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            Names result = new Names(this.arr.add(elem));
            return result;
        }
        
        public virtual Names put(int i, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            Names result = new Names(this.arr.put(i, elem));
            return result;
        }
        
        public virtual Names insert(int pos, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            Names result = new Names(this.arr.insert(pos, elem));
            return result;
        }
        
        public virtual Names remove(int index)
        {
            Names result = new Names(this.arr.remove(index));
            return result;
        }
        
        public virtual Names move(int oldpos, int newpos)
        {
            Names result = new Names(this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, so each step builds another Names. For
        /// this = [a] and obj = [b, c], the loop runs twice, giving [a, b] and then [a, b, c]. If
        /// obj is empty, the receiver itself is returned.
        /// </summary>
        public virtual Names concat(Names obj)
        {
            Names ret = this;
            int i;
            for (i = 0; (i < obj.size()); i = (i + 1))
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        
        /// <summary>
        /// The cast to string holds because add, put and insert only accept strings.
        /// </summary>
        public virtual string get(int ix)
        {
            string str = ((string)(this.arr.get(ix)));
            return str;
        }
        
        public virtual int find(string elem)
        {
            int i = this.arr.find(elem);
            return i;
        }
        
        /// <summary>
        /// Renders elements in order with ", " between them, e.g. [a, b]. No separator follows the
        /// last element, and an empty list gives [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            int i;
            for (i = 0; (i < this.size()); i = (i + 1))
            {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) 
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            string str = sb.ToString();
            return str;
        }
        
        public override int GetHashCode()
        {
            int i = this.arr.GetHashCode();
            return i;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Leaves EMPTY as an empty Names backed by ObjectArray.ZERO.
        /// </summary>
        static Names()
        {
            Names.EMPTY = new Names();
        }
    }
}
