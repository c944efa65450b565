/*
 * Describes an immutable axis region: a bounding rectangle x, y, w, h, the axis Line, its
 * VCAxisDirection and a Units sequence, with create and the object setters refusing nulls. Every
 * setter returns a fresh VCAxisRgn that copies all other fields and leaves the receiver unchanged.
 * eq compares the seven fields in declaration order, handing the three object fields to their own
 * eq methods, and ToString prints every field by name.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.chart.types {
    public class VCAxisRgn : ImmObject {
        private const int TYPE_HASH = 1076087307;

        private int hash;
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        private readonly Line axis;
        private readonly VCAxisDirection direction;
        /// <summary>
        /// The Units methods shown return new instances instead of changing their array, so copies
        /// made by the setters can share one Units without one copy altering the other through it.
        /// </summary>
        private readonly Units units;

        private VCAxisRgn(long x, long y, long w, long h, Line axis, VCAxisDirection direction, Units units) {
            hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.axis = axis;
            this.direction = direction;
            this.units = units;
        }

        /// <summary>
        /// The axis, direction and units must be non-null, the same rule setAxis, setDirection and
        /// setUnits keep, so every instance holds all three.
        /// </summary>
        public static VCAxisRgn create(long x, long y, long w, long h, Line axis, VCAxisDirection direction, Units units) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(axis != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(units != null);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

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

        public virtual Line getAxis() {
            return axis;
        }

        public virtual VCAxisDirection getDirection() {
            return direction;
        }

        public virtual Units getUnits() {
            return units;
        }

        /// <summary>
        /// Example: r.setW(200).setH(30) gives a region with w=200 and h=30 plus r's x, y, axis,
        /// direction and units, while r itself keeps its old size.
        /// </summary>
        public virtual VCAxisRgn setX(long x) {
            SchemaException.ensure(true);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setY(long y) {
            SchemaException.ensure(true);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setW(long w) {
            SchemaException.ensure(true);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setH(long h) {
            SchemaException.ensure(true);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setAxis(Line axis) {
            SchemaException.ensure(axis != null);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setDirection(VCAxisDirection direction) {
            SchemaException.ensure(direction != null);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public virtual VCAxisRgn setUnits(Units units) {
            SchemaException.ensure(units != null);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
        }

        public override bool Equals(object obj) {
            return obj is VCAxisRgn && eq((VCAxisRgn)obj);
        }

        public virtual bool eq(VCAxisRgn obj) {
            if(obj == null)
                return false;
            if(this == obj)
                return true;
            // Null gives false and the same reference true; otherwise each field must match, and
            // evaluation stops at the first mismatch, with the long comparisons done before the
            // nested eq calls.
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqAxis(this, obj) && eqDirection(this, obj) && eqUnits(this, obj);
        }

        private static bool eqX(VCAxisRgn o1, VCAxisRgn o2) {
            return o1.getX() == o2.getX();
        }

        private static bool eqY(VCAxisRgn o1, VCAxisRgn o2) {
            return o1.getY() == o2.getY();
        }

        private static bool eqW(VCAxisRgn o1, VCAxisRgn o2) {
            return o1.getW() == o2.getW();
        }

        private static bool eqH(VCAxisRgn o1, VCAxisRgn o2) {
            return o1.getH() == o2.getH();
        }

        private static bool eqAxis(VCAxisRgn o1, VCAxisRgn o2) {
            Line t = o1.getAxis();
            Line o = o2.getAxis();
            // Two null axes count as equal and a single null as unequal; otherwise Line.eq
            // decides.
            return t == null ? o == null : (o != null && t.eq(o));
        }

        private static bool eqDirection(VCAxisRgn o1, VCAxisRgn o2) {
            VCAxisDirection t = o1.getDirection();
            VCAxisDirection o = o2.getDirection();
            return t == null ? o == null : (o != null && t.eq(o));
        }

        private static bool eqUnits(VCAxisRgn o1, VCAxisRgn o2) {
            Units t = o1.getUnits();
            Units o = o2.getUnits();
            // Units.eq decides, and it compares the wrapped ObjectArray values through their
            // Equals.
            return t == null ? o == null : (o != null && t.eq(o));
        }

        /// <summary>
        /// Produces {x=..., y=..., w=..., h=..., axis=..., direction=..., units=[...]}, with units
        /// in the bracketed form of Units.ToString and direction as horizontal or vertical.
        /// </summary>
        public override string ToString() {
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
            sb.append("axis=");
            sb.append((object) getAxis());
            sb.append(", ");
            sb.append("direction=");
            sb.append((object) getDirection());
            sb.append(", ");
            sb.append("units=");
            sb.append((object) getUnits());
            sb.append("}");
            return sb.ToString();
        }

        public new virtual object MemberwiseClone() {
            // The shallow copy shares the axis, direction and units references with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
