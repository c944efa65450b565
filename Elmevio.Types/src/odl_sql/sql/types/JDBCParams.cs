#pragma warning disable 109

using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// Ordered list of non-null string parameters. Every change returns a new JDBCParams rather
    /// than altering this one's field.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JDBCParams : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance. The public constructor builds the same empty content.
        /// </summary>
        public static readonly JDBCParams EMPTY = new JDBCParams();

        private readonly ObjectArray arr;

        private JDBCParams(ObjectArray arr)
        {
            this.arr = arr;
        }

        public JDBCParams() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(JDBCParams obj)
        {
            // Equality and GetHashCode both come from the backing array, so they stay consistent
            // with each other.
            bool _res = this.arr.Equals(obj.arr);
            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JDBCParams && this.eq((JDBCParams)obj)) == true;
            return _res;
        }

        public virtual int size()
        {
            var _res = this.arr.size();
            return _res;
        }

        public virtual JDBCParams add(string elem)
        {
            // Null entries are refused here and in put and insert, which is what lets get cast
            // each element to string.
            SchemaException.ensure(elem != null);
            var _res = new JDBCParams(this.arr.add((object)elem));
            return _res;
        }

        public virtual JDBCParams put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            var _res = new JDBCParams(this.arr.put(i, (object)elem));
            return _res;
        }

        public virtual JDBCParams insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            var _res = new JDBCParams(this.arr.insert(pos, (object)elem));
            return _res;
        }

        public virtual JDBCParams remove(int index)
        {
            var _res = new JDBCParams(this.arr.remove(index));
            return _res;
        }

        public virtual JDBCParams move(int oldpos, int newpos)
        {
            var _res = new JDBCParams(this.arr.move(oldpos, newpos));
            return _res;
        }

        /// <summary>
        /// Appends obj's entries in order after this one's. With an empty obj the loop never runs
        /// and this same instance comes back.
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

        public virtual string get(int ix)
        {
            var _res = (string)this.arr.get(ix);
            return _res;
        }

        public virtual int find(string elem)
        {
            var _res = this.arr.find((object)elem);
            return _res;
        }

        /// <summary>
        /// Entries are written without quotes or escaping, so "[a, b]" is for reading only. A value
        /// containing ", " can't be told apart from two values.
        /// </summary>
        public override string ToString()
        {
            var _buffer = new java.lang.StringBuffer();
            _buffer.append("[");
            int _0 = this.size();
            for (int i = 0; i < _0; i++)
            {
                _buffer.append(this.get(i));
                if (i < this.size() - 1) _buffer.append(", ");
            }

            _buffer.append("]");
            var _res = _buffer.ToString();
            return _res;
        }

        public override int GetHashCode()
        {
            // Not cached; it is computed from the array on every call.
            var _res = this.arr.GetHashCode();
            return _res;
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
