#pragma warning disable 109

using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// The four SQL join types, where variant 0 is inner, 1 left outer, 2 right outer and 3 full
    /// outer.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinKind : ImmObject
    {
        private const int TYPE_HASH = -1337373698;
        /// <summary>
        /// The factories hand out these shared instances, so the constructor runs only here. A
        /// MemberwiseClone copy is the only way to get another instance, which is why eq compares
        /// variants rather than references.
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
            var _res = CONST_INNERJOIN;
            return _res;
        }

        public static JoinKind createLeftOuter()
        {
            var _res = CONST_LEFTOUTER;
            return _res;
        }

        public static JoinKind createRightOuter()
        {
            var _res = CONST_RIGHTOUTER;
            return _res;
        }

        public static JoinKind createFullOuter()
        {
            var _res = CONST_FULLOUTER;
            return _res;
        }

        /// <summary>
        /// Validates that the variant is one of the four. The throw is reached only for a variant
        /// outside 0..3.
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
            bool _res = (variant != 0) == false;
            return _res;
        }

        public virtual bool isLeftOuter()
        {
            bool _res = (variant == 1) == true;
            return _res;
        }

        public virtual bool isRightOuter()
        {
            bool _res = (variant == 2) == true;
            return _res;
        }

        public virtual bool isFullOuter()
        {
            bool _res = (variant == 3) == true;
            return _res;
        }

        public override string ToString()
        {
            string _res;
            if (isInnerJoin())
            {
                _res = "innerJoin";
            }
            else if (isLeftOuter())
            {
                _res = "leftOuter";
            }
            else if (isRightOuter())
            {
                _res = "rightOuter";
            }
            else if (isFullOuter())
            {
                _res = "fullOuter";
            }
            else
            {
                throw SchemaException.err();
            }

            return _res;
        }

        public virtual bool eq(JoinKind obj)
        {
            bool _res;
            if (obj == null)
            {
                _res = false;
            }
            else
            {
                // There is no reference shortcut, so two instances with the same variant are
                // equal, including a clone and its source.
                _res = (variant == obj.variant) == true;
            }

            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JoinKind && this.eq((JoinKind)obj)) == true;
            return _res;
        }

        public override int GetHashCode()
        {
            // + binds tighter than ^, so this computes (v * (v - 79) + 1601) ^ TYPE_HASH. The
            // seeds are inner 1601, left 1523, right 1447 and full 1373. It is not cached.
            var _res = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return _res;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var _res = base.MemberwiseClone();
            return _res;
        }
    } // JoinKind
}
