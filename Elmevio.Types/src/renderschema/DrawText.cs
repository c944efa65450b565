/*
 * Immutable record for drawing a piece of text: a position, bold and italic flags, a font name and
 * size, a density value, the text and a color. create is the only public way in; it rejects a null
 * font name, text or color and accepts any value for the six other fields. Each set method returns
 * a new instance with one field replaced and leaves the receiver as it was, so instances can be
 * shared freely. Equality goes field by field through eq and its private helpers, and ToString
 * prints every field in declaration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawText : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -762246991;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly bool bold;

    private readonly bool italic;

    private readonly string fontName;

    private readonly long fontSize;

    private readonly long density;

    private readonly string text;

    private readonly string color;

    /// <summary>
    /// Stores its arguments without checks, so only create and the set methods call it, and they
    /// run their ensure checks first.
    /// </summary>
    private DrawText(long x, long y, bool bold, bool italic, string fontName, long fontSize, long density, string text, string color) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.bold = bold;
      this.italic = italic;
      this.fontName = fontName;
      this.fontSize = fontSize;
      this.density = density;
      this.text = text;
      this.color = color;
    }

    /// <summary>
    /// Only the three string checks can fail; for example create(0, 0, false, false, "Sans", 12, 1,
    /// "Hi", null) fails on color before any object is built.
    /// </summary>
    public static elmevio.renderschema.DrawText create(long x, long y, bool bold, bool italic, string fontName, long fontSize, long density, string text, string color) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(fontName != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual bool getBold() {
      return bold;
    }

    public virtual bool getItalic() {
      return italic;
    }

    public virtual string getFontName() {
      return fontName;
    }

    public virtual long getFontSize() {
      return fontSize;
    }

    public virtual long getDensity() {
      return density;
    }

    public virtual string getText() {
      return text;
    }

    public virtual string getColor() {
      return color;
    }

    /// <summary>
    /// Like the other set methods, copies the eight remaining fields into a fresh instance, so
    /// d.setX(5).setY(7) allocates two objects and d keeps its old position.
    /// </summary>
    public virtual elmevio.renderschema.DrawText setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setBold(bool bold) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setItalic(bool italic) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    /// <summary>
    /// Repeats the non-null rule that create applies to fontName, so no instance reached through
    /// create and the setters holds a null string.
    /// </summary>
    public virtual elmevio.renderschema.DrawText setFontName(string fontName) {
      schema.runtime.err.SchemaException.ensure(fontName != null);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setFontSize(long fontSize) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setDensity(long density) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    public virtual elmevio.renderschema.DrawText setColor(string color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
    }

    /// <summary>
    /// Any argument that is not a DrawText, null included, gives false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DrawText && eq((DrawText) obj);
    }

    /// <summary>
    /// Checks identity first as a shortcut, then compares fields in declaration order and stops at
    /// the first mismatch; numbers and flags compare by value, strings by content.
    /// </summary>
    public virtual bool eq(DrawText obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqText(this, obj) && eqColor(this, obj);
    }

    private static bool eqX(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqBold(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getBold() == o2.getBold();
    }

    private static bool eqItalic(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getItalic() == o2.getItalic();
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal, a case create and the setters never
    /// produce; otherwise the strings compare by content through StringImpl.equals.
    /// </summary>
    private static bool eqFontName(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      string fontName1 = o1.getFontName();
      string fontName2 = o2.getFontName();
      if (fontName1 == null) {
        return fontName2 == null;
      }
      return fontName2 != null && com.ms.vjsharp.lang.StringImpl.equals(fontName1, (object) fontName2);
    }

    private static bool eqFontSize(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getFontSize() == o2.getFontSize();
    }

    private static bool eqDensity(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      return o1.getDensity() == o2.getDensity();
    }

    private static bool eqText(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqColor(elmevio.renderschema.DrawText o1, elmevio.renderschema.DrawText o2) {
      string color1 = o1.getColor();
      string color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && com.ms.vjsharp.lang.StringImpl.equals(color1, (object) color2);
    }

    /// <summary>
    /// Output looks like {x=10, y=20, bold=true, italic=false, fontName=Sans, fontSize=12,
    /// density=1, text=Hi, color=red}, with the strings printed unquoted.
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
      buffer.append("bold=");
      buffer.append(getBold());
      buffer.append(", ");
      buffer.append("italic=");
      buffer.append(getItalic());
      buffer.append(", ");
      buffer.append("fontName=");
      buffer.append(getFontName());
      buffer.append(", ");
      buffer.append("fontSize=");
      buffer.append(getFontSize());
      buffer.append(", ");
      buffer.append("density=");
      buffer.append(getDensity());
      buffer.append(", ");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append(getColor());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
