/*
 * CGroupByItems is an immutable list of CGroupByItem values backed by an ObjectArray. Each edit
 * (add, put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a
 * new instance, so the receiver keeps its contents. Reads go straight to the backing array.
 * Equality and hashing are delegated to it as well.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CGroupByItems : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list built over ObjectArray.ZERO.
        /// </summary>
        public static readonly CGroupByItems EMPTY = new CGroupByItems();


        readonly ObjectArray arr;

        CGroupByItems(ObjectArray arr)
        {
            this.arr = arr;
        }

        public CGroupByItems() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Reads obj.arr directly, so the argument must not be null; Equals passes one only after
        /// its type test.
        /// </summary>
        public virtual Boolean eq(CGroupByItems obj)
        {
            Boolean res = arr.Equals(obj.arr);
            return res;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CGroupByItems) && (eq((CGroupByItems)obj))) ? true : false);
        }

        public virtual int size()
        {
            int res = arr.size();
            return res;
        }

        public virtual CGroupByItems add(CGroupByItem elem)
        {
            Err.ensure(elem != null);

            CGroupByItems res = new CGroupByItems(
                arr.add(elem));
            return res;
        }

        /// <summary>
        /// Null elements are rejected with Err.ensure; the index is not checked here and goes to
        /// ObjectArray.put as given.
        /// </summary>
        public virtual CGroupByItems put(int i, CGroupByItem elem)
        {
            Err.ensure(elem != null);

            CGroupByItems res = new CGroupByItems(
                arr.put(i, elem));
            return res;
        }

        public virtual CGroupByItems insert(int pos, CGroupByItem elem)
        {
            Err.ensure(elem != null);

            CGroupByItems res = new CGroupByItems(
                arr.insert(pos, elem));
            return res;
        }

        public virtual CGroupByItems remove(int index)
        {
            CGroupByItems res = new CGroupByItems(
                arr.remove(index));
            return res;
        }

        public virtual CGroupByItems move(int oldpos, int newpos)
        {
            CGroupByItems res = new CGroupByItems(
                arr.move(oldpos, newpos));
            return res;
        }

        /// <summary>
        /// Appends obj's items in order through add, building one intermediate list per item; an
        /// empty obj returns this instance itself. For example, [a] concat [b, c] yields [a, b, c].
        /// </summary>
        public virtual CGroupByItems concat(CGroupByItems obj)
        {
            CGroupByItems res = this;
            for (int i0=0; i0<obj.size(); i0++)
            {
                res = res.add(obj.get(i0));
            }
            return res;
        }

        public virtual CGroupByItem get(int ix)
        {
            // Casts the untyped element from the backing array to CGroupByItem.
            CGroupByItem res = (CGroupByItem)arr.get(ix);
            return res;
        }

        public virtual int find(CGroupByItem elem)
        {
            int res = arr.find(elem);
            return res;
        }

        /// <summary>
        /// The separator goes only between items, so an empty list prints [] and two items print
        /// [a, b].
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i0=0; i0<this.size(); i0++)
            {
                sb.append(this.get(i0));
                if (i0 < this.size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Not cached here; each call asks the backing array.
        /// </summary>
        public override int GetHashCode()
        {
            int res = arr.GetHashCode();
            return res;
        }

        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } //class CGroupByItems

} //ns elmevio.odl_sql.engine.planner.types
