using java.lang;
using schema.runtime.err;
using ocean.common;


namespace elmevio.ui.appLogic.filter.types
{
    /// <summary>
    /// Closed set of ten numeric comparison kinds, told apart only by the private variant number 0
    /// to 9. Outside code obtains them through the create methods, since the constructor is
    /// private.
    /// </summary>
    public class NumberOpKind : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Decides which is* test is true. Renumbering changes GetHashCode results and the ToString
        /// mapping.
        /// </summary>
        private readonly int variant;

        private const int TYPE_HASH = 1100457438;

        private static readonly NumberOpKind CONST_POSITIVE = new NumberOpKind(0);
        private static readonly NumberOpKind CONST_NEGATIVE = new NumberOpKind(1);
        private static readonly NumberOpKind CONST_ZERO = new NumberOpKind(2);
        private static readonly NumberOpKind CONST_BETWEEN = new NumberOpKind(3);
        private static readonly NumberOpKind CONST_EQUAL = new NumberOpKind(4);
        private static readonly NumberOpKind CONST_GT = new NumberOpKind(5);
        private static readonly NumberOpKind CONST_LT = new NumberOpKind(6);
        private static readonly NumberOpKind CONST_GTEQUAL = new NumberOpKind(7);
        private static readonly NumberOpKind CONST_LTEQUAL = new NumberOpKind(8);
        private static readonly NumberOpKind CONST_NOTEQUAL = new NumberOpKind(9);

        /// <summary>
        /// The create methods hand out a static field instead of allocating. Compare kinds with eq,
        /// Equals or the is* methods, which test variant numbers, not references.
        /// </summary>
        public static NumberOpKind createPositive()
        {
            return CONST_POSITIVE;
        }

        public static NumberOpKind createNegative()
        {
            return CONST_NEGATIVE;
        }

        public static NumberOpKind createZero()
        {
            return CONST_ZERO;
        }

        public static NumberOpKind createBetween()
        {
            return CONST_BETWEEN;
        }

        public static NumberOpKind createEqual()
        {
            return CONST_EQUAL;
        }

        public static NumberOpKind createGt()
        {
            return CONST_GT;
        }

        public static NumberOpKind createLt()
        {
            return CONST_LT;
        }

        public static NumberOpKind createGtEqual()
        {
            return CONST_GTEQUAL;
        }

        public static NumberOpKind createLtEqual()
        {
            return CONST_LTEQUAL;
        }

        public static NumberOpKind createNotEqual()
        {
            return CONST_NOTEQUAL;
        }

        /// <summary>
        /// Every branch is empty. The only effect is that a variant outside 0 to 9 reaches the
        /// exception built by Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isPositive())
            {
            }
            else if (isNegative())
            {
            }
            else if (isZero())
            {
            }
            else if (isBetween())
            {
            }
            else if (isEqual())
            {
            }
            else if (isGt())
            {
            }
            else if (isLt())
            {
            }
            else if (isGtEqual())
            {
            }
            else if (isLtEqual())
            {
            }
            else if (isNotEqual())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        private NumberOpKind(int variant)
        {
            this.variant = variant;
        }

        /// <returns>
        ///  true if this is a value created with createPositive(), false otherwise.
        /// </returns>
        public virtual bool isPositive()
        {
            return (variant == 0 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createNegative(), false otherwise.
        /// </returns>
        public virtual bool isNegative()
        {
            return (variant == 1 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createZero(), false otherwise.
        /// </returns>
        public virtual bool isZero()
        {
            return (variant == 2 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createBetween(), false otherwise.
        /// </returns>
        public virtual bool isBetween()
        {
            return (variant == 3 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createEqual(), false otherwise.
        /// </returns>
        public virtual bool isEqual()
        {
            return (variant == 4 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createGt(), false otherwise.
        /// </returns>
        public virtual bool isGt()
        {
            return (variant == 5 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createLt(), false otherwise.
        /// </returns>
        public virtual bool isLt()
        {
            return (variant == 6 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createGtEqual(), false otherwise.
        /// </returns>
        public virtual bool isGtEqual()
        {
            return (variant == 7 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createLtEqual(), false otherwise.
        /// </returns>
        public virtual bool isLtEqual()
        {
            return (variant == 8 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createNotEqual(), false otherwise.
        /// </returns>
        public virtual bool isNotEqual()
        {
            return (variant == 9 ? true : false);
        }

        /// <summary>
        /// Each name is the create method's suffix with a lowercase first letter, e.g.
        /// createGtEqual prints "gtEqual". An unknown variant throws SchemaException.err() instead
        /// of printing.
        /// </summary>
        public override string ToString()
        {
            if (isPositive())
            {
                return "positive";
            }
            else if (isNegative())
            {
                return "negative";
            }
            else if (isZero())
            {
                return "zero";
            }
            else if (isBetween())
            {
                return "between";
            }
            else if (isEqual())
            {
                return "equal";
            }
            else if (isGt())
            {
                return "gt";
            }
            else if (isLt())
            {
                return "lt";
            }
            else if (isGtEqual())
            {
                return "gtEqual";
            }
            else if (isLtEqual())
            {
                return "ltEqual";
            }
            else if (isNotEqual())
            {
                return "notEqual";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        /// <returns>
        /// <code>true</code> if this object is equal to the given object
        /// </returns>
        /// <param name="obj">an object to be tested for being equal to this object</param>
        /// <remarks>
        /// <p>
        /// A immutable class is equal to the given object if the
        /// given object holds the same properties.
        /// </p>
        /// <p>
        /// This method will return false if the given object is
        /// <code>null</code> or the given object is not <i>compatible</i>
        /// with this one.
        /// </p>
        /// </remarks>
        public virtual bool eq(elmevio.ui.appLogic.filter.types.NumberOpKind obj)
        {
            // A null argument is never equal, so eq(null) returns false rather than throwing.
            if (obj == null)
            {
                return false;
            }
            return (variant == obj.variant ? true : false);
        }

        public override bool Equals(object obj)
        {
            // An object of any other type is never equal, including a StringOpKind with the same
            // variant number.
            return (obj is elmevio.ui.appLogic.filter.types.NumberOpKind && eq((elmevio.ui.appLogic.filter.types.NumberOpKind)obj) ? true : false);
        }

        public override int GetHashCode()
        {
            // Spreads the variant quadratically before mixing in the per-type constant. Variant 0
            // gives 1601, 1 gives 1523, 5 gives 1231 and 9 gives 971, all distinct for 0 to 9, so
            // each kind hashes differently within this type.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
