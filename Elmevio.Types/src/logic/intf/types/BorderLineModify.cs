/*
 * Represents an immutable set of border line settings in which the line style, thickness and color
 * may each be null. create and the setters accept null for any field and perform no checks. The
 * getters are named tryGet because they can return null. Each setter returns a new instance with
 * one field replaced. Equality treats two nulls in the same field as equal, and the cached hash
 * gives a null field a fixed contribution.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BorderLineModify : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1782277318;

    private int hash;

    private readonly LineStyle lineStyle;

    private readonly Length thickness;

    private readonly Color color;

    /// <summary>
    /// Stores the arguments exactly as given, nulls included.
    /// </summary>
    private BorderLineModify(LineStyle lineStyle, Length thickness, Color color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    /// <summary>
    /// Any combination of nulls is accepted, including all three, which gives an instance with
    /// every field missing.
    /// </summary>
    public static elmevio.logic.intf.types.BorderLineModify create(LineStyle lineStyleOrNull, Length thicknessOrNull, Color colorOrNull) {
      return new BorderLineModify(lineStyleOrNull, thicknessOrNull, colorOrNull);
    }

    /// <summary>
    /// May return null when no line style was supplied.
    /// </summary>
    public virtual LineStyle tryGetLineStyle() {
      return lineStyle;
    }

    public virtual Length tryGetThickness() {
      return thickness;
    }

    public virtual Color tryGetColor() {
      return color;
    }

    /// <summary>
    /// Passing null clears the style in the returned copy. The receiver is left unchanged.
    /// </summary>
    public virtual elmevio.logic.intf.types.BorderLineModify setLineStyle(LineStyle lineStyleOrNull) {
      return new BorderLineModify(lineStyleOrNull, thickness, color);
    }

    public virtual elmevio.logic.intf.types.BorderLineModify setThickness(Length thicknessOrNull) {
      return new BorderLineModify(lineStyle, thicknessOrNull, color);
    }

    public virtual elmevio.logic.intf.types.BorderLineModify setColor(Color colorOrNull) {
      return new BorderLineModify(lineStyle, thickness, colorOrNull);
    }

    public override bool Equals(object obj) {
      return obj is BorderLineModify && eq((BorderLineModify) obj);
    }

    public virtual bool eq(BorderLineModify obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the fields in order and stops at the first mismatch. Each helper treats two nulls
      // as equal and a null against a value as unequal.
      return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    private static bool eqLineStyle(elmevio.logic.intf.types.BorderLineModify o1, elmevio.logic.intf.types.BorderLineModify o2) {
      LineStyle lineStyle1 = o1.tryGetLineStyle();
      LineStyle lineStyle2 = o2.tryGetLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.logic.intf.types.BorderLineModify o1, elmevio.logic.intf.types.BorderLineModify o2) {
      Length thickness1 = o1.tryGetThickness();
      Length thickness2 = o2.tryGetThickness();
      if (thickness1 == null) {
        return thickness2 == null;
      }
      return thickness2 != null && thickness1.eq(thickness2);
    }

    private static bool eqColor(elmevio.logic.intf.types.BorderLineModify o1, elmevio.logic.intf.types.BorderLineModify o2) {
      Color color1 = o1.tryGetColor();
      Color color2 = o2.tryGetColor();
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
      buffer.append("thickness=");
      buffer.append((object) tryGetThickness());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Unlike the required variant, this method guards every field against null before calling
    /// GetHashCode on it.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null field contributes only its offset constant, which is the same contribution as a
        // field whose own hash is 0. For example, a null style and a style hashing to 0 both XOR
        // in -1043412275, so those two cases hash alike.
        h ^= lineStyle != null ? lineStyle.GetHashCode() + -1043412275 : -1043412275;
        h ^= thickness != null ? thickness.GetHashCode() + -243831772 : -243831772;
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        // A computed zero is swapped for TYPE_HASH so the value is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
