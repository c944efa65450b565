/*
 * Wraps an ObjectArray as an ordered list of EntityRel values, with no methods that change the
 * wrapper itself. Each change (add, put, insert, remove, move, concat) wraps the ObjectArray
 * returned by the matching ObjectArray call in a new EntityRelArray, and this instance keeps its
 * own arr reference. Equality and hashing both delegate to the wrapped array.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.util;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityRelArray : ImmObject
    {
        /// <summary>
        /// Shared empty instance, built over ObjectArray.ZERO just like every array made with the
        /// public constructor.
        /// </summary>
        public static readonly EntityRelArray EMPTY = new EntityRelArray();

        /// <summary>
        /// Stores the elements as plain objects; get casts them back to EntityRel.
        /// </summary>
        private readonly ObjectArray arr;
        
        private EntityRelArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public EntityRelArray() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// A null argument throws NullReferenceException at obj.arr. Equals never passes null here
        /// because its is test fails first.
        /// </summary>
        public virtual bool eq(EntityRelArray obj)
        {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }
        public override bool Equals(object obj)
        {
            int val_;
            if (obj is EntityRelArray && this.eq((EntityRelArray)obj))
            {
                val_ = 1;
            }
            else
            {
                val_ = 0;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public virtual int size()
        {
            int result = this.arr.size();
            return result;
        }
        
        /// <summary>
        /// Null elements are refused here and in put and insert. Index handling for put, insert,
        /// remove and move is left to ObjectArray.
        /// </summary>
        public virtual EntityRelArray add(EntityRel elem)
        {
            SchemaException.ensure(elem != null);
            EntityRelArray result = new EntityRelArray(this.arr.add((object)elem));
            return result;
        }
        
        public virtual EntityRelArray put(int i, EntityRel elem)
        {
            SchemaException.ensure(elem != null);
            EntityRelArray result = new EntityRelArray(this.arr.put(i, (object)elem));
            return result;
        }
        
        public virtual EntityRelArray insert(int pos, EntityRel elem)
        {
            SchemaException.ensure(elem != null);
            EntityRelArray result = new EntityRelArray(this.arr.insert(pos, (object)elem));
            return result;
        }
        
        public virtual EntityRelArray remove(int index)
        {
            EntityRelArray result = new EntityRelArray(this.arr.remove(index));
            return result;
        }
        
        public virtual EntityRelArray move(int oldpos, int newpos)
        {
            EntityRelArray result = new EntityRelArray(this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends obj's elements in order by repeated add, each step creating a new array; for
        /// example, [a, b].concat([c]) gives [a, b, c]. An empty obj returns this instance itself,
        /// and a null obj throws at obj.size().
        /// </summary>
        public virtual EntityRelArray concat(EntityRelArray obj)
        {
            EntityRelArray result = this;
            
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            
            return result;
        }
        
        public virtual EntityRel get(int ix)
        {
            EntityRel result = (EntityRel)this.arr.get(ix);
            return result;
        }
        
        public virtual int find(EntityRel elem)
        {
            int result = this.arr.find((object)elem);
            return result;
        }
        
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            
            // Writes the elements separated by ", " with none after the last, so two elements give
            // [x, y] and an empty array gives [].
            for (int i = 0; i < this.size(); i++)
            {
                sb.append((object)this.get(i));
                
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            
            sb.append("]");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            // Taken from the wrapped array, matching eq, which also compares only the wrapped
            // arrays.
            int result = this.arr.GetHashCode();
            return result;
        }
        
        /// <summary>
        /// Shallow copy: the clone shares the same ObjectArray.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
