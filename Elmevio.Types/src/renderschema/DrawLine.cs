/*
 * Describes a line segment as an immutable value: two endpoints (x1, y1) and (x2, y2) as longs,
 * plus a LineStyle, a long thickness and a color string. create and each setter return a new
 * instance. Only lineStyle and color are checked for null, and any long is accepted for the
 * coordinates and the thickness. Equality walks the seven fields in declaration order, comparing
 * numbers by value, lineStyle through LineStyle.eq and color by string content, and stops at the
 * first difference. ToString lists the same fields in the same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawLine : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -762481800;

    private int hash;

    private readonly long x1;

    private readonly long y1;

    private readonly long x2;

    private readonly long y2;

    /// <summary>
    /// lineStyle and color are the only reference fields, and the null checks in create,
    /// setLineStyle and setColor keep both non-null.
    /// </summary>
    private readonly elmevio.renderschema.LineStyle lineStyle;

    private readonly long thickness;

    private readonly string color;

    private DrawLine(long x1, long y1, long x2, long y2, elmevio.renderschema.LineStyle lineStyle, long thickness, string color) {
      hash = 0;
      this.x1 = x1;
      this.y1 = y1;
      this.x2 = x2;
      this.y2 = y2;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    /// <summary>
    /// Arguments are checked in parameter order, so when both lineStyle and color are null, the
    /// lineStyle check is the one that fails.
    /// </summary>
    public static elmevio.renderschema.DrawLine create(long x1, long y1, long x2, long y2, elmevio.renderschema.LineStyle lineStyle, long thickness, string color) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual long getX1() {
      return x1;
    }

    public virtual long getY1() {
      return y1;
    }

    public virtual long getX2() {
      return x2;
    }

    public virtual long getY2() {
      return y2;
    }

    public virtual elmevio.renderschema.LineStyle getLineStyle() {
      return lineStyle;
    }

    public virtual long getThickness() {
      return thickness;
    }

    public virtual string getColor() {
      return color;
    }

    /// <summary>
    /// Each setter copies the other six fields unchanged, so changing one coordinate leaves the
    /// other endpoint as it was. For example, setX1(3) on a line from (0, 0) to (10, 5) gives a
    /// line from (3, 0) to (10, 5).
    /// </summary>
    public virtual elmevio.renderschema.DrawLine setX1(long x1) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawLine setY1(long y1) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawLine setX2(long x2) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawLine setY2(long y2) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    /// <summary>
    /// A replacement style must be non-null, the same rule that create applies.
    /// </summary>
    public virtual elmevio.renderschema.DrawLine setLineStyle(elmevio.renderschema.LineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawLine setThickness(long thickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawLine setColor(string color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
    }

    public override bool Equals(object obj) {
      return obj is DrawLine && eq((DrawLine) obj);
    }

    public virtual bool eq(DrawLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Coordinates are compared first, then style, thickness and color. Because && ends at the
      // first field that differs, eqColor runs only when the other six fields all match.
      return eqX1(this, obj) && eqY1(this, obj) && eqX2(this, obj) && eqY2(this, obj) && eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    private static bool eqX1(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      return o1.getX1() == o2.getX1();
    }

    private static bool eqY1(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      return o1.getY1() == o2.getY1();
    }

    private static bool eqX2(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      return o1.getX2() == o2.getX2();
    }

    private static bool eqY2(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      return o1.getY2() == o2.getY2();
    }

    /// <summary>
    /// Two null styles would count as equal and a null against a value as unequal, though create
    /// and setLineStyle keep both non-null.
    /// </summary>
    private static bool eqLineStyle(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      elmevio.renderschema.LineStyle lineStyle1 = o1.getLineStyle();
      elmevio.renderschema.LineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      return o1.getThickness() == o2.getThickness();
    }

    /// <summary>
    /// Colors compare by string content, so two distinct string objects with the same characters
    /// are equal.
    /// </summary>
    private static bool eqColor(elmevio.renderschema.DrawLine o1, elmevio.renderschema.DrawLine o2) {
      string color1 = o1.getColor();
      string color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && com.ms.vjsharp.lang.StringImpl.equals(color1, (object) color2);
    }

    /// <summary>
    /// Output follows field order, as in {x1=0, y1=0, x2=10, y2=5, lineStyle=..., thickness=1,
    /// color=...}, with lineStyle and color written as their string forms. The cast to object
    /// selects the append overload that writes the LineStyle's string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x1=");
      buffer.append(getX1());
      buffer.append(", ");
      buffer.append("y1=");
      buffer.append(getY1());
      buffer.append(", ");
      buffer.append("x2=");
      buffer.append(getX2());
      buffer.append(", ");
      buffer.append("y2=");
      buffer.append(getY2());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("thickness=");
      buffer.append(getThickness());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append(getColor());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
