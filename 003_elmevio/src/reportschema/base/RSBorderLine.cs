using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSBorderLine : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1600033951;

    private int hash;

    private readonly elmevio.reportschema.@base.LineStyle lineStyle;

    private readonly elmevio.reportschema.@base.Length thickness;

    private readonly elmevio.reportschema.@base.Color color;

    private RSBorderLine(elmevio.reportschema.@base.LineStyle lineStyle, elmevio.reportschema.@base.Length thickness, elmevio.reportschema.@base.Color color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    public static elmevio.reportschema.@base.RSBorderLine create(elmevio.reportschema.@base.LineStyle lineStyle, elmevio.reportschema.@base.Length thickness, elmevio.reportschema.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(thickness != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.reportschema.@base.LineStyle getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.@base.Length getThickness() {
      return thickness;
    }

    public virtual elmevio.reportschema.@base.Color getColor() {
      return color;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine setLineStyle(elmevio.reportschema.@base.LineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.reportschema.@base.RSBorderLine setThickness(elmevio.reportschema.@base.Length thickness) {
      schema.runtime.err.SchemaException.ensure(thickness != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.reportschema.@base.RSBorderLine setColor(elmevio.reportschema.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public override bool Equals(object obj) {
      return obj is RSBorderLine && eq((RSBorderLine) obj);
    }

    public virtual bool eq(RSBorderLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    private static bool eqLineStyle(elmevio.reportschema.@base.RSBorderLine o1, elmevio.reportschema.@base.RSBorderLine o2) {
      elmevio.reportschema.@base.LineStyle lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.LineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.reportschema.@base.RSBorderLine o1, elmevio.reportschema.@base.RSBorderLine o2) {
      elmevio.reportschema.@base.Length thickness1 = o1.getThickness();
      elmevio.reportschema.@base.Length thickness2 = o2.getThickness();
      if (thickness1 == null) {
        return thickness2 == null;
      }
      return thickness2 != null && thickness1.eq(thickness2);
    }

    private static bool eqColor(elmevio.reportschema.@base.RSBorderLine o1, elmevio.reportschema.@base.RSBorderLine o2) {
      elmevio.reportschema.@base.Color color1 = o1.getColor();
      elmevio.reportschema.@base.Color color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("thickness=");
      buffer.append((object) getThickness());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= thickness.GetHashCode() + -243831772;
        h ^= color.GetHashCode() + -1610449901;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
