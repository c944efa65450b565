/*
 * Wraps a schema runtime ObjectArray as a typed list of EnumValue elements. Each changing call,
 * add, put, insert, remove and move, hands the request to the ObjectArray and wraps what it
 * returns in a new EnumValuesArray, so callers must keep the returned list. Element inserts reject
 * null through SchemaException.ensure, and get casts stored objects back to EnumValue.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class EnumValuesArray:ImmObject
    {
        /// <summary>
        /// Shared empty list, built from ObjectArray.ZERO like the public constructor.
        /// </summary>
        public static readonly EnumValuesArray EMPTY = new EnumValuesArray();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private EnumValuesArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public EnumValuesArray():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {}
        
        /// <summary>
        /// obj must be non-null, because its arr is read directly; equality is whatever
        /// ObjectArray.Equals decides.
        /// </summary>
        public virtual bool eq(EnumValuesArray obj)
        {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is EnumValuesArray && this.eq((EnumValuesArray)obj);
            return result;
        }
        
        public virtual int size()
        {
            int result = this.arr.size();
            return result;
        }
        
        public virtual EnumValuesArray add(elmevio.ufn.intf.types.EnumValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            EnumValuesArray result = new EnumValuesArray(this.arr.add(elem));
            return result;
        }
        
        /// <summary>
        /// Replaces the element at i with a non-null elem in the returned list.
        /// </summary>
        public virtual EnumValuesArray put(int i, elmevio.ufn.intf.types.EnumValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            EnumValuesArray result = new EnumValuesArray(this.arr.put(i, elem));
            return result;
        }
        
        public virtual EnumValuesArray insert(int pos, elmevio.ufn.intf.types.EnumValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            EnumValuesArray result = new EnumValuesArray(this.arr.insert(pos, elem));
            return result;
        }
        
        public virtual EnumValuesArray remove(int index)
        {
            EnumValuesArray result = new EnumValuesArray(this.arr.remove(index));
            return result;
        }
        
        public virtual EnumValuesArray move(int oldpos, int newpos)
        {
            EnumValuesArray result = new EnumValuesArray(this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends obj's elements one at a time in order, each add making a new wrapper; for an
        /// empty obj the result is this same object. Example: [a, b] concat [c] gives [a, b, c].
        /// </summary>
        public virtual EnumValuesArray concat(EnumValuesArray obj)
        {
            EnumValuesArray result = this;
            for (int i = 0; i < (obj.size()); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Casts whatever ObjectArray.get returns for ix to EnumValue.
        /// </summary>
        public virtual elmevio.ufn.intf.types.EnumValue get(int ix)
        {
            elmevio.ufn.intf.types.EnumValue result = (elmevio.ufn.intf.types.EnumValue)this.arr.get(ix);
            return result;
        }
        
        public virtual int find(elmevio.ufn.intf.types.EnumValue elem)
        {
            int result = this.arr.find(elem);
            return result;
        }
        
        /// <summary>
        /// Joins elements with a comma and space inside brackets, e.g. [x, y]; an empty list prints
        /// [].
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < (this.size()); i++)
            {
                sb.Append(this.get(i));
                if (i < this.size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            System.String result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Delegates to the wrapped array so hashing follows the same source as eq.
        /// </summary>
        public override int GetHashCode()
        {
            int result = this.arr.GetHashCode();
            return result;
        }
        /// <summary>
        /// Shallow copy after ObjectImpl.clone; the copy shares the same ObjectArray.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            EnumValuesArray c = (EnumValuesArray)base.MemberwiseClone();
            return c;
        }
    }
}
