/*
 * Represents where a page number goes, header or footer, as one of two shared instances told apart
 * by an int variant (0 for header, 1 for footer). Callers get them only through createHeader and
 * createFooter, and equality, hashing and the string form all reduce to the variant value.
 */
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.manip.intf.types
{
    public class PageNumberPlace : ImmObject
    {
        private static readonly PageNumberPlace CONST_HEADER = new PageNumberPlace(0);
        private static readonly PageNumberPlace CONST_FOOTER = new PageNumberPlace(1);

        public static PageNumberPlace createHeader()
        {
            return CONST_HEADER;
        }

        public static PageNumberPlace createFooter()
        {
            return CONST_FOOTER;
        }

        private PageNumberPlace( int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns normally for either known variant; the throw is reached only by a variant other
        /// than 0 or 1.
        /// </summary>
        public virtual void match()
        {
            if (isHeader())
                return;
            if (isFooter())
                return;

            throw Err.errM(this);
        }

        public virtual bool isHeader()
        {
            return variant == 0;
        }

        public virtual bool isFooter()
        {
            return variant == 1;
        }

        public override string ToString()
        {
            if (isHeader())
                return "header";
            if (isFooter())
                return "footer";

            throw SchemaException.err();
        }

        public virtual bool eq( PageNumberPlace obj)
        {
            if (obj == null)
                return false;

            return variant == obj.variant;
        }

        public override bool Equals( object obj)
        {
            return (obj is PageNumberPlace) && eq((PageNumberPlace)obj);
        }

        public override int GetHashCode()
        {
            // Since + binds tighter than ^, the header gives 0*(0-79)+1601 = 1601 and the footer
            // gives 1*(1-79)+1601 = 1523, each XORed with TYPE_HASH, so the two hashes differ.
            int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return result;
        }

        private readonly int variant;
        private const int TYPE_HASH = 938856719;
    }
}
