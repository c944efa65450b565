/*
 * Immutable ordered list of UFTLinkNd nodes backed by an ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new list that wraps the array returned by those calls,
 * and EMPTY is a shared starting point for building lists.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTLinkNds : ImmObject
    {
        public static readonly UFTLinkNds EMPTY = new UFTLinkNds();
        /// <summary>
        /// Holds the nodes as plain objects; get casts them back to UFTLinkNd.
        /// </summary>
        private readonly ObjectArray arr;

        private UFTLinkNds(ObjectArray arr)
        {
            this.arr = arr;
        }

        public UFTLinkNds() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(UFTLinkNds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is UFTLinkNds && eq((UFTLinkNds) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are refused here, in put and in insert, so none of the adding methods
        /// stores a null entry.
        /// </summary>
        public virtual UFTLinkNds add(UFTLinkNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTLinkNds(arr.add((object) elem));
        }

        public virtual UFTLinkNds put(int i, UFTLinkNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTLinkNds(arr.put(i, (object) elem));
        }

        public virtual UFTLinkNds insert(int pos, UFTLinkNd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFTLinkNds(arr.insert(pos, (object) elem));
        }

        public virtual UFTLinkNds remove(int index)
        {
            return new UFTLinkNds(arr.remove(index));
        }

        public virtual UFTLinkNds move(int oldpos, int newpos)
        {
            return new UFTLinkNds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each one is checked again and one
        /// intermediate list is created per element; e.g. [a, b].concat([c, d]) yields [a, b, c, d]
        /// after two adds, and concatenating an empty list returns this instance itself.
        /// </summary>
        public virtual UFTLinkNds concat(UFTLinkNds obj)
        {
            UFTLinkNds r = this;
            for (int i = 0; i < obj.size(); i++)
                r = r.add(obj.get(i));
            return r;
        }

        public virtual UFTLinkNd get(int ix)
        {
            UFTLinkNd r = (UFTLinkNd) arr.get(ix);
            return r;
        }

        public virtual int find(UFTLinkNd elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("[");
            // The separator is written only between elements, so an empty list prints [] and a
            // single node prints with no trailing comma.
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
            // Hash and equality both defer to the backing array, so two lists match when their
            // arrays do.
            return arr.GetHashCode();
        }
    }
}
