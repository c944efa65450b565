/*
 * Bundles a Path, a LineStyle, a long thickness and a string color into an immutable value.
 * create, setPath, setLineStyle and setColor check their reference arguments for null with ensure,
 * while thickness takes any long. Each setter returns a new instance. eq compares the four fields
 * in order, using Path.eq, LineStyle.eq and a string content comparison for color.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -762370135;

    private int hash;

    private readonly elmevio.renderschema.Path path;

    private readonly elmevio.renderschema.LineStyle lineStyle;

    private readonly long thickness;

    /// <summary>
    /// create and setColor require only that color is non-null; no format is imposed on the text.
    /// </summary>
    private readonly string color;

    private DrawPath(elmevio.renderschema.Path path, elmevio.renderschema.LineStyle lineStyle, long thickness, string color) {
      hash = 0;
      this.path = path;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    public static elmevio.renderschema.DrawPath create(elmevio.renderschema.Path path, elmevio.renderschema.LineStyle lineStyle, long thickness, string color) {
      schema.runtime.err.SchemaException.ensure(path != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      // ensure(true) puts no limit on thickness, so zero or negative values are stored unchanged.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawPath(path, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.Path getPath() {
      return path;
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
    /// The parameter hides the field, so only path changes; lineStyle, thickness and color carry
    /// over from this instance. The other three setters work the same way for their own field.
    /// </summary>
    public virtual elmevio.renderschema.DrawPath setPath(elmevio.renderschema.Path path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new DrawPath(path, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawPath setLineStyle(elmevio.renderschema.LineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new DrawPath(path, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawPath setThickness(long thickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawPath(path, lineStyle, thickness, color);
    }

    public virtual elmevio.renderschema.DrawPath setColor(string color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawPath(path, lineStyle, thickness, color);
    }

    /// <summary>
    /// A non-DrawPath argument or null fails the type test and gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DrawPath && eq((DrawPath) obj);
    }

    public virtual bool eq(DrawPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // && stops at the first field that differs. The identity test above skips all four
      // comparisons when obj is this instance.
      return eqPath(this, obj) && eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    private static bool eqPath(elmevio.renderschema.DrawPath o1, elmevio.renderschema.DrawPath o2) {
      elmevio.renderschema.Path path1 = o1.getPath();
      elmevio.renderschema.Path path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && path1.eq(path2);
    }

    /// <summary>
    /// As with path, null equals only null, and two non-null styles are compared with LineStyle.eq.
    /// </summary>
    private static bool eqLineStyle(elmevio.renderschema.DrawPath o1, elmevio.renderschema.DrawPath o2) {
      elmevio.renderschema.LineStyle lineStyle1 = o1.getLineStyle();
      elmevio.renderschema.LineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.renderschema.DrawPath o1, elmevio.renderschema.DrawPath o2) {
      return o1.getThickness() == o2.getThickness();
    }

    private static bool eqColor(elmevio.renderschema.DrawPath o1, elmevio.renderschema.DrawPath o2) {
      string color1 = o1.getColor();
      string color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      // Colors are compared by content through StringImpl.equals, so two distinct string objects
      // holding the same text count as equal.
      return color2 != null && com.ms.vjsharp.lang.StringImpl.equals(color1, (object) color2);
    }

    /// <summary>
    /// color is appended without quotes, so create(p, s, 2, "red") prints {path=..., lineStyle=...,
    /// thickness=2, color=red}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      buffer.append((object) getPath());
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
