/*
 * Immutable ordered list of UFTParamNd nodes over an ObjectArray, built the same way as
 * UFTLinkNds. Each edit returns a new list and leaves the receiver unchanged, and EMPTY is a
 * shared empty instance.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParamNds : ImmObject
    {
        public static readonly UFTParamNds EMPTY = new UFTParamNds();
        private readonly ObjectArray arr;

        private UFTParamNds(ObjectArray arr)
        {
            this.arr = arr;
        }

        public UFTParamNds() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates entirely to the backing array's Equals.
        /// </summary>
        public virtual bool eq(UFTParamNds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is UFTParamNds && eq((UFTParamNds) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Refuses null, as put and insert do, so none of the adding methods stores a null entry.
        /// </summary>
        public virtual UFTParamNds add(UFTParamNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTParamNds(arr.add((object) elem));
        }

        public virtual UFTParamNds put(int i, UFTParamNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTParamNds(arr.put(i, (object) elem));
        }

        public virtual UFTParamNds insert(int pos, UFTParamNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTParamNds(arr.insert(pos, (object) elem));
        }

        public virtual UFTParamNds remove(int index)
        {
            return new UFTParamNds(arr.remove(index));
        }

        public virtual UFTParamNds move(int oldpos, int newpos)
        {
            return new UFTParamNds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Each element of obj goes through add in turn, so [p].concat([q, r]) builds two
        /// intermediate lists and returns [p, q, r]; an empty obj returns this unchanged.
        /// </summary>
        public virtual UFTParamNds concat(UFTParamNds obj)
        {
            UFTParamNds r = this;
            for (int i = 0; i < obj.size(); i++)
                r = r.add(obj.get(i));
            return r;
        }

        /// <summary>
        /// Casts the stored object back to UFTParamNd; index bounds are left to the backing array.
        /// </summary>
        public virtual UFTParamNd get(int ix)
        {
            UFTParamNd r = (UFTParamNd) arr.get(ix);
            return r;
        }

        public virtual int find(UFTParamNd elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            // Each element prints through its own ToString, separated by a comma and a space, so
            // two nodes give [{id=...}, {id=...}] and an empty list gives [].
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("[");
            for (int i = 0; i < size(); ++i)
            {
                b.Append((object) get(i));
                if (i < size() - 1)
                    b.Append(", ");
            }
            b.Append("]");
            return b.ToString();
        }

        public override int GetHashCode()
        {
            // Not cached here, unlike the node types; each call asks the array.
            return arr.GetHashCode();
        }
    }
}
