/*
 * Immutable wrapper around one string, checked non-null, with value-based equality and a lazily
 * cached hash. setValue returns a new instance instead of changing this one; the new instance's
 * hash starts at 0 and is filled on its first GetHashCode call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PseudoClassCondition : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -823973887;

    private int hash;

    private readonly string value;

    private PseudoClassCondition(string value) {
      hash = 0;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition create(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PseudoClassCondition(value);
    }

    public virtual string getValue() {
      return value;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition setValue(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PseudoClassCondition(value);
    }

    public override bool Equals(object obj) {
      return obj is PseudoClassCondition && eq((PseudoClassCondition) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the single value string
    /// decides.
    /// </summary>
    public virtual bool eq(PseudoClassCondition obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj);
    }

    private static bool eqValue(elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition o1, elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition o2) {
      string value1 = o1.getValue();
      string value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    /// <summary>
    /// Produces text of the form {value=x}, reading the field through getValue.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Uses the same value offset as the attribute-condition classes but its own TYPE_HASH, so
      // equal strings hash differently across these types. A computed 0 is replaced by TYPE_HASH
      // because 0 marks an empty cache.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
