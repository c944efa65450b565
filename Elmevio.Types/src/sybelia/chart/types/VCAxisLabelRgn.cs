/*
 * Describes an immutable axis-label region: a rectangle x, y, w, h plus a direction and a label,
 * where create and the setters reject a null direction or label. Each setter returns a new
 * instance that copies every other field, so callers chain setters to change several fields.
 * Equality compares all six fields in order, while the cached hash mixes only the four
 * coordinates, which still keeps equal objects hashing equal.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.chart.types {
    /// <summary>
    /// Axis Label geometric, layout and precomputed component.
    /// <list type="bullet">
    /// <item>x, y, w, h - reservation</item>
    /// <item>direction  - horizontal or vertical</item>
    /// <item>label      - label, that should be rendered horizontal/vertical dependent on the direction</item>
    /// </list>
    /// </summary>
    public class VCAxisLabelRgn : ImmObject {
        private const int TYPE_HASH = 1745537875;

        /// <summary>
        /// Lazily computed hash cache; 0 means not yet computed, so the field is not readonly, and
        /// each instance built by a setter starts at 0 again.
        /// </summary>
        private int hash;
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        private readonly VCAxisDirection direction;
        private readonly VCLabel label;

        private VCAxisLabelRgn(long x, long y, long w, long h, VCAxisDirection direction, VCLabel label) {
            hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.direction = direction;
            this.label = label;
        }

        /// <summary>
        /// A non-null direction and label are required here, the same rule setDirection and
        /// setLabel keep, so every constructed instance holds both.
        /// </summary>
        public static VCAxisLabelRgn create(long x, long y, long w, long h, VCAxisDirection direction, VCLabel label) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(label != null);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        //METHODS (ACCESS, MANIPULATE, TO STRING)

        public virtual long getX() {
            return x;
        }

        public virtual long getY() {
            return y;
        }

        public virtual long getW() {
            return w;
        }

        public virtual long getH() {
            return h;
        }

        public virtual VCAxisDirection getDirection() {
            return direction;
        }

        public virtual VCLabel getLabel() {
            return label;
        }

        /// <summary>
        /// Setters leave this instance unchanged; for example r.setX(10).setW(50) yields a region
        /// with x=10 and w=50 and all other fields taken from r.
        /// </summary>
        public virtual VCAxisLabelRgn setX(long x) {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        public virtual VCAxisLabelRgn setY(long y) {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        public virtual VCAxisLabelRgn setW(long w) {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        public virtual VCAxisLabelRgn setH(long h) {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        public virtual VCAxisLabelRgn setDirection(VCAxisDirection direction) {
            SchemaException.ensure(direction != null);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }

        public virtual VCAxisLabelRgn setLabel(VCLabel label) {
            SchemaException.ensure(label != null);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
        }


        //rest of the methods

        public override bool Equals(object obj) {
            return obj is VCAxisLabelRgn && eq((VCAxisLabelRgn) obj);
        }

        public override int GetHashCode() {
            // Only x, y, w and h are mixed in, multiplying by 31 before each step inside unchecked
            // so overflow wraps instead of throwing; regions that differ only in direction or
            // label therefore share a hash. A result of exactly 0 stays indistinguishable from the
            // unset cache and is recomputed on each call.
            if(hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    h = h * 31 + x.GetHashCode();
                    h = h * 31 + y.GetHashCode();
                    h = h * 31 + w.GetHashCode();
                    // this.h names the height field, because the local h shadows it.
                    h = h * 31 + this.h.GetHashCode();
                    hash = h;
                }
            }
            return hash;
        }

        // using eqX etc.
        public virtual bool eq(VCAxisLabelRgn obj) {
            // Null gives false and the same reference gives true; otherwise the field comparisons
            // run in order and stop at the first difference.
            if(obj == null)
                return false;
            if(this == obj)
                return true;
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqDirection(this, obj) && eqLabel(this, obj);
        }

        private static bool eqX(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            return o1.getX() == o2.getX();
        }

        private static bool eqY(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            return o1.getY() == o2.getY();
        }

        private static bool eqW(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            return o1.getW() == o2.getW();
        }

        private static bool eqH(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            return o1.getH() == o2.getH();
        }

        private static bool eqDirection(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            VCAxisDirection t = o1.getDirection();
            VCAxisDirection o = o2.getDirection();
            // Two null directions count as equal and a single null as unequal; otherwise
            // VCAxisDirection.eq decides.
            return t == null ? o == null : (o != null && t.eq(o));
        }

        private static bool eqLabel(VCAxisLabelRgn o1, VCAxisLabelRgn o2) {
            VCLabel t = o1.getLabel();
            VCLabel o = o2.getLabel();
            return t == null ? o == null : (o != null && t.eq(o));
        }

        public override string ToString() {
            // Gives text such as {x=0, y=0, w=10, h=20, direction=vertical, label=...}; the
            // (object) casts pick the StringBuffer.append overload taking an object, which writes
            // the object's own string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(getH());
            sb.append(", ");
            sb.append("direction=");
            sb.append((object) getDirection());
            sb.append(", ");
            sb.append("label=");
            sb.append((object) getLabel());
            sb.append("}");
            return sb.ToString();
        }

        public new virtual object MemberwiseClone() {
            // Returns a shallow copy that shares the direction and label references and carries
            // the current hash cache value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
