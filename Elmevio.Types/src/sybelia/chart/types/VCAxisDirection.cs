/*
 * Models an axis direction as a two-valued choice, horizontal or vertical, encoded in an integer
 * variant. The constructor is private, so the two static instances handed out by createHorizontal
 * and createVertical are the only values built here. The is-methods, match, ToString, eq and
 * GetHashCode all branch on that variant.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.sybelia.chart.types {
    public class VCAxisDirection : ImmObject {
        private const int TYPE_HASH = -2077693135;
        private static readonly VCAxisDirection CONST_HORIZONTAL = new VCAxisDirection(0);    // variant-position = 0
        private static readonly VCAxisDirection CONST_VERTICAL = new VCAxisDirection(1);      // variant-position = 1
        private readonly int variant;

        private VCAxisDirection(int variant) {
            this.variant = variant;
        }

        public static VCAxisDirection createHorizontal() {
            return CONST_HORIZONTAL;
        }

        public static VCAxisDirection createVertical() {
            return CONST_VERTICAL;
        }

        public virtual void match() {
            if(isHorizontal()) {
                return;
            }
            if(isVertical()) {
                return;
            }
            throw Err.errM(this);  //unreachable code
        }

        public virtual bool isHorizontal() {
            return variant == 0;  // variant-position = 0
        }

        public virtual bool isVertical() {
            return variant == 1;  // variant-position = 1
        }

        public override string ToString() {
            if(isHorizontal()) {
                return "horizontal";
            } else if(isVertical()) {
                return "vertical";
            } else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(VCAxisDirection obj) {
            if(obj == null)
                return false;
            // Compares the variant rather than references, so a copy made through MemberwiseClone
            // still counts as equal.
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is VCAxisDirection && eq((VCAxisDirection)obj);
        }

        public override int GetHashCode() {
            // Horizontal (0) gives 1601 ^ TYPE_HASH, and vertical (1) gives (1 * -78 + 1601) =
            // 1523 ^ TYPE_HASH, so the two values hash differently.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
