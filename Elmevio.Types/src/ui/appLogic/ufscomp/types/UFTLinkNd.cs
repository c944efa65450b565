/*
 * Immutable value node describing one link: a RelRef and a Relationship, which create requires to
 * be non-null, plus forward and iterate flags and an optional name. Instances are built only
 * through create, and each set method returns a new node with one field replaced, so a node that
 * is held never changes. Equality compares all five fields and delegates to eq on the RelRef and
 * the Relationship. The hash is computed lazily from the same five fields and cached in the only
 * mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
namespace elmevio.ui.appLogic.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTLinkNd : ImmObject
    {
        private const int TYPE_HASH = -2055069421;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly RelRef relRef;
        private readonly Relationship rel;
        private readonly bool forward;
        private readonly bool iterate;
        private readonly string ufnName;

        /// <summary>
        /// Performs no checks of its own; within the class, create and the setters check their
        /// arguments before calling it.
        /// </summary>
        private UFTLinkNd(RelRef relRef, Relationship rel, bool forward, bool iterate, string ufnName)
        {
            hash = 0;
            this.relRef = relRef;
            this.rel = rel;
            this.forward = forward;
            this.iterate = iterate;
            this.ufnName = ufnName;
        }

        /// <summary>
        /// The name may be null; it is read back through tryGetUfnName, which may therefore return
        /// null.
        /// </summary>
        public static UFTLinkNd create(RelRef relRef, Relationship rel, bool forward, bool iterate, string ufnNameOrNull)
        {
            schema.runtime.err.SchemaException.ensure(relRef != null);
            schema.runtime.err.SchemaException.ensure(rel != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnNameOrNull);
        }

        public virtual RelRef getRelRef()
        {
            return relRef;
        }

        public virtual Relationship getRel()
        {
            return rel;
        }

        public virtual bool getForward()
        {
            return forward;
        }

        public virtual bool getIterate()
        {
            return iterate;
        }

        public virtual string tryGetUfnName()
        {
            return ufnName;
        }

        /// <summary>
        /// Like the other setters, this copies every other field unchanged into a new node and
        /// leaves this instance as it is.
        /// </summary>
        public virtual UFTLinkNd setRelRef(RelRef relRef)
        {
            schema.runtime.err.SchemaException.ensure(relRef != null);
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnName);
        }

        public virtual UFTLinkNd setRel(Relationship rel)
        {
            schema.runtime.err.SchemaException.ensure(rel != null);
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnName);
        }

        public virtual UFTLinkNd setForward(bool forward)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnName);
        }

        public virtual UFTLinkNd setIterate(bool iterate)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnName);
        }

        /// <summary>
        /// Unlike setRelRef and setRel, this accepts null, so it can also clear the name.
        /// </summary>
        public virtual UFTLinkNd setUfnName(string ufnNameOrNull)
        {
            return new UFTLinkNd(relRef, rel, forward, iterate, ufnNameOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is UFTLinkNd && eq((UFTLinkNd) obj);
        }

        /// <summary>
        /// The same reference returns true without comparing fields; otherwise all five helpers
        /// must agree, evaluated left to right and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(UFTLinkNd obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            return eqRelRef(this, obj)
                && eqRel(this, obj)
                && eqForward(this, obj)
                && eqIterate(this, obj)
                && eqUfnName(this, obj);
        }

        private static bool eqRelRef(UFTLinkNd o1, UFTLinkNd o2)
        {
            elmevio.odl.intf.types.erschema.RelRef m1 = o1.getRelRef();
            elmevio.odl.intf.types.erschema.RelRef m2 = o2.getRelRef();
            // Two nulls count as equal and a single null as unequal; otherwise RelRef.eq decides.
            return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
        }

        private static bool eqRel(UFTLinkNd o1, UFTLinkNd o2)
        {
            elmevio.odl.intf.types.erschema.Relationship m1 = o1.getRel();
            elmevio.odl.intf.types.erschema.Relationship m2 = o2.getRel();
            return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
        }

        private static bool eqForward(UFTLinkNd o1, UFTLinkNd o2)
        {
            bool m1 = o1.getForward();
            bool m2 = o2.getForward();
            return m1 == m2;
        }

        private static bool eqIterate(UFTLinkNd o1, UFTLinkNd o2)
        {
            bool m1 = o1.getIterate();
            bool m2 = o2.getIterate();
            return m1 == m2;
        }

        private static bool eqUfnName(UFTLinkNd o1, UFTLinkNd o2)
        {
            string m1 = o1.tryGetUfnName();
            string m2 = o2.tryGetUfnName();
            // The string comparison is ordinal and case-sensitive, so names "A" and "a" make two
            // nodes unequal.
            return m1 == null ? m2 == null : m2 != null && m1.Equals(m2);
        }

        public override string ToString()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("{");
            b.Append("relRef=");
            b.Append((object) getRelRef());
            b.Append(", ");
            b.Append("rel=");
            b.Append((object) getRel());
            b.Append(", ");
            b.Append("forward=");
            b.Append(getForward() ? "true" : "false");
            b.Append(", ");
            b.Append("iterate=");
            b.Append(getIterate() ? "true" : "false");
            b.Append(", ");
            b.Append("ufnName=");
            // A missing name prints as the text null, e.g. {relRef=..., rel=..., forward=true,
            // iterate=false, ufnName=null}.
            b.Append(tryGetUfnName() ?? "null");
            b.Append("}");
            return b.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is built once per instance; all the fields it reads are readonly, so the
            // cached value stays valid.
            if (hash == 0)
            {
                int x = TYPE_HASH;
                x ^= relRef.GetHashCode() + 2035834506;
                x ^= rel.GetHashCode() + 1227387209;
                x ^= forward ? 1214149493 : -1214149494;
                x ^= iterate ? -287315670 : 287315669;
                // A null name contributes only the constant, which keeps the XOR chain defined
                // without calling into a null reference.
                x ^= ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
                // If the XOR chain comes out as 0, TYPE_HASH is stored instead, so the 0 sentinel
                // is never cached and the computation is not repeated on every call.
                hash = x == 0 ? TYPE_HASH : x;
            }
            return hash;
        }
    }
}
