/*
 * Holds an ordered list of column-name strings with no null entries, kept in a schema.runtime
 * ObjectArray. The add, put and insert methods reject a null element through
 * SchemaException.ensure. Every method that changes the list wraps the array returned by the
 * ObjectArray operation in a new Columns, and no method reassigns arr. Equality, hashing and
 * lookup all go to the backing array.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;

    /// <summary>
    /// <para>NOT-NULL Columns</para>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Columns : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO; callers extend it with add and get new
        /// instances back.
        /// </summary>
        public static readonly Columns EMPTY = new Columns();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Wraps an array without any check; the public methods that store a new element check it
        /// for null before calling here.
        /// </summary>
        private Columns(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public Columns()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the backing arrays; a null argument throws NullReferenceException on
        /// obj.arr instead of returning false, unlike Equals.
        /// </summary>
        public virtual bool eq(Columns obj)
        {
            bool b = this.arr.Equals(obj.arr);
            return b;
        }

        /// <summary>
        /// Null or a non-Columns object fails the is test before eq is reached, so Equals returns
        /// false where eq would throw.
        /// </summary>
        public override bool Equals(object obj)
        {
            int t;
            if (!(obj is Columns) || !this.eq((Columns)obj))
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
        /// The ensure call keeps the no-null rule for every stored element.
        /// </summary>
        public virtual Columns add(string elem)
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
            Columns v = new Columns(this.arr.add(elem));
            return v;
        }

        /// <summary>
        /// Same null check as add; range handling for i is left to ObjectArray.put.
        /// </summary>
        public virtual Columns put(int i, string elem)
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
            Columns v = new Columns(this.arr.put(i, elem));
            return v;
        }

        public virtual Columns insert(int pos, string elem)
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
            Columns v = new Columns(this.arr.insert(pos, elem));
            return v;
        }

        /// <summary>
        /// No null check, since nothing new is stored; index handling is ObjectArray's.
        /// </summary>
        public virtual Columns remove(int index)
        {
            Columns v = new Columns(this.arr.remove(index));
            return v;
        }

        public virtual Columns move(int oldpos, int newpos)
        {
            Columns v = new Columns(this.arr.move(oldpos, newpos));
            return v;
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each passes the null check again:
        /// [a, b] concat [c] gives [a, b, c], and an empty obj returns this very instance.
        /// </summary>
        public virtual Columns concat(Columns obj)
        {
            var v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }

            return v;
        }

        /// <summary>
        /// The cast holds for elements stored through add, put and insert, which only take strings.
        /// </summary>
        public virtual string get(int ix)
        {
            string s = (string)this.arr.get(ix);
            return s;
        }

        public virtual int find(string elem)
        {
            int i = this.arr.find(elem);
            return i;
        }

        /// <summary>
        /// The separator is written only while i is below size minus one, so elements a and b give
        /// [a, b] and an empty list gives [].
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
        /// Uses the array's hash, matching eq, which also looks only at arr.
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
