/*
 * Immutable value node holding three strings: an id, a title and an entity. create and each setter
 * require their string arguments to be non-null. Each setter returns a new node with one field
 * changed, equality compares the three strings in order, and the hash is computed once from them
 * and cached.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParamNd : ImmObject
    {
        private const int TYPE_HASH = -253203008;
        /// <summary>
        /// Lazily filled hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly string id;
        private readonly string title;
        private readonly string entity;

        private UFTParamNd(string id, string title, string entity)
        {
            hash = 0;
            this.id = id;
            this.title = title;
            this.entity = entity;
        }

        /// <summary>
        /// The only public way to build a node, because the constructor is private.
        /// </summary>
        public static UFTParamNd create(string id, string title, string entity)
        {
            schema.runtime.err.SchemaException.ensure(id != null);
            schema.runtime.err.SchemaException.ensure(title != null);
            schema.runtime.err.SchemaException.ensure(entity != null);
            return new UFTParamNd(id, title, entity);
        }

        public virtual string getId()
        {
            return id;
        }

        public virtual string getTitle()
        {
            return title;
        }

        public virtual string getEntity()
        {
            return entity;
        }

        /// <summary>
        /// Returns a copy with the id replaced; title and entity carry over and this instance is
        /// unchanged.
        /// </summary>
        public virtual UFTParamNd setId(string id)
        {
            schema.runtime.err.SchemaException.ensure(id != null);
            return new UFTParamNd(id, title, entity);
        }

        public virtual UFTParamNd setTitle(string title)
        {
            schema.runtime.err.SchemaException.ensure(title != null);
            return new UFTParamNd(id, title, entity);
        }

        public virtual UFTParamNd setEntity(string entity)
        {
            schema.runtime.err.SchemaException.ensure(entity != null);
            return new UFTParamNd(id, title, entity);
        }

        public override bool Equals(object obj)
        {
            return obj is UFTParamNd && eq((UFTParamNd) obj);
        }

        /// <summary>
        /// Compares id first, then title, then entity, and stops at the first difference; the same
        /// reference returns true without any string comparison.
        /// </summary>
        public virtual bool eq(UFTParamNd obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            return eqId(this, obj)
                && eqTitle(this, obj)
                && eqEntity(this, obj);
        }

        private static bool eqId(UFTParamNd o1, UFTParamNd o2)
        {
            string m1 = o1.getId();
            string m2 = o2.getId();
            // Uses ordinal, case-sensitive string.Equals; two nulls would count as equal.
            return m1 == null ? m2 == null : m2 != null && m1.Equals(m2);
        }

        private static bool eqTitle(UFTParamNd o1, UFTParamNd o2)
        {
            string m1 = o1.getTitle();
            string m2 = o2.getTitle();
            return m1 == null ? m2 == null : m2 != null && m1.Equals(m2);
        }

        private static bool eqEntity(UFTParamNd o1, UFTParamNd o2)
        {
            string m1 = o1.getEntity();
            string m2 = o2.getEntity();
            return m1 == null ? m2 == null : m2 != null && m1.Equals(m2);
        }

        /// <summary>
        /// Strings are appended raw, without quoting, e.g. {id=p1, title=Customer,
        /// entity=Customer}.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("{");
            b.Append("id=");
            b.Append(getId());
            b.Append(", ");
            b.Append("title=");
            b.Append(getTitle());
            b.Append(", ");
            b.Append("entity=");
            b.Append(getEntity());
            b.Append("}");
            return b.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int x = TYPE_HASH;
                // Each string's hash is offset by its own constant before the XOR, so the same
                // value in id and title does not cancel out.
                x ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
                x ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
                x ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
                // A result of 0 is replaced by TYPE_HASH, so the 0 sentinel never becomes the
                // cached value.
                hash = x == 0 ? TYPE_HASH : x;
            }
            return hash;
        }
    }
}
