/*
 * Pairs a Rect with a background color string as an immutable value. Both fields are required:
 * create and each setter check for null, then build a new instance instead of changing this one.
 * Equality hands the rectangle comparison to Rect.eq and compares the color by string content. The
 * hash combines the Rect's own hash with the color's hash, is computed once and is cached in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawBgRect : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1405428301;

    private int hash;

    private readonly elmevio.renderschema.Rect rect;

    private readonly string bgColor;

    private DrawBgRect(elmevio.renderschema.Rect rect, string bgColor) {
      hash = 0;
      this.rect = rect;
      this.bgColor = bgColor;
    }

    public static elmevio.renderschema.DrawBgRect create(elmevio.renderschema.Rect rect, string bgColor) {
      // A null rect or bgColor fails the ensure check, so no instance holds a null field.
      schema.runtime.err.SchemaException.ensure(rect != null);
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      return new DrawBgRect(rect, bgColor);
    }

    public virtual elmevio.renderschema.Rect getRect() {
      return rect;
    }

    public virtual string getBgColor() {
      return bgColor;
    }

    public virtual elmevio.renderschema.DrawBgRect setRect(elmevio.renderschema.Rect rect) {
      schema.runtime.err.SchemaException.ensure(rect != null);
      return new DrawBgRect(rect, bgColor);
    }

    public virtual elmevio.renderschema.DrawBgRect setBgColor(string bgColor) {
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      return new DrawBgRect(rect, bgColor);
    }

    public override bool Equals(object obj) {
      return obj is DrawBgRect && eq((DrawBgRect) obj);
    }

    public virtual bool eq(DrawBgRect obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The rectangle is compared before the color, and when the rects differ the color is never
      // checked.
      return eqRect(this, obj) && eqBgColor(this, obj);
    }

    private static bool eqRect(elmevio.renderschema.DrawBgRect o1, elmevio.renderschema.DrawBgRect o2) {
      elmevio.renderschema.Rect rect1 = o1.getRect();
      elmevio.renderschema.Rect rect2 = o2.getRect();
      if (rect1 == null) {
        return rect2 == null;
      }
      return rect2 != null && rect1.eq(rect2);
    }

    private static bool eqBgColor(elmevio.renderschema.DrawBgRect o1, elmevio.renderschema.DrawBgRect o2) {
      string bgColor1 = o1.getBgColor();
      string bgColor2 = o2.getBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && com.ms.vjsharp.lang.StringImpl.equals(bgColor1, (object) bgColor2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rect=");
      // The cast selects the object overload of append, which writes the Rect's string form.
      buffer.append((object) getRect());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append(getBgColor());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // rect is used without a null guard, which relies on create and setRect rejecting null.
        h ^= rect.GetHashCode() + -605702348;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(bgColor) + 1686435534;
        // A computed 0 becomes TYPE_HASH, so 0 stays reserved for a hash that has not been
        // computed yet.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
