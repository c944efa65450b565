/*
 * Holds an immutable value made of a CaretPos, a text string and an isExpr flag. It is built
 * through create and changed by setters that each return a new instance with one field replaced.
 * create and the setters check caretPos and text for null with SchemaException.ensure. Equality
 * compares the caret position, then the text by content, then the flag, stopping at the first
 * mismatch. The hash combines all three fields and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TextWithCaretPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 175960228;

    /// <summary>
    /// Cached hash, where 0 marks it as not computed.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.intf.types.CaretPos caretPos;

    private readonly string text;

    /// <summary>
    /// Carried, compared and hashed like the other fields; nothing in this class branches on it
    /// except the hash.
    /// </summary>
    private readonly bool isExpr;

    private TextWithCaretPos(elmevio.sybelia.intf.types.CaretPos caretPos, string text, bool isExpr) {
      hash = 0;
      this.caretPos = caretPos;
      this.text = text;
      this.isExpr = isExpr;
    }

    /// <summary>
    /// Only caretPos and text are validated; isExpr accepts either value.
    /// </summary>
    public static elmevio.sybelia.intf.types.TextWithCaretPos create(elmevio.sybelia.intf.types.CaretPos caretPos, string text, bool isExpr) {
      schema.runtime.err.SchemaException.ensure(caretPos != null);
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new TextWithCaretPos(caretPos, text, isExpr);
    }

    public virtual elmevio.sybelia.intf.types.CaretPos getCaretPos() {
      return caretPos;
    }

    public virtual string getText() {
      return text;
    }

    public virtual bool getIsExpr() {
      return isExpr;
    }

    /// <summary>
    /// Returns a copy that keeps the current text and flag.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.TextWithCaretPos setCaretPos(elmevio.sybelia.intf.types.CaretPos caretPos) {
      schema.runtime.err.SchemaException.ensure(caretPos != null);
      return new TextWithCaretPos(caretPos, text, isExpr);
    }

    public virtual elmevio.sybelia.intf.types.TextWithCaretPos setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new TextWithCaretPos(caretPos, text, isExpr);
    }

    public virtual elmevio.sybelia.intf.types.TextWithCaretPos setIsExpr(bool isExpr) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextWithCaretPos(caretPos, text, isExpr);
    }

    public override bool Equals(object obj) {
      return obj is TextWithCaretPos && eq((TextWithCaretPos) obj);
    }

    public virtual bool eq(TextWithCaretPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so text and flag are only compared once the caret positions match.
      return eqCaretPos(this, obj) && eqText(this, obj) && eqIsExpr(this, obj);
    }

    private static bool eqCaretPos(elmevio.sybelia.intf.types.TextWithCaretPos o1, elmevio.sybelia.intf.types.TextWithCaretPos o2) {
      elmevio.sybelia.intf.types.CaretPos caretPos1 = o1.getCaretPos();
      elmevio.sybelia.intf.types.CaretPos caretPos2 = o2.getCaretPos();
      if (caretPos1 == null) {
        return caretPos2 == null;
      }
      return caretPos2 != null && caretPos1.eq(caretPos2);
    }

    private static bool eqText(elmevio.sybelia.intf.types.TextWithCaretPos o1, elmevio.sybelia.intf.types.TextWithCaretPos o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      // Text is compared by content with StringImpl.equals, not by reference.
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqIsExpr(elmevio.sybelia.intf.types.TextWithCaretPos o1, elmevio.sybelia.intf.types.TextWithCaretPos o2) {
      return o1.getIsExpr() == o2.getIsExpr();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("caretPos=");
      buffer.append((object) getCaretPos());
      buffer.append(", ");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("isExpr=");
      // The flag is appended through the bool overload, giving its textual form inside the braces.
      buffer.append(getIsExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in the caret hash and the text hash, each offset by a
    /// constant. It then XORs in one of two different constants chosen by isExpr, so two values
    /// that differ only in the flag get different hashes. A result of 0 is swapped for TYPE_HASH to
    /// keep the cache filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= caretPos.GetHashCode() + -1505774303;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= !isExpr ? -1789976464 : 1789976463;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
