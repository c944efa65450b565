/*
 * Immutable two-case value: either a text string (variant 0) or a CSSParams set (variant 1), held
 * in a single object field. createText and createCssParams choose the case. isText and isCssParams
 * test it, and asText and asCssParams check it before casting the stored object back. match and
 * matchUnpack throw Err.errM for a variant outside these two, and ToString throws
 * SchemaException.err for one. Equality and hashing take both the variant number and the stored
 * value into account.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLTagParamValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1863940659;

    private int hash;

    /// <summary>
    /// 0 for text and 1 for CSSParams. Only the two factory methods set it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The non-null check sits here rather than in the factories, so createText(null) and
    /// createCssParams(null) are both caught.
    /// </summary>
    private HTMLTagParamValue(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue createText(string value) {
      return new HTMLTagParamValue(0, value);
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParamValue createCssParams(elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams value) {
      return new HTMLTagParamValue(1, value);
    }

    public virtual bool isText() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure check guards the cast below, so calling this on a CSSParams value fails the check
    /// instead of attempting an invalid cast.
    /// </summary>
    public virtual string asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (string) value;
    }

    public virtual bool isCssParams() {
      return variant == 1;
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams asCssParams() {
      schema.runtime.err.SchemaException.ensure(isCssParams());
      return (elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams) value;
    }

    public virtual void match() {
      if (!isText() && !isCssParams()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match, but also calls the accessor of the active case, so the variant check
    /// inside asText or asCssParams runs as well.
    /// </summary>
    public virtual void matchUnpack() {
      if (isText()) {
        asText();
      } else if (isCssParams()) {
        asCssParams();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces, for example, "text(bold)" for a text value, or "cssParams(...)" using the
    /// CSSParams string form.
    /// </summary>
    public override string ToString() {
      string name;
      if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
      } else if (isCssParams()) {
        name = new java.lang.StringBuffer().append("cssParams(").append((object) asCssParams()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(HTMLTagParamValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match first, so text and CSSParams values never compare equal. The
      // stored objects are then compared with Equals, which for strings is value equality.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is HTMLTagParamValue && eq((HTMLTagParamValue) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds from the variant: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
        // 1*(1-79)+1601 = 1523. The two cases therefore start from different seeds before the
        // value's hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // Strings are hashed with StringImpl.hashCode and other values with their own
          // GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // 0 marks an uncomputed hash, so a zero result is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
