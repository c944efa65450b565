/*
 * Holds an ordered sequence of objects; no method ever changes an instance's elements. Each change
 * (put, add, insert, remove, move) wraps the PersistentArray returned by the matching arr call in
 * a new ObjectArray, and arr is assigned only in the constructors. Arrays are built up from the
 * shared empty ZERO, as fromJavaArray does by appending each element in turn. Equality compares
 * size first and then the elements pairwise, and the hash is computed once and cached.
 */
namespace schema.runtime.@internal.datatypes
{
    using System;
    using java.util;
    using schema.runtime.err;
    using schema.runtime.@internal.adt;

    public sealed class ObjectArray
    {
        private PersistentArray arr;

        public static readonly ObjectArray ZERO = new ObjectArray();

        /// <summary>
        /// Cached hash code. The value 0 means it has not been computed yet, so GetHashCode stores
        /// 1 whenever the computed value is 0.
        /// </summary>
        private int hash;

        private ObjectArray() {
            this.hash = 0;
            this.arr = new PersistentArray();
        }

        private ObjectArray(PersistentArray arr) {
            this.hash = 0;
            this.arr = arr;
        }

        public ObjectArray asArray()
        {
            return this;
        }

        public static ObjectArray fromJavaArray(Object arr)
        {
            ObjectArray a;
            int i;
            int length;
            a = ZERO;
            // java.lang.reflect.Array reads the length and elements of any Java array type, which
            // is why arr is typed Object.
            for (i = 0, length = java.lang.reflect.Array.getLength(arr); i < length; i++)
            {
                a = a.add(java.lang.reflect.Array.get(arr, i));
            }
            return a;
        }

        public int size()
        {
            int num;
            num = this.arr.size();
            return num;
        }

        public Object get(int i)
        {
            int num;
            // Valid indices run from 0 to size()-1. The result of the range test goes to
            // SchemaException.ensure before arr is read.
            if (i < 0 || i >= this.size())
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            Object obj;
            obj = this.arr.get(i);
            return obj;
        }

        public ObjectArray put(int i, Object v)
        {
            ObjectArray a;
            a = new ObjectArray(this.arr.set(i, v));
            return a;
        }

        public ObjectArray add(Object o)
        {
            ObjectArray a;
            a = new ObjectArray(this.arr.insert(this.size(), o));
            return a;
        }

        public ObjectArray insert(int pos, Object o)
        {
            ObjectArray a;
            a = new ObjectArray(this.arr.insert(pos, o));
            return a;
        }

        public ObjectArray remove(int index)
        {
            ObjectArray a;
            a = new ObjectArray(this.arr.remove(index));
            return a;
        }

        public ObjectArray move(int oldpos, int newpos)
        {
            // Removing oldpos shifts every later element left by one, so a target after oldpos
            // drops by one. For example, move(0,3) on [a,b,c,d] sets newpos to 2; removal gives
            // [b,c,d] and insertion gives [b,c,a,d].
            if (newpos > oldpos)
            {
                newpos += -1;
            }
            Object obj;
            ObjectArray a;
            obj = this.get(oldpos);
            a = this.remove(oldpos).insert(newpos, obj);
            return a;
        }

        public int find(Object o)
        {
            int num;
            for (num = 0; num < this.size(); num++)
            {
                if (o.Equals(this.get(num)))
                {
                    return num;
                }
            }
            return -1;
        }

        public override bool Equals(Object objOrNull)
        {
            int num;
            // The same reference is equal at once. Otherwise the other object must be an
            // ObjectArray of the same size whose elements match pairwise.
            if (objOrNull != (object)this && (objOrNull == null || !(objOrNull is ObjectArray) || ((ObjectArray)objOrNull).size() != this.size() || !(this.equalsAllElem((ObjectArray)objOrNull))))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag;
            flag = num != 0;
            return flag;
        }

        private bool equalsAllElem(ObjectArray arr)
        {
            Iterator otherIterator;
            Iterator thisIterator;
            Object otherObj;
            Object thisObj;
            otherIterator = arr.arr.getIterator();
            thisIterator = this.arr.getIterator();
            while (otherIterator.hasNext() && thisIterator.hasNext())
            {
                otherObj = otherIterator.next();
                thisObj = thisIterator.next();
                // A null element matches only null; non-null pairs are compared with the other
                // array's element's Equals.
                if (otherObj == null && thisObj != null || thisObj == null && otherObj != null || otherObj != null && !(otherObj.Equals(thisObj)))
                {
                    return false;
                }
            }
            return otherIterator.hasNext() == thisIterator.hasNext();
        }

        public override int GetHashCode()
        {
            int num;
            Iterator enumerator;
            Object obj;
            if (this.hash == 0)
            {
                num = this.hash;
                enumerator = this.arr.getIterator();
                while (enumerator.hasNext())
                {
                    obj = enumerator.next();
                    // Java-style rolling hash: null counts as 0, and strings use the Java string
                    // hash. For example, elements with hash codes 1 and 2 give 31*0+1 = 1, then
                    // 31*1+2 = 33.
                    num = (31 * num) + (obj == null ? 0 : (!(obj is string) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)));
                }
                // A result of 0, as for an empty array, is stored as 1 so the cache is not
                // recomputed on every call.
                this.hash = ((num != 0) ? num : 1);
            }
            return this.hash;
        }

        public new Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object obj;
            obj = base.MemberwiseClone();
            return obj;
        }

        public override string ToString()
        {
            string text;
            text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return text;
        }
    }
}
