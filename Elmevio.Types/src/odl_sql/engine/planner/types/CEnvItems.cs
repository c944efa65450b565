/*
 * Wraps an ObjectArray of CEnvItem values as an immutable list with the same operations as
 * CEnvGBItems. Each edit hands the array returned by ObjectArray to a new CEnvItems. add, put and
 * insert reject null, and equality and hashing defer to the array.
 */
namespace elmevio.odl_sql.engine.planner.types
{

    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    using System.Text;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    public class CEnvItems : ImmObject
    {
        public static readonly CEnvItems EMPTY = new CEnvItems();
        private ObjectArray arr;

        private CEnvItems(ObjectArray arr)
        {
            this.arr = arr;
        }

        public CEnvItems() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the wrapped arrays with Equals, which matches GetHashCode returning the array's
        /// hash.
        /// </summary>
        public virtual bool eq(CEnvItems obj)
        {
            bool ret = (arr.Equals(obj.arr));
            return ret;
        }

        public override bool Equals(object obj)
        {
            bool ret = (obj is CEnvItems && eq((CEnvItems) obj));
            return ret;
        }

        public virtual int size()
        {
            int ret = arr.size();
            return ret;
        }

        public virtual CEnvItems add(CEnvItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvItems ret = new CEnvItems(arr.add(elem));
            return ret;
        }

        public virtual CEnvItems put(int i, CEnvItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvItems ret = new CEnvItems(arr.put(i, elem));
            return ret;
        }

        public virtual CEnvItems insert(int pos, CEnvItem elem)
        {
            SchemaException.ensure(elem != null);
            CEnvItems ret = new CEnvItems(arr.insert(pos, elem));
            return ret;
        }

        public virtual CEnvItems remove(int index)
        {
            CEnvItems ret = new CEnvItems(arr.remove(index));
            return ret;
        }

        public virtual CEnvItems move(int oldpos, int newpos)
        {
            CEnvItems ret = new CEnvItems(arr.move(oldpos, newpos));
            return ret;
        }

        /// <summary>
        /// Starts from the receiver and adds obj's items in order, so [x] concat [y] gives [x, y].
        /// An empty obj returns the receiver unchanged.
        /// </summary>
        public virtual CEnvItems concat(CEnvItems obj)
        {
            CEnvItems ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only CEnvItem values.
        /// </summary>
        public virtual CEnvItem get(int ix)
        {
            CEnvItem ret = (CEnvItem) arr.get(ix);
            return ret;
        }

        public virtual int find(CEnvItem elem)
        {
            int ret = arr.find(elem);
            return ret;
        }

        /// <summary>
        /// Writes [a, b] with separators only between items, so an empty list prints [].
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
