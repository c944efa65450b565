using schema.runtime.err;
using ocean.common;


namespace elmevio.ui.appLogic.filter.types
{
    /// <summary>
    /// Closed set of nine text comparison kinds, variant 0 to 8. The numbering differs from
    /// NumberOpKind (gt is 4 here and 5 there), so numbers from one type mean nothing in the other.
    /// </summary>
    public class StringOpKind : schema.runtime.datatypes.ImmObject
    {
        private readonly int variant;

        private const int TYPE_HASH = 125793446;

        private static readonly StringOpKind CONST_EQUAL = new StringOpKind(0);
        private static readonly StringOpKind CONST_STARTSWITH = new StringOpKind(1);
        private static readonly StringOpKind CONST_ENDSWITH = new StringOpKind(2);
        private static readonly StringOpKind CONST_CONTAINS = new StringOpKind(3);
        private static readonly StringOpKind CONST_GT = new StringOpKind(4);
        private static readonly StringOpKind CONST_GTEQUAL = new StringOpKind(5);
        private static readonly StringOpKind CONST_LT = new StringOpKind(6);
        private static readonly StringOpKind CONST_LTEQUAL = new StringOpKind(7);
        private static readonly StringOpKind CONST_NOTEQUAL = new StringOpKind(8);

        /// <summary>
        /// The create methods return a static field. Instance identity is not relied on, because eq
        /// compares variant numbers.
        /// </summary>
        public static StringOpKind createEqual()
        {
            return CONST_EQUAL;
        }

        public static StringOpKind createStartsWith()
        {
            return CONST_STARTSWITH;
        }

        public static StringOpKind createEndsWith()
        {
            return CONST_ENDSWITH;
        }

        public static StringOpKind createContains()
        {
            return CONST_CONTAINS;
        }

        public static StringOpKind createGt()
        {
            return CONST_GT;
        }

        public static StringOpKind createGtEqual()
        {
            return CONST_GTEQUAL;
        }

        public static StringOpKind createLt()
        {
            return CONST_LT;
        }

        public static StringOpKind createLtEqual()
        {
            return CONST_LTEQUAL;
        }

        public static StringOpKind createNotEqual()
        {
            return CONST_NOTEQUAL;
        }

        /// <summary>
        /// Branches are empty. The call only throws, via Err.errM, for a variant outside 0 to 8.
        /// </summary>
        public virtual void match()
        {
            if (isEqual())
            {
            }
            else if (isStartsWith())
            {
            }
            else if (isEndsWith())
            {
            }
            else if (isContains())
            {
            }
            else if (isGt())
            {
            }
            else if (isGtEqual())
            {
            }
            else if (isLt())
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

        private StringOpKind(int variant)
        {
            this.variant = variant;
        }

        /// <returns>
        ///  true if this is a value created with createEqual(), false otherwise.
        /// </returns>
        public virtual bool isEqual()
        {
            return (variant == 0 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createStartsWith(), false otherwise.
        /// </returns>
        public virtual bool isStartsWith()
        {
            return (variant == 1 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createEndsWith(), false otherwise.
        /// </returns>
        public virtual bool isEndsWith()
        {
            return (variant == 2 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createContains(), false otherwise.
        /// </returns>
        public virtual bool isContains()
        {
            return (variant == 3 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createGt(), false otherwise.
        /// </returns>
        public virtual bool isGt()
        {
            return (variant == 4 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createGtEqual(), false otherwise.
        /// </returns>
        public virtual bool isGtEqual()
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
        ///  true if this is a value created with createLtEqual(), false otherwise.
        /// </returns>
        public virtual bool isLtEqual()
        {
            return (variant == 7 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createNotEqual(), false otherwise.
        /// </returns>
        public virtual bool isNotEqual()
        {
            return (variant == 8 ? true : false);
        }

        /// <summary>
        /// Names are the create suffixes with a lowercase first letter, e.g. createStartsWith
        /// prints "startsWith". equal, gt, gtEqual, lt, ltEqual and notEqual print the same text as
        /// the NumberOpKind kinds, so the string alone does not tell the two types apart.
        /// </summary>
        public override string ToString()
        {
            if (isEqual())
            {
                return "equal";
            }
            else if (isStartsWith())
            {
                return "startsWith";
            }
            else if (isEndsWith())
            {
                return "endsWith";
            }
            else if (isContains())
            {
                return "contains";
            }
            else if (isGt())
            {
                return "gt";
            }
            else if (isGtEqual())
            {
                return "gtEqual";
            }
            else if (isLt())
            {
                return "lt";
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
        public virtual bool eq(elmevio.ui.appLogic.filter.types.StringOpKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares only the variant. A null argument gives false.
            return (variant == obj.variant ? true : false);
        }

        public override bool Equals(object obj)
        {
            // Only another StringOpKind can be equal.
            return (obj is elmevio.ui.appLogic.filter.types.StringOpKind && eq((elmevio.ui.appLogic.filter.types.StringOpKind)obj) ? true : false);
        }

        public override int GetHashCode()
        {
            // Same spread as NumberOpKind but with a different type constant. Before the XOR,
            // variant 0 gives 1601, 3 gives 1373 and 8 gives 1033.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
