/*
 * Holds one immutable, non-null string. create and setText both reject null, and setText returns a
 * new instance rather than changing this one. Equality compares the text by content, and the hash
 * is derived from that text once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertPar : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -258263538;

    /// <summary>
    /// Zero until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly string text;

    private ConvertPar(string text) {
      hash = 0;
      this.text = text;
    }

    public static elmevio.convertschema.ConvertPar create(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ConvertPar(text);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.convertschema.ConvertPar setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ConvertPar(text);
    }

    public override bool Equals(object obj) {
      return obj is ConvertPar && eq((ConvertPar) obj);
    }

    /// <summary>
    /// Returns true for the same reference or for equal text; a null argument gives false.
    /// </summary>
    public virtual bool eq(ConvertPar obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj);
    }

    /// <summary>
    /// Compares the characters through StringImpl.equals, so two distinct string objects with the
    /// same content match.
    /// </summary>
    private static bool eqText(elmevio.convertschema.ConvertPar o1, elmevio.convertschema.ConvertPar o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Hashes the text with StringImpl.hashCode, adds a fixed offset and XORs the sum into
    /// TYPE_HASH. A zero result is stored as TYPE_HASH, so zero stays the marker for an empty
    /// cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
