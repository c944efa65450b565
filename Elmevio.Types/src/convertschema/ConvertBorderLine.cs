/*
 * Describes one border edge as an immutable value made of a line style, a thickness and a colour.
 * create and the set methods return new instances; style and colour must be non-null, while
 * thickness accepts any double. Equality and hashing defer to the style's and colour's own eq and
 * GetHashCode, so two lines built from equal parts are equal and hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderLine : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2059823053;

    /// <summary>
    /// Hash cache that is filled on first use, with 0 marking it as empty.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.ConvertBorderLineStyle lineStyle;

    private readonly double thickness;

    private readonly elmevio.convertschema.ConvertColor color;

    private ConvertBorderLine(elmevio.convertschema.ConvertBorderLineStyle lineStyle, double thickness, elmevio.convertschema.ConvertColor color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when lineStyle or color is null; thickness is stored as
    /// given, so zero or negative values pass.
    /// </summary>
    public static elmevio.convertschema.ConvertBorderLine create(elmevio.convertschema.ConvertBorderLineStyle lineStyle, double thickness, elmevio.convertschema.ConvertColor color) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new ConvertBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.convertschema.ConvertBorderLineStyle getLineStyle() {
      return lineStyle;
    }

    public virtual double getThickness() {
      return thickness;
    }

    public virtual elmevio.convertschema.ConvertColor getColor() {
      return color;
    }

    public virtual elmevio.convertschema.ConvertBorderLine setLineStyle(elmevio.convertschema.ConvertBorderLineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new ConvertBorderLine(lineStyle, thickness, color);
    }

    /// <summary>
    /// Copies the style and colour references unchanged into the new line.
    /// </summary>
    public virtual elmevio.convertschema.ConvertBorderLine setThickness(double thickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ConvertBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.convertschema.ConvertBorderLine setColor(elmevio.convertschema.ConvertColor color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new ConvertBorderLine(lineStyle, thickness, color);
    }

    public override bool Equals(object obj) {
      return obj is ConvertBorderLine && eq((ConvertBorderLine) obj);
    }

    /// <summary>
    /// Identity short-circuits; otherwise style, thickness and colour are compared in turn.
    /// </summary>
    public virtual bool eq(ConvertBorderLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    private static bool eqLineStyle(elmevio.convertschema.ConvertBorderLine o1, elmevio.convertschema.ConvertBorderLine o2) {
      elmevio.convertschema.ConvertBorderLineStyle lineStyle1 = o1.getLineStyle();
      elmevio.convertschema.ConvertBorderLineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    /// <summary>
    /// Uses plain double comparison, so values must match exactly: 0.1+0.2 and 0.3 count as
    /// different thicknesses.
    /// </summary>
    private static bool eqThickness(elmevio.convertschema.ConvertBorderLine o1, elmevio.convertschema.ConvertBorderLine o2) {
      return o1.getThickness() == o2.getThickness();
    }

    private static bool eqColor(elmevio.convertschema.ConvertBorderLine o1, elmevio.convertschema.ConvertBorderLine o2) {
      elmevio.convertschema.ConvertColor color1 = o1.getColor();
      elmevio.convertschema.ConvertColor color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    /// <summary>
    /// Renders as {lineStyle=solid, thickness=..., color=transparent}, with each part using its own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("thickness=");
      buffer.append(getThickness());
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
        // Thickness enters through two int conversions, one of the value itself and one of the
        // value times -2147483648.0, XORed together; equal doubles give the same pair, so equal
        // lines keep equal hashes.
        h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(thickness) ^ com.ms.vjsharp.util.Utilities.doubleToInt(thickness * -2147483648.0)) + -243831772;
        h ^= color.GetHashCode() + -1610449901;
        // A zero result is swapped for TYPE_HASH so a filled cache stays distinguishable from an
        // empty one.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
