/*
 * Immutable name and value pair for one HTML tag parameter, where the value is an
 * HTMLTagParamValue. Instances come only from create, which requires both parts to be non-null.
 * setName and setValue return new pairs and leave this one unchanged. Equality compares the name
 * through StringImpl and the value through HTMLTagParamValue.eq. GetHashCode mixes the same two
 * parts, so pairs that compare equal also hash alike, and the hash is computed on first request
 * and then kept in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLTagParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1491116510;

    /// <summary>
    /// Cached hash code. 0 means "not computed yet", which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value;

    /// <summary>
    /// Private, so every instance has passed the null checks in create or a setter. A new instance
    /// starts with hash 0, so a copy made by a setter computes its own hash instead of reusing the
    /// old one.
    /// </summary>
    private HTMLTagParam(string name, elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value) {
      hash = 0;
      this.name = name;
      this.value = value;
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam create(string name, elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new HTMLTagParam(name, value);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue getValue() {
      return value;
    }

    /// <summary>
    /// Builds a new pair that keeps the current value. The receiver keeps its old name.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new HTMLTagParam(name, value);
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam setValue(elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new HTMLTagParam(name, value);
    }

    public override bool Equals(object obj) {
      return obj is HTMLTagParam && eq((HTMLTagParam) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true without any field work.
    /// Otherwise the name and then the value must both match, and &amp;&amp; skips the value
    /// comparison once the names differ.
    /// </summary>
    public virtual bool eq(HTMLTagParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValue(this, obj);
    }

    /// <summary>
    /// Treats two null names as equal and one null as unequal. Otherwise it compares with
    /// StringImpl.equals, the same runtime whose hashCode GetHashCode uses, which keeps equality
    /// and hashing consistent.
    /// </summary>
    private static bool eqName(elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam o1, elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Compares values null-aware, delegating the real comparison to HTMLTagParamValue.eq, so a
    /// text value and a CSSParams value are never equal.
    /// </summary>
    private static bool eqValue(elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam o1, elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam o2) {
      elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value1 = o1.getValue();
      elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    /// <summary>
    /// Formats as "{name=..., value=...}", with the value shown through HTMLTagParamValue.ToString,
    /// for example "{name=class, value=text(x)}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed offset. The fields are
    /// dereferenced without null checks because create and the setters reject null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= value.GetHashCode() + -1593319903;
        // A result of 0 is replaced with TYPE_HASH, because 0 is the "not computed" marker and
        // would otherwise cause a recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
