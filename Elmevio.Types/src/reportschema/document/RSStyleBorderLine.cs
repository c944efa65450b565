/*
 * Defines an immutable border-line description made of a line style, a length, and a color, any of
 * which may be null. The create and set methods store the given values without checks and return
 * fresh objects. The tryGet accessors can return null, and the equality helpers and the hash
 * account for that. Unlike the neighbouring schema types, it has no traverser, constructor, or
 * SCHEMA field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSStyleBorderLine : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 268809808;

    /// <summary>
    /// Lazily filled hash cache; 0 means it has not been computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.@base.LineStyle lineStyle;

    private readonly elmevio.reportschema.@base.Length thisckness;

    private readonly elmevio.reportschema.@base.Color color;

    private RSStyleBorderLine(elmevio.reportschema.@base.LineStyle lineStyle, elmevio.reportschema.@base.Length thisckness, elmevio.reportschema.@base.Color color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thisckness = thisckness;
      this.color = color;
    }

    /// <summary>
    /// Each argument may be null and is stored as given; null means the part is absent.
    /// </summary>
    public static elmevio.reportschema.document.RSStyleBorderLine create(elmevio.reportschema.@base.LineStyle lineStyleOrNull, elmevio.reportschema.@base.Length thiscknessOrNull, elmevio.reportschema.@base.Color colorOrNull) {
      return new RSStyleBorderLine(lineStyleOrNull, thiscknessOrNull, colorOrNull);
    }

    /// <summary>
    /// May return null; this and the other tryGet accessors return the stored field unchanged.
    /// </summary>
    public virtual elmevio.reportschema.@base.LineStyle tryGetLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.@base.Length tryGetThisckness() {
      return thisckness;
    }

    public virtual elmevio.reportschema.@base.Color tryGetColor() {
      return color;
    }

    /// <summary>
    /// Returns a copy with only the line style replaced; null clears it.
    /// </summary>
    public virtual elmevio.reportschema.document.RSStyleBorderLine setLineStyle(elmevio.reportschema.@base.LineStyle lineStyleOrNull) {
      return new RSStyleBorderLine(lineStyleOrNull, thisckness, color);
    }

    public virtual elmevio.reportschema.document.RSStyleBorderLine setThisckness(elmevio.reportschema.@base.Length thiscknessOrNull) {
      return new RSStyleBorderLine(lineStyle, thiscknessOrNull, color);
    }

    public virtual elmevio.reportschema.document.RSStyleBorderLine setColor(elmevio.reportschema.@base.Color colorOrNull) {
      return new RSStyleBorderLine(lineStyle, thisckness, colorOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSStyleBorderLine && eq((RSStyleBorderLine) obj);
    }

    /// <summary>
    /// Equal when all three parts match, compared in the order line style, thickness, color; each
    /// helper treats two nulls as equal and one null as unequal.
    /// </summary>
    public virtual bool eq(RSStyleBorderLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLineStyle(this, obj) && eqThisckness(this, obj) && eqColor(this, obj);
    }

    private static bool eqLineStyle(elmevio.reportschema.document.RSStyleBorderLine o1, elmevio.reportschema.document.RSStyleBorderLine o2) {
      elmevio.reportschema.@base.LineStyle lineStyle1 = o1.tryGetLineStyle();
      elmevio.reportschema.@base.LineStyle lineStyle2 = o2.tryGetLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThisckness(elmevio.reportschema.document.RSStyleBorderLine o1, elmevio.reportschema.document.RSStyleBorderLine o2) {
      elmevio.reportschema.@base.Length thisckness1 = o1.tryGetThisckness();
      elmevio.reportschema.@base.Length thisckness2 = o2.tryGetThisckness();
      if (thisckness1 == null) {
        return thisckness2 == null;
      }
      return thisckness2 != null && thisckness1.eq(thisckness2);
    }

    private static bool eqColor(elmevio.reportschema.document.RSStyleBorderLine o1, elmevio.reportschema.document.RSStyleBorderLine o2) {
      elmevio.reportschema.@base.Color color1 = o1.tryGetColor();
      elmevio.reportschema.@base.Color color2 = o2.tryGetColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("lineStyle=");
      buffer.append((object) tryGetLineStyle());
      buffer.append(", ");
      buffer.append("thisckness=");
      buffer.append((object) tryGetThisckness());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// For each part, XORs in its hash plus an offset, or the offset alone when that part is null,
    /// so a null part contributes the same as one whose hash is 0. A zero total is replaced by
    /// TYPE_HASH, which keeps 0 free to mean "not cached".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= lineStyle != null ? lineStyle.GetHashCode() + -1043412275 : -1043412275;
        h ^= thisckness != null ? thisckness.GetHashCode() + 2114757677 : 2114757677;
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
