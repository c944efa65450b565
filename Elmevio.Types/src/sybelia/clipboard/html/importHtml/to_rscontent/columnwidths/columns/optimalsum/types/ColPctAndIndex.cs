/*
 * Pairs a ColPct with an integer index as an immutable value. The only ways to build one are
 * create and the two setters, which return new instances, and all of them require a non-null
 * ColPct. Equality compares the pct through ColPct.eq and the index by value. The hash code is
 * computed on first request and cached in the one mutable field.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum.types
{
    public class ColPctAndIndex : ImmObject
    {
        public static ColPctAndIndex create(ColPct pct, int index)
        {
            SchemaException.ensure(pct != null);
            // This check always passes, so any int is accepted as the index, including negative
            // ones.
            SchemaException.ensure(true);
            ColPctAndIndex r = new ColPctAndIndex(pct, index);
            return r;
        }

        private ColPctAndIndex(ColPct pct, int index)
        {
            hash = 0;
            this.pct = pct;
            this.index = index;
        }

        // --- getters ---

        public virtual ColPct getPct()
        {
            ColPct r = pct;
            return r;
        }

        public virtual int getIndex()
        {
            int r = index;
            return r;
        }

        // --- setters ---

        public virtual ColPctAndIndex setPct(ColPct pct)
        {
            SchemaException.ensure(pct != null);
            ColPctAndIndex r = new ColPctAndIndex(pct, index);
            return r;
        }

        public virtual ColPctAndIndex setIndex(int index)
        {
            SchemaException.ensure(true);
            ColPctAndIndex r = new ColPctAndIndex(pct, index);
            return r;
        }

        // --- equals ---

        public override bool Equals(object obj)
        {
            bool r = obj is ColPctAndIndex && eq((ColPctAndIndex) obj);
            return r;
        }

        /// <summary>
        /// Returns false for null. It returns true at once for the same reference, and otherwise
        /// requires both the pct and the index to match.
        /// </summary>
        public virtual bool eq(ColPctAndIndex obj)
        {
            bool r;
            if (obj == null)
                r = false;
            else if ((object) this == (object) obj)
                r = true;
            else
                r = eqPct(this, obj) && eqIndex(this, obj);
            return r;
        }

        /// <summary>
        /// Two null pcts count as equal and a single null counts as unequal. Otherwise the
        /// comparison is left to ColPct.eq.
        /// </summary>
        private static bool eqPct(ColPctAndIndex o1, ColPctAndIndex o2)
        {
            ColPct t1 = o1.getPct();
            ColPct t2 = o2.getPct();
            bool r;
            if (t1 == null)
                r = t2 == null;
            else
                r = t2 != null && t1.eq(t2);
            return r;
        }

        private static bool eqIndex(ColPctAndIndex o1, ColPctAndIndex o2)
        {
            int t3 = o1.getIndex();
            int t4 = o2.getIndex();
            bool r = t3 == t4;
            return r;
        }

        /// <summary>
        /// Produces text such as "{pct=..., index=3}", where the pct part comes from ColPct's own
        /// string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer t5 = new StringBuffer();
            t5.append("{");
            t5.append("pct");
            t5.append("=");
            t5.append(getPct());
            t5.append(", ");
            t5.append("index");
            t5.append("=");
            t5.append(getIndex());
            t5.append("}");
            string r = t5.ToString();
            return r;
        }

        public override int GetHashCode()
        {
            // A stored value of 0 means the hash is not computed yet. When the mixed result comes
            // out as exactly 0, TYPE_HASH is stored in its place, so the value stays nonzero and
            // is not recomputed on every call.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= pct.GetHashCode() + 1227385233;
                // The index is folded in directly with an offset, so two pairs that differ only in
                // index usually hash apart.
                h ^= index + (-1604946558);
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Hides object.MemberwiseClone. The copy is shallow, so it carries the cached hash and
        /// shares the same ColPct instance.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = (-1079708740);
        private int hash;
        private readonly ColPct pct;
        private readonly int index;
    }

}
