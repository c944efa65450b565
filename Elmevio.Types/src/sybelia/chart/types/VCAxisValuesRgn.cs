/*
 * Holds an immutable axis-values region: a position and size as longs, plus a required axis
 * direction and label set. create and the two object setters require direction and labels to be
 * non-null, so every instance built through them has both. The coordinate setters take any long.
 * Each set method copies all fields into a new instance with one replaced, and eq compares fields
 * in declaration order, stopping at the first difference.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCAxisValuesRgn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1879909367;

    private int hash;

    /// <summary>
    /// No range is enforced on the coordinates, so zero or negative width and height are accepted.
    /// </summary>
    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    /// <summary>
    /// Required, and non-null in every instance built by create or the set methods.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCAxisDirection direction;

    /// <summary>
    /// Required, like direction.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCLabels labels;

    /// <summary>
    /// Private and unchecked; create and the set methods validate their input before calling it.
    /// </summary>
    private VCAxisValuesRgn(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCAxisDirection direction, elmevio.sybelia.chart.types.VCLabels labels) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.direction = direction;
      this.labels = labels;
    }

    /// <summary>
    /// All six arguments are stored as given, and only direction and labels carry a non-null check
    /// through SchemaException.ensure.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCAxisValuesRgn create(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCAxisDirection direction, elmevio.sybelia.chart.types.VCLabels labels) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(direction != null);
      schema.runtime.err.SchemaException.ensure(labels != null);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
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

    public virtual elmevio.sybelia.chart.types.VCAxisDirection getDirection() {
      return direction;
    }

    public virtual elmevio.sybelia.chart.types.VCLabels getLabels() {
      return labels;
    }

    /// <summary>
    /// The parameter x shadows the field, so only x takes the new value. For example, setX(10) on
    /// {x=0, y=5, ...} yields {x=10, y=5, ...} and leaves this instance unchanged.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    /// <summary>
    /// Repeats the non-null check from create, so copies derived from this one keep the rule.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setDirection(elmevio.sybelia.chart.types.VCAxisDirection direction) {
      schema.runtime.err.SchemaException.ensure(direction != null);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    /// <summary>
    /// The same non-null check as in create applies to labels.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCAxisValuesRgn setLabels(elmevio.sybelia.chart.types.VCLabels labels) {
      schema.runtime.err.SchemaException.ensure(labels != null);
      return new VCAxisValuesRgn(x, y, w, h, direction, labels);
    }

    public override bool Equals(object obj) {
      return obj is VCAxisValuesRgn && eq((VCAxisValuesRgn) obj);
    }

    /// <summary>
    /// Null is never equal and the same reference is always equal. Otherwise the coordinates are
    /// compared first, then direction and labels through their own eq.
    /// </summary>
    public virtual bool eq(VCAxisValuesRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqDirection(this, obj) && eqLabels(this, obj);
    }

    private static bool eqX(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; because create and the setters check for
    /// null, instances built through them reach only the final eq call.
    /// </summary>
    private static bool eqDirection(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      elmevio.sybelia.chart.types.VCAxisDirection direction1 = o1.getDirection();
      elmevio.sybelia.chart.types.VCAxisDirection direction2 = o2.getDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqLabels(elmevio.sybelia.chart.types.VCAxisValuesRgn o1, elmevio.sybelia.chart.types.VCAxisValuesRgn o2) {
      elmevio.sybelia.chart.types.VCLabels labels1 = o1.getLabels();
      elmevio.sybelia.chart.types.VCLabels labels2 = o2.getLabels();
      if (labels1 == null) {
        return labels2 == null;
      }
      return labels2 != null && labels1.eq(labels2);
    }

    /// <summary>
    /// Builds text such as {x=0, y=0, w=40, h=10, direction=..., labels=...}, showing each nested
    /// value through its ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append(", ");
      buffer.append("w=");
      buffer.append(getW());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append(", ");
      buffer.append("direction=");
      buffer.append((object) getDirection());
      buffer.append(", ");
      buffer.append("labels=");
      buffer.append((object) getLabels());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
