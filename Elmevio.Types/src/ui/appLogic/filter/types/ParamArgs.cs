using System;
using java.lang;


namespace elmevio.ui.appLogic.filter.types
{
    /// <summary>
    /// List of string arguments. Every change returns a new ParamArgs wrapping the array that the
    /// operation returns.
    /// </summary>
    public class ParamArgs : schema.runtime.datatypes.ImmObject
    {
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        public ParamArgs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
            {
            }

        public static readonly ParamArgs EMPTY = new ParamArgs ();

        private ParamArgs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <returns>
        /// <code>true</code> if this object is equal to the given object
        /// </returns>
        /// <param name="obj">an object to be tested for being equal to this object</param>
        /// <remarks>
        /// <p>
        /// A immutable class is equal to the given object if the
        /// given object holds the same properties.
        /// </p>
        /// <p>
        /// This method will return false if the given object is
        /// <code>null</code> or the given object is not <i>compatible</i>
        /// with this one.
        /// </p>
        /// </remarks>
        public virtual bool eq(ParamArgs obj)
        {
            if (obj == null)
            {
                return false;
            }
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is ParamArgs && eq((ParamArgs)obj) ? true : false);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// add, put and insert refuse null, so elements added through them are always non-null
        /// strings. remove and move take no element.
        /// </summary>
        public virtual ParamArgs add(string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ParamArgs(arr.add(elem));
        }

        public virtual ParamArgs put(int i, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ParamArgs(arr.put(i, elem));
        }

        public virtual ParamArgs insert(int pos, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ParamArgs(arr.insert(pos, elem));
        }

        public virtual ParamArgs remove(int index)
        {
            return new ParamArgs ( arr.remove(index));
        }

        public virtual ParamArgs move(int oldpos, int newpos)
        {
            return new ParamArgs(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order, one add per element. With an empty obj the same
        /// instance is returned. A null obj throws NullReferenceException at obj.size().
        /// </summary>
        public virtual ParamArgs concat(ParamArgs obj)
        {
            ParamArgs result = this;
            for (int i = 0, count = obj.size(); i < count; ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual string get(int ix)
        {
            string elem = (string)arr.get(ix);
            return elem;
        }

        public virtual int find(string elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Elements are joined with ", " inside brackets. A list of x and y prints "[x, y]"; an
        /// empty list prints "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int ix = 0; ix < size(); ++ix)
            {
                sb.append(this.get(ix));
                if (ix < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Taken from the array so it stays consistent with eq, which also delegates to the array.
        /// </summary>
        public override int GetHashCode()
        {
            int hs = arr.GetHashCode();
            return hs;
        }
    }
}
