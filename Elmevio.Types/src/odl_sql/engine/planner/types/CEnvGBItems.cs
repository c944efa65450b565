/*
 * Wraps an ObjectArray of CEnvGBItem values as an immutable list. Each edit (add, put, insert,
 * remove, move) passes the array returned by the matching ObjectArray call into a new CEnvGBItems
 * and returns that. add, put and insert reject null items. Equality and hashing are both delegated
 * to the underlying array.
 */
namespace elmevio.odl_sql.engine.planner.types
{

    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    using System.Text;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    public class CEnvGBItems : ImmObject
    {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO, the same starting array the public
        /// constructor uses.
        /// </summary>
        public static readonly CEnvGBItems EMPTY = new CEnvGBItems();
        private ObjectArray arr;

        private CEnvGBItems(ObjectArray arr)
        {
            this.arr = arr;
        }

        public CEnvGBItems() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(CEnvGBItems obj)
        {
            bool ret = (arr.Equals(obj.arr));
            return ret;
        }

        public override bool Equals(object obj)
        {
            bool ret = (obj is CEnvGBItems && eq((CEnvGBItems) obj));
            return ret;
        }

        public virtual int size()
        {
            int ret = arr.size();
            return ret;
        }

        public virtual CEnvGBItems add(CEnvGBItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvGBItems ret = new CEnvGBItems(arr.@add(elem));
            return ret;
        }

        public virtual CEnvGBItems put(int i, CEnvGBItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvGBItems ret = new CEnvGBItems(arr.put(i, elem));
            return ret;
        }

        public virtual CEnvGBItems insert(int pos, CEnvGBItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvGBItems ret = new CEnvGBItems(arr.insert(pos, elem));
            return ret;
        }

        public virtual CEnvGBItems remove(int index)
        {
            CEnvGBItems ret = new CEnvGBItems(arr.remove(index));
            return ret;
        }

        public virtual CEnvGBItems move(int oldpos, int newpos)
        {
            CEnvGBItems ret = new CEnvGBItems(arr.move(oldpos, newpos));
            return ret;
        }

        /// <summary>
        /// Appends obj's items one at a time, each step yielding a new list. For [a] concat [b, c]
        /// the steps give [a, b], then [a, b, c]. When obj is empty, the receiver itself is
        /// returned.
        /// </summary>
        public virtual CEnvGBItems concat(CEnvGBItems obj)
        {
            CEnvGBItems ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        public virtual CEnvGBItem get(int ix)
        {
            // Casts the stored element back to CEnvGBItem. The add, put and insert methods store
            // only CEnvGBItem values.
            CEnvGBItem ret = (CEnvGBItem) arr.get(ix);
            return ret;
        }

        public virtual int find(CEnvGBItem elem)
        {
            int ret = arr.find(elem);
            return ret;
        }

        /// <summary>
        /// Renders the items as [x, y, z], writing the separator only between items, so an empty
        /// list gives [].
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");

            string ret = sb.ToString();

            return ret;
        }

        public override int GetHashCode()
        {
            int ret = arr.GetHashCode();
            return ret;
        }
    }
}
