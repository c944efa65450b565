/*
 * Immutable label made of a text string and an SSFont, both required non-null by create and the
 * setters. Each setter returns a new label. eq compares the text by string content and the font
 * through SSFont.eq, and GetHashCode mixes both into a cached value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCLabel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1324532340;

    /// <summary>
    /// Cached hash code; 0 means not yet computed and is never stored as a result.
    /// </summary>
    private int hash;

    private readonly string text;

    private readonly SSFont font;

    private CCLabel(string text, SSFont font) {
      hash = 0;
      this.text = text;
      this.font = font;
    }

    public static elmevio.ui.compLib.types.CCLabel create(string text, SSFont font) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(font != null);
      return new CCLabel(text, font);
    }

    public virtual string getText() {
      return text;
    }

    public virtual SSFont getFont() {
      return font;
    }

    /// <summary>
    /// Returns a copy with only the text replaced; the font is carried over.
    /// </summary>
    public virtual elmevio.ui.compLib.types.CCLabel setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new CCLabel(text, font);
    }

    public virtual elmevio.ui.compLib.types.CCLabel setFont(SSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new CCLabel(text, font);
    }

    public override bool Equals(object obj) {
      return obj is CCLabel && eq((CCLabel) obj);
    }

    public virtual bool eq(CCLabel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqFont(this, obj);
    }

    private static bool eqText(elmevio.ui.compLib.types.CCLabel o1, elmevio.ui.compLib.types.CCLabel o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      // Strings are compared through StringImpl.equals rather than by reference, so separately
      // built equal texts match.
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqFont(elmevio.ui.compLib.types.CCLabel o1, elmevio.ui.compLib.types.CCLabel o2) {
      SSFont font1 = o1.getFont();
      SSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    /// <summary>
    /// Gives for example {text=OK, font=...}, with the font part taken from SSFont's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The text hash comes from StringImpl.hashCode, matching the StringImpl.equals test in
      // eqText. Each field term gets its own offset before being XORed onto TYPE_HASH, and a zero
      // result is remapped to TYPE_HASH to keep the cache marker free.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= font.GetHashCode() + -606049889;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
