/*
 * Holds an ordered, immutable list of parameter strings for a JDBC query, stored in an
 * ObjectArray. Every edit (add, put, insert, remove, move, concat) leaves the receiver unchanged
 * and returns a new instance over the array that the ObjectArray operation returns. The storing
 * methods reject null, so get can cast each element to string. Equality and hashing delegate to
 * the backing array.
 */
#pragma warning disable 109

using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JDBCParams : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance, built over ObjectArray.ZERO just as the public constructor does.
        /// </summary>
        public static readonly JDBCParams EMPTY = new JDBCParams();

        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so outside callers start from EMPTY or the no-argument constructor and fill the
        /// list only through the checked edit methods.
        /// </summary>
        private JDBCParams(ObjectArray arr)
        {
            this.arr = arr;
        }

        public JDBCParams() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
        /// </summary>
        public virtual bool eq(JDBCParams obj)
        {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JDBCParams && this.eq((JDBCParams)obj)) == true;
            return result;
        }

        public virtual int size()
        {
            var result = this.arr.size();
            return result;
        }

        public virtual JDBCParams add(string elem)
        {
            SchemaException.ensure(elem != null);
            var result = new JDBCParams(this.arr.add((object)elem));
            return result;
        }

        public virtual JDBCParams put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            var result = new JDBCParams(this.arr.put(i, (object)elem));
            return result;
        }

        public virtual JDBCParams insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            var result = new JDBCParams(this.arr.insert(pos, (object)elem));
            return result;
        }

        public virtual JDBCParams remove(int index)
        {
            var result = new JDBCParams(this.arr.remove(index));
            return result;
        }

        public virtual JDBCParams move(int oldpos, int newpos)
        {
            var result = new JDBCParams(this.arr.move(oldpos, newpos));
            return result;
        }

        /// <summary>
        /// Appends obj's elements one at a time in order, creating one new instance per element.
        /// For example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this itself.
        /// </summary>
        public virtual JDBCParams concat(JDBCParams obj)
        {
            var result = this;
            var count = obj.size();
            for (int i = 0; i < count; i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        /// <summary>
        /// The cast holds because add, put and insert only ever store strings.
        /// </summary>
        public virtual string get(int ix)
        {
            var result = (string)this.arr.get(ix);
            return result;
        }

        public virtual int find(string elem)
        {
            var result = this.arr.find((object)elem);
            return result;
        }

        /// <summary>
        /// Renders the elements comma-separated inside brackets, e.g. "[a, b]"; an empty list gives
        /// "[]".
        /// </summary>
        public override string ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("[");
            int count = this.size();
            for (int i = 0; i < count; i++)
            {
                sb.append(this.get(i));
                // Skips the separator after the last element.
                if (i < this.size() - 1) sb.append(", ");
            }

            sb.append("]");
            var result = sb.ToString();
            return result;
        }

        public override int GetHashCode()
        {
            var result = this.arr.GetHashCode();
            return result;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // JDBCParams
}
