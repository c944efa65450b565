/*
 * Represents an immutable border line made of a line style, a thickness and a color, all three
 * required. create and each setter check their inputs through SchemaException.ensure and return a
 * new instance. The setters copy the two fields they do not change. Equality compares the three
 * fields pairwise using each field type's own eq. The hash mixes the three field hashes and is
 * cached after the first call.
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
  public class BorderLine : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -476807584;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly LineStyle lineStyle;

    private readonly Length thickness;

    private readonly Color color;

    /// <summary>
    /// Performs no checks of its own. The non-null rule is enforced by create and the setters,
    /// which are its only callers.
    /// </summary>
    private BorderLine(LineStyle lineStyle, Length thickness, Color color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    /// <summary>
    /// All three parts must be non-null. The first failing ensure stops creation before any
    /// instance exists.
    /// </summary>
    public static elmevio.logic.intf.types.BorderLine create(LineStyle lineStyle, Length thickness, Color color) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(thickness != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new BorderLine(lineStyle, thickness, color);
    }

    public virtual LineStyle getLineStyle() {
      return lineStyle;
    }

    public virtual Length getThickness() {
      return thickness;
    }

    public virtual Color getColor() {
      return color;
    }

    /// <summary>
    /// Returns a copy with the new style and the current thickness and color. The receiver itself
    /// is left unchanged.
    /// </summary>
    public virtual elmevio.logic.intf.types.BorderLine setLineStyle(LineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new BorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.logic.intf.types.BorderLine setThickness(Length thickness) {
      schema.runtime.err.SchemaException.ensure(thickness != null);
      return new BorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.logic.intf.types.BorderLine setColor(Color color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new BorderLine(lineStyle, thickness, color);
    }

    public override bool Equals(object obj) {
      return obj is BorderLine && eq((BorderLine) obj);
    }

    public virtual bool eq(BorderLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares style, then thickness, then color, and stops at the first mismatch.
      return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    /// <summary>
    /// Two missing styles count as equal, and a missing style against a present one counts as
    /// unequal. The thickness and color helpers follow the same pattern.
    /// </summary>
    private static bool eqLineStyle(elmevio.logic.intf.types.BorderLine o1, elmevio.logic.intf.types.BorderLine o2) {
      LineStyle lineStyle1 = o1.getLineStyle();
      LineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.logic.intf.types.BorderLine o1, elmevio.logic.intf.types.BorderLine o2) {
      Length thickness1 = o1.getThickness();
      Length thickness2 = o2.getThickness();
      if (thickness1 == null) {
        return thickness2 == null;
      }
      return thickness2 != null && thickness1.eq(thickness2);
    }

    private static bool eqColor(elmevio.logic.intf.types.BorderLine o1, elmevio.logic.intf.types.BorderLine o2) {
      Color color1 = o1.getColor();
      Color color2 = o2.getColor();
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

    /// <summary>
    /// Calls GetHashCode on each field directly. This relies on the non-null rule kept by create
    /// and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own constant added before the XOR. Without the offsets, two
        // fields with equal hashes would cancel each other out; with them, they do not simply
        // cancel.
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= thickness.GetHashCode() + -243831772;
        h ^= color.GetHashCode() + -1610449901;
        // A computed zero is replaced by TYPE_HASH so the cache check above still sees the hash as
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
