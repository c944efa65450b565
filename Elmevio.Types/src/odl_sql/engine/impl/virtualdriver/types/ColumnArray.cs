/*
 * Holds an immutable list of ints as boxed java.lang.Integer values in an ObjectArray. Each change
 * (add, put, insert, remove, move) returns a new ColumnArray around the array that the matching
 * ObjectArray operation gives back. Equality and hashing are handed to the ObjectArray, so two
 * instances match exactly when their underlying arrays do.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class ColumnArray
        : ImmObject
    {
        /// <summary>
        /// Built on ObjectArray.ZERO and shared, because no method changes an instance.
        /// </summary>
        public static readonly ColumnArray EMPTY = new ColumnArray();
        private readonly ObjectArray arr;
        private ColumnArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        public ColumnArray()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Delegates to ObjectArray.Equals, so the result depends on element order.
        /// </summary>
        public virtual bool eq(ColumnArray obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(object obj)
        {
            return obj is ColumnArray && this.eq((ColumnArray)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        public virtual ColumnArray add(int elem)
        {
            // An int cannot be null, so this check always passes and the value goes straight to
            // boxing. The same holds in put and insert.
            SchemaException.ensure(true);
            return new ColumnArray(this.arr.add(new java.lang.Integer(elem)));
        }
        public virtual ColumnArray put(int i, int elem)
        {
            SchemaException.ensure(true);
            return new ColumnArray(this.arr.put(i, new java.lang.Integer(elem)));
        }
        public virtual ColumnArray insert(int pos, int elem)
        {
            SchemaException.ensure(true);
            return new ColumnArray(this.arr.insert(pos, new java.lang.Integer(elem)));
        }
        public virtual ColumnArray remove(int index)
        {
            return new ColumnArray(this.arr.remove(index));
        }
        public virtual ColumnArray move(int oldpos, int newpos)
        {
            return new ColumnArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Adds obj's elements one at a time, so each add makes a new instance. Example: [1, 2]
        /// concat [3, 4] goes through [1, 2, 3] to [1, 2, 3, 4], and neither input changes. An
        /// empty obj returns this itself.
        /// </summary>
        public virtual ColumnArray concat(ColumnArray obj)
        {
            ColumnArray columnArray = this;
            for (int i = 0; i < obj.size(); i++)
            {
                columnArray = columnArray.add(obj.get(i));
            }
            return columnArray;
        }
        public virtual int get(int ix)
        {
            // Unboxes the stored Integer. Index bounds are left to ObjectArray.get.
            java.lang.Integer integer = (java.lang.Integer)this.arr.get(ix);
            return integer.intValue();
        }
        public virtual int find(int elem)
        {
            // Searches with a freshly boxed Integer, so a match depends on ObjectArray.find
            // comparing by value and not by reference.
            return this.arr.find(new java.lang.Integer(elem));
        }
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Example: elements 3 and 5 produce "[3, 5]". No separator follows the last
                // element.
                stringBuffer.append(this.get(i));
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        [JavaThrownExceptions(new string[]
        {
            "1;java/lang/CloneNotSupportedException;"
        }), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy that shares the same ObjectArray.
            return base.MemberwiseClone();
        }
    }
}
