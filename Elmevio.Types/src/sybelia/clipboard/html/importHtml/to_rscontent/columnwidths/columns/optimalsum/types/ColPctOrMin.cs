/*
 * A value that is exactly one of three variants: computed carrying a ColPct, minimum carrying a
 * ColWidth, or none carrying nothing. The variant field holds the tag, and value holds the payload
 * as a plain object. The as methods check the tag before they cast. Every none is the single
 * CONST_NONE instance, because only that field calls the one-argument constructor. Equality and
 * hashing combine the tag with the payload, and the hash is cached lazily.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum.types
{


    public class ColPctOrMin : ImmObject
    {
        public static ColPctOrMin createComputed(ColPct value)
        {
            // The two-argument constructor rejects a null payload, so createComputed(null) throws.
            ColPctOrMin r = new ColPctOrMin(CONST_COMPUTED, value);
            return r;
        }

        public static ColPctOrMin createMinimum(ColWidth value)
        {
            ColPctOrMin r = new ColPctOrMin(CONST_MINIMUM, value);
            return r;
        }

        public static ColPctOrMin createNone()
        {
            ColPctOrMin r = CONST_NONE;
            return r;
        }

        /// <summary>
        /// This is the only constructor that leaves value null, and only CONST_NONE uses it.
        /// </summary>
        private ColPctOrMin(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ColPctOrMin(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        // --- variant accessors

        public virtual bool isComputed()
        {
            bool r = variant == CONST_COMPUTED;
            return r;
        }

        public virtual ColPct asComputed()
        {
            // Throws unless the tag is computed, so callers test isComputed before unpacking.
            SchemaException.ensure(isComputed());
            ColPct r = (ColPct) value;
            return r;
        }

        public virtual bool isMinimum()
        {
            bool r = variant == CONST_MINIMUM;
            return r;
        }

        public virtual ColWidth asMinimum()
        {
            SchemaException.ensure(isMinimum());
            ColWidth r = (ColWidth) value;
            return r;
        }

        public virtual bool isNone()
        {
            bool r = variant == CONST_NONE_VARIANT;
            return r;
        }

        // --- pattern matching ---

        public virtual void match()
        {
            // The branches are empty. The method throws only for a tag outside 0–2, and the
            // factories never produce one.
            if (isComputed())
                ;
            else if (isMinimum())
                ;
            else if (isNone())
                ;
            else
                throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            // The as calls are made for their tag check and cast, so a payload of the wrong type
            // fails here.
            if (isComputed())
                asComputed();
            else if (isMinimum())
                asMinimum();
            else if (isNone())
                ;
            else
                throw Err.errM(this);
        }

        // --- toString ---

        public override string ToString()
        {
            string r;
            // For example, a minimum holding width w prints as "minimum(" followed by w's text and
            // ")", and none prints as "none".
            if (isComputed())
                r = "computed" + "(" + asComputed() + ")";
            else if (isMinimum())
                r = "minimum" + "(" + asMinimum() + ")";
            else if (isNone())
                r = "none";
            else
                throw SchemaException.err();
            return r;
        }

        // --- equals ---

        public virtual bool eq(ColPctOrMin obj)
        {
            bool r;
            if (obj == null)
                r = false;
            else if ((object) this == (object) obj)
                r = true;
            else
                r = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
            return r;
        }

        public override bool Equals(object obj)
        {
            bool result = obj is ColPctOrMin && eq((ColPctOrMin) obj);
            return result;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed differs for each tag: 0 gives 1601, 1 gives 1523 (1·−78+1601) and 2
                // gives 1447.
                int h = variant*(variant - 79) + 1601;
                if (value != null)
                {
                    object o = value;
                    h = h ^ (!(o is string) ? o.GetHashCode() : StringImpl.hashCode((string) o));
                }
                else
                    h ^= TYPE_HASH;
                // Zero marks the hash as not yet computed, so a zero result is stored as
                // TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the shallow copy. The copy shares the payload and the
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int CONST_COMPUTED = 0;
        private const int CONST_MINIMUM = 1;
        private const int CONST_NONE_VARIANT = 2;
        private const int TYPE_HASH = 645464718;
        private int hash;
        private readonly int variant;
        private readonly object value;

        private static readonly ColPctOrMin CONST_NONE = new ColPctOrMin(CONST_NONE_VARIANT);
    }
}
