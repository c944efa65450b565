/*
 * Represents a closed set of nine string comparison operators as immutable values whose only state
 * is a variant number. Static fields hold one instance per operator, created at type
 * initialization, and each create factory returns its field, so every caller shares those objects.
 * The is predicates test the variant, and match, ToString, eq and GetHashCode all decide by it
 * alone. Unlike StepCount, the hash is not cached but is recomputed from the variant on each call.
 */
using System;

namespace elmevio.logic.intf.types {
    /// <summary>
    /// One of nine string comparisons, held as variant 0 to 8 in the order equal, startsWith,
    /// endsWith, contains, gt, gtEqual, lt, ltEqual, notEqual. The constructor is private, and the
    /// factories return shared instances.
    /// </summary>
    public class StringFilterOperator : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Used only in GetHashCode, where it is XORed onto the per-variant base.
        /// </summary>
        private const int TYPE_HASH = -1749954867;

        /// <summary>
        /// Repeated calls to the same factory return this same reference, so reference comparison
        /// works between factory-made values, though eq does not rely on it.
        /// </summary>
        private static readonly StringFilterOperator CONST_EQUAL = new StringFilterOperator(0);
        private static readonly StringFilterOperator CONST_STARTSWITH = new StringFilterOperator(1);
        private static readonly StringFilterOperator CONST_ENDSWITH = new StringFilterOperator(2);
        private static readonly StringFilterOperator CONST_CONTAINS = new StringFilterOperator(3);
        private static readonly StringFilterOperator CONST_GT = new StringFilterOperator(4);
        private static readonly StringFilterOperator CONST_GTEQUAL = new StringFilterOperator(5);
        private static readonly StringFilterOperator CONST_LT = new StringFilterOperator(6);
        private static readonly StringFilterOperator CONST_LTEQUAL = new StringFilterOperator(7);
        private static readonly StringFilterOperator CONST_NOTEQUAL = new StringFilterOperator(8);

        /// <summary>
        /// The only instance state, and readonly, so an operator never changes once built.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Nothing checks the range here. The nine fields above pass 0 to 8, and any other value
        /// would only be caught later, by match or ToString throwing.
        /// </summary>
        private StringFilterOperator(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// Each factory takes no arguments and allocates nothing; it returns the shared instance
        /// for its variant.
        /// </summary>
        public static StringFilterOperator createEqual() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_EQUAL;
            return result;
        }

        public static StringFilterOperator createStartsWith() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_STARTSWITH;
            return result;
        }

        public static StringFilterOperator createEndsWith() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_ENDSWITH;
            return result;
        }

        public static StringFilterOperator createContains() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_CONTAINS;
            return result;
        }

        public static StringFilterOperator createGt() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_GT;
            return result;
        }

        public static StringFilterOperator createGtEqual() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_GTEQUAL;
            return result;
        }

        public static StringFilterOperator createLt() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_LT;
            return result;
        }

        public static StringFilterOperator createLtEqual() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_LTEQUAL;
            return result;
        }

        public static StringFilterOperator createNotEqual() {
            StringFilterOperator result = elmevio.logic.intf.types.StringFilterOperator.CONST_NOTEQUAL;
            return result;
        }

        /// <summary>
        /// Throws for any variant outside 0 to 8, and every valid operator passes.
        /// </summary>
        public virtual void match() {
            // Both passing branches do nothing, so match returns no value and serves only as a
            // check that the variant is one of the nine.
            if (this.isEqual()) {
                ;
            } else if (isStartsWith() || (isEndsWith() || (isContains() || (isGt() || (isGtEqual() || (isLt() || (isLtEqual() || isNotEqual()))))))) {
                ;
            } else {
                // Reaching here means none of the nine predicates held, so match throws whatever
                // errM builds from this instance.
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// The variant numbers in these tests must stay in step with ToString and GetHashCode.
        /// Renumbering any of them changes equality, hashes and printed names.
        /// </summary>
        public virtual bool isEqual() {
            bool result = this.variant == 0 ? true : false;
            return result;
        }

        public virtual bool isStartsWith() {
            bool result = this.variant == 1 ? true : false;
            return result;
        }

        public virtual bool isEndsWith() {
            bool result = this.variant == 2 ? true : false;
            return result;
        }

        public virtual bool isContains() {
            bool result = this.variant == 3 ? true : false;
            return result;
        }

        public virtual bool isGt() {
            bool result = this.variant == 4 ? true : false;
            return result;
        }

        public virtual bool isGtEqual() {
            bool result = this.variant == 5 ? true : false;
            return result;
        }

        public virtual bool isLt() {
            bool result = this.variant == 6 ? true : false;
            return result;
        }

        public virtual bool isLtEqual() {
            bool result = this.variant == 7 ? true : false;
            return result;
        }

        public virtual bool isNotEqual() {
            bool result = this.variant == 8 ? true : false;
            return result;
        }

        /// <summary>
        /// The printed names are the factory names without create and with a lower-case first
        /// letter, for example createGtEqual prints gtEqual.
        /// </summary>
        public override System.String ToString() {
            System.String result;
            if (this.isEqual()) {
                result = "equal";
            } else if (isStartsWith()) {
                result = "startsWith";
            } else if (isEndsWith()) {
                result = "endsWith";
            } else if (isContains()) {
                result = "contains";
            } else if (isGt()) {
                result = "gt";
            } else if (isGtEqual()) {
                result = "gtEqual";
            } else if (isLt()) {
                result = "lt";
            } else if (isLtEqual()) {
                result = "ltEqual";
            } else if (isNotEqual()) {
                result = "notEqual";
            } else {
                // Reached only for a variant outside 0 to 8.
                throw schema.runtime.err.SchemaException.err();
            }
            return result;
        }

        /// <summary>
        /// Equality is by variant number alone, so two distinct instances of the same operator
        /// compare equal.
        /// </summary>
        public virtual bool eq(StringFilterOperator obj) {
            bool result;
            // A null argument gives false rather than throwing. There is no reference shortcut,
            // because comparing variants already covers identical objects.
            if (obj == null) {
                result = false;
            } else {
                result = this.variant == obj.variant ? true : false;
            }
            return result;
        }

        public override bool Equals(System.Object obj) {
            // The is test fails for null and for other types, so Equals returns false for them
            // without calling eq. Because GetHashCode also reads only the variant, equal operators
            // hash alike and work as dictionary keys.
            bool result = (obj is StringFilterOperator) && eq((StringFilterOperator)obj) ? true : false;
            return result;
        }

        /// <summary>
        /// The quadratic is strictly decreasing over 0 to 8, so each operator gets a different
        /// base: equal 1601, gt 4 * (4 - 79) + 1601 = 1301, notEqual 8 * (8 - 79) + 1601 = 1033.
        /// Each base is then XORed with TYPE_HASH, which keeps the results distinct.
        /// </summary>
        public override int GetHashCode() {
            // For contains: 3 * (3 - 79) + 1601 = 1373, which is then XORed with TYPE_HASH.
            int result = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
            return result;
        }

        public virtual System.Object MemberwiseClone() {
            // The value returned is base.MemberwiseClone's shallow copy, which holds the same
            // variant and so is eq and Equals to this one, though it is a separate reference from
            // the shared constant.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }

}
