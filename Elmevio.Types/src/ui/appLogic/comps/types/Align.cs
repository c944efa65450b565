/*
 * Represents the position of labels and group separators as one of two shared immutable instances:
 * LEFT is variant 0 and BOTTOM is variant 1. Both are reachable only through the two factory
 * methods. The is-tests, match, equality, hashing and the text form all read the single variant
 * field.
 */
namespace elmevio.ui.appLogic.comps.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Align = LEFT | BOTTOM
    /// ## position of labels and group-separators
    /// </summary>
    public class Align : ImmObject {
        private const int TYPE_HASH = 63350501;
        private static readonly Align CONST_LEFT = new Align(0);
        /// <summary>
        /// The private constructor leaves these two objects as the only Align instances, so object
        /// identity and eq always agree.
        /// </summary>
        private static readonly Align CONST_BOTTOM = new Align(1);

        private readonly int variant;

        private Align(int variant) {
            this.variant = variant;
        }

        public static Align createLEFT() {
            return Align.CONST_LEFT;
        }

        public static Align createBOTTOM() {
            return Align.CONST_BOTTOM;
        }

        public virtual void match() {
            if (this.isLEFT()) {
                return;
            }
            if (this.isBOTTOM()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isLEFT() {
            return (variant == 0 ?
            true
            : false);
        }

        public virtual bool isBOTTOM() {
            return (variant == 1 ?
            true
            : false);
        }

        public override String ToString() {
            if (this.isLEFT()) {
                return "LEFT";
            }
            if (this.isBOTTOM()) {
                return "BOTTOM";
            }
            // ToString yields exactly "LEFT" or "BOTTOM"; this throw fires only for a variant
            // outside 0 and 1.
            throw SchemaException.err();
        }

        public virtual bool eq(Align obj) {
            if (obj == null) {
                return false;
            }
            return (variant == obj.variant ?
            true
            : false);
        }

        public override bool Equals(Object obj) {
            return (obj is Align && eq((Align) obj) ?
            true
            : false);
        }

        public override int GetHashCode() {
            // For LEFT this is 1601 ^ TYPE_HASH and for BOTTOM 1523 ^ TYPE_HASH, since the
            // addition is evaluated before the XOR.
            int hashCode = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return hashCode;
        }

        /// <summary>
        /// Hides the protected Object.MemberwiseClone with a public one, so callers outside the
        /// class can take a shallow copy.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
