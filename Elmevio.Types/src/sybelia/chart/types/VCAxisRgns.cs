/*
 * Bundles the three regions of one chart axis: the axis itself, its values region and an optional
 * label region. create, setAxisRgn and setAxisValuesRgn require the first two, while the label
 * region may be null, which tryGetAxisLabelRgn and setAxisLabelRgn make explicit. Every setter
 * returns a new instance, and both equality and the cached hash treat a missing label region as a
 * distinct, comparable state.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.chart.types {
    public class VCAxisRgns : ImmObject {
        private const int TYPE_HASH = -1001031736;

        /// <summary>
        /// Cached hash, 0 until GetHashCode first computes it.
        /// </summary>
        private int hash;
        private readonly VCAxisRgn axisRgn;
        private readonly VCAxisValuesRgn axisValuesRgn;
        private readonly VCAxisLabelRgn axisLabelRgn;

        private VCAxisRgns(VCAxisRgn axisRgn, VCAxisValuesRgn axisValuesRgn, VCAxisLabelRgn axisLabelRgn) {
            hash = 0;
            this.axisRgn = axisRgn;
            this.axisValuesRgn = axisValuesRgn;
            this.axisLabelRgn = axisLabelRgn;
        }

        public static VCAxisRgns create(VCAxisRgn axisRgn, VCAxisValuesRgn axisValuesRgn, VCAxisLabelRgn axisLabelRgnOrNull) {
            SchemaException.ensure(axisRgn != null);
            SchemaException.ensure(axisValuesRgn != null);
            return new VCAxisRgns(axisRgn, axisValuesRgn, axisLabelRgnOrNull);
        }

        public virtual VCAxisRgn getAxisRgn() {
            return axisRgn;
        }

        public virtual VCAxisValuesRgn getAxisValuesRgn() {
            return axisValuesRgn;
        }

        public virtual VCAxisLabelRgn tryGetAxisLabelRgn() {
            return axisLabelRgn;
        }

        public virtual VCAxisRgns setAxisRgn(VCAxisRgn axisRgn) {
            SchemaException.ensure(axisRgn != null);
            return new VCAxisRgns(axisRgn, axisValuesRgn, axisLabelRgn);
        }

        public virtual VCAxisRgns setAxisValuesRgn(VCAxisValuesRgn axisValuesRgn) {
            SchemaException.ensure(axisValuesRgn != null);
            return new VCAxisRgns(axisRgn, axisValuesRgn, axisLabelRgn);
        }

        /// <summary>
        /// Passing null removes the label region from the returned copy.
        /// </summary>
        public virtual VCAxisRgns setAxisLabelRgn(VCAxisLabelRgn axisLabelRgnOrNull) {
            return new VCAxisRgns(axisRgn, axisValuesRgn, axisLabelRgnOrNull);
        }

        public override bool Equals(object obj) {
            return obj is VCAxisRgns && eq((VCAxisRgns) obj);
        }

        public virtual bool eq(VCAxisRgns obj) {
            if(obj == null) {
                return false;
            }
            if(this == obj) {
                return true;
            }
            return eqAxisRgn(this, obj) && eqAxisValuesRgn(this, obj) && eqAxisLabelRgn(this, obj);
        }

        private static bool eqAxisRgn(VCAxisRgns o1, VCAxisRgns o2) {
            VCAxisRgn t = o1.getAxisRgn();
            VCAxisRgn o = o2.getAxisRgn();
            return t == null ? o == null : (o != null && t.eq(o));
        }

        private static bool eqAxisValuesRgn(VCAxisRgns o1, VCAxisRgns o2) {
            VCAxisValuesRgn t = o1.getAxisValuesRgn();
            VCAxisValuesRgn o = o2.getAxisValuesRgn();
            return t == null ? o == null : (o != null && t.eq(o));
        }

        private static bool eqAxisLabelRgn(VCAxisRgns o1, VCAxisRgns o2) {
            VCAxisLabelRgn t = o1.tryGetAxisLabelRgn();
            VCAxisLabelRgn o = o2.tryGetAxisLabelRgn();
            // Two missing label regions are equal; one missing and one present are not.
            return t == null ? o == null : (o != null && t.eq(o));
        }

        /// <summary>
        /// A missing label region goes through the object overload of append, which in the Java
        /// library writes null.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("axisRgn=");
            sb.append((object) getAxisRgn());
            sb.append(", ");
            sb.append("axisValuesRgn=");
            sb.append((object) getAxisValuesRgn());
            sb.append(", ");
            sb.append("axisLabelRgn=");
            sb.append((object) tryGetAxisLabelRgn());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // XORs each part's hash after adding a fixed per-field offset, and a null label region
            // contributes its offset alone. A zero result is replaced by TYPE_HASH so that 0 keeps
            // meaning not yet computed and the value is cached after the first call. An absent
            // label region and one whose hash is 0 therefore give the same hash, though eq still
            // tells them apart.
            if(hash == 0) {
                int r = TYPE_HASH;
                r ^= axisRgn.GetHashCode() + 1320815144;
                r ^= axisValuesRgn.GetHashCode() + 1659753062;
                r ^= (axisLabelRgn == null) ? 1859720534 : (axisLabelRgn.GetHashCode() + 1859720534);
                hash = (r != 0) ? r : TYPE_HASH;
            }
            int result = hash;
            return result;
        }

        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy that shares the three region references and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
