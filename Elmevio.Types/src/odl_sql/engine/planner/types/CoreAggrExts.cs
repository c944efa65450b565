/*
 * Holds an ordered list of CoreAggrExt values with no null entries, backed by a schema.runtime
 * ObjectArray. A Core keeps one such list as its aggrExts part. The add, put and insert methods
 * reject null through SchemaException.ensure. Each change returns a new list over the array that
 * the ObjectArray operation gives back. Equality and hashing come from the backing array.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;

    /// <summary>
    /// <para>NOT-NULL CoreAggrExts</para>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CoreAggrExts : ImmObject
    {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO; each change builds a new instance.
        /// </summary>
        public static readonly CoreAggrExts EMPTY = new CoreAggrExts();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Does no checks; callers that store a new element check it for null first.
        /// </summary>
        private CoreAggrExts(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public CoreAggrExts()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Only arr is compared; a null argument throws NullReferenceException on obj.arr, where
        /// Equals would return false.
        /// </summary>
        public virtual bool eq(CoreAggrExts obj)
        {
            bool b = this.arr.Equals(obj.arr);
            return b;
        }

        public override bool Equals(object obj)
        {
            int t;
            if (!(obj is CoreAggrExts) || !this.eq((CoreAggrExts)obj))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        public virtual int size()
        {
            int i = this.arr.size();
            return i;
        }

        /// <summary>
        /// The ensure call keeps every stored element non-null.
        /// </summary>
        public virtual CoreAggrExts add(CoreAggrExt elem)
        {
            int t;
            if (elem == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExts v = new CoreAggrExts(this.arr.add(elem));
            return v;
        }

        /// <summary>
        /// Same null check as add; range handling for i belongs to ObjectArray.put.
        /// </summary>
        public virtual CoreAggrExts put(int i, CoreAggrExt elem)
        {
            int t;
            if (elem == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExts v = new CoreAggrExts(this.arr.put(i, elem));
            return v;
        }

        public virtual CoreAggrExts insert(int pos, CoreAggrExt elem)
        {
            int t;
            if (elem == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExts v = new CoreAggrExts(this.arr.insert(pos, elem));
            return v;
        }

        /// <summary>
        /// Removes without a null check, as nothing is stored; bad indexes are handled by
        /// ObjectArray.
        /// </summary>
        public virtual CoreAggrExts remove(int index)
        {
            CoreAggrExts v = new CoreAggrExts(this.arr.remove(index));
            return v;
        }

        public virtual CoreAggrExts move(int oldpos, int newpos)
        {
            CoreAggrExts v = new CoreAggrExts(this.arr.move(oldpos, newpos));
            return v;
        }

        /// <summary>
        /// Adds obj's elements in order through add, so each is checked again; [x, y] concat [z]
        /// gives [x, y, z], and an empty obj returns this same instance.
        /// </summary>
        public virtual CoreAggrExts concat(CoreAggrExts obj)
        {
            var v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }

            return v;
        }

        /// <summary>
        /// The cast holds for elements stored through add, put and insert, whose parameters are
        /// CoreAggrExt.
        /// </summary>
        public virtual CoreAggrExt get(int ix)
        {
            CoreAggrExt v = (CoreAggrExt)this.arr.get(ix);
            return v;
        }

        public virtual int find(CoreAggrExt elem)
        {
            int i = this.arr.find(elem);
            return i;
        }

        /// <summary>
        /// The separator goes only between neighbours, because it is written while i is below size
        /// minus one: elements x and y give [x, y], and none gives [].
        /// </summary>
        public override string ToString()
        {
            var v = new java.lang.StringBuffer();
            v.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                v.append(this.get(i));
                if (i < this.size() - 1)
                {
                    v.append(", ");
                }
            }

            v.append("]");
            string s = v.ToString();
            return s;
        }

        /// <summary>
        /// Uses the array's hash, matching eq, which compares only arr.
        /// </summary>
        public override int GetHashCode()
        {
            int i = this.arr.GetHashCode();
            return i;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
