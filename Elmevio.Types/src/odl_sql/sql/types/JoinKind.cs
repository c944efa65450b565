/*
 * Enumerates the four SQL join kinds (inner, left outer, right outer, full outer) as an immutable
 * type with one shared instance per kind. The create methods hand out those instances rather than
 * allocating new ones. The is-tests, ToString and eq all work from the integer variant, numbered 0
 * to 3 in that order.
 */
#pragma warning disable 109

using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinKind : ImmObject
    {
        private const int TYPE_HASH = -1337373698;
        /// <summary>
        /// One instance per kind, built during type initialisation; the constructor is private, so
        /// clones are the only other way to get a JoinKind.
        /// </summary>
        private static readonly JoinKind CONST_INNERJOIN = new JoinKind(0);
        private static readonly JoinKind CONST_LEFTOUTER = new JoinKind(1);
        private static readonly JoinKind CONST_RIGHTOUTER = new JoinKind(2);
        private static readonly JoinKind CONST_FULLOUTER = new JoinKind(3);
        private readonly int variant;

        private JoinKind(int variant)
        {
            this.variant = variant;
        }

        public static JoinKind createInnerJoin()
        {
            var result = CONST_INNERJOIN;
            return result;
        }

        public static JoinKind createLeftOuter()
        {
            var result = CONST_LEFTOUTER;
            return result;
        }

        public static JoinKind createRightOuter()
        {
            var result = CONST_RIGHTOUTER;
            return result;
        }

        public static JoinKind createFullOuter()
        {
            var result = CONST_FULLOUTER;
            return result;
        }

        /// <summary>
        /// Accepts each of the four known variants and throws the Err.errM error for any other
        /// value.
        /// </summary>
        public virtual void match()
        {
            if (isInnerJoin()) {}
            else if (isLeftOuter()) {}
            else if (isRightOuter()) {}
            else if (isFullOuter()) {}
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual bool isInnerJoin()
        {
            // True only for variant 0.
            bool result = (variant != 0) == false;
            return result;
        }

        public virtual bool isLeftOuter()
        {
            bool result = (variant == 1) == true;
            return result;
        }

        public virtual bool isRightOuter()
        {
            bool result = (variant == 2) == true;
            return result;
        }

        public virtual bool isFullOuter()
        {
            bool result = (variant == 3) == true;
            return result;
        }

        /// <summary>
        /// Returns the kind's name, such as "leftOuter" for variant 1.
        /// </summary>
        public override string ToString()
        {
            string result;
            if (isInnerJoin())
            {
                result = "innerJoin";
            }
            else if (isLeftOuter())
            {
                result = "leftOuter";
            }
            else if (isRightOuter())
            {
                result = "rightOuter";
            }
            else if (isFullOuter())
            {
                result = "fullOuter";
            }
            else
            {
                throw SchemaException.err();
            }

            return result;
        }

        /// <summary>
        /// Compares only the variant, so a clone equals the shared instance it was copied from;
        /// null gives false.
        /// </summary>
        public virtual bool eq(JoinKind obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                result = (variant == obj.variant) == true;
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JoinKind && this.eq((JoinKind)obj)) == true;
            return result;
        }

        /// <summary>
        /// Computed on every call rather than cached. Because + binds tighter than ^, this is
        /// (variant*(variant-79)+1601) XOR TYPE_HASH. Before the XOR, inner join gives 1601, left
        /// outer 1523, right outer 2*(-77)+1601 = 1447, and full outer 3*(-76)+1601 = 1373.
        /// </summary>
        public override int GetHashCode()
        {
            var h = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return h;
        }

        /// <summary>
        /// Gives a separate object with the same variant, which eq and Equals still treat as equal
        /// to the shared instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // JoinKind
}
