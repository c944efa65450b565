/*
 * Holds one simplified HTML element, either a text run or a table, stored as a variant tag (0
 * text, 1 table) plus the payload object. createText and createTable are the only ways to build
 * one. isText and isTable report the case, and asText or asTable return the payload after an
 * ensure check that the case matches. Equality requires the same tag and payloads equal by their
 * own Equals. The hash starts from the tag before mixing in the payload's hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -767528622;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private SimplifiedHTMLElem(int variant, object value) {
      hash = 0;
      // A null payload fails here, so every element holds a non-null text or table.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText value) {
      return new SimplifiedHTMLElem(0, value);
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem createTable(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable value) {
      return new SimplifiedHTMLElem(1, value);
    }

    public virtual bool isText() {
      return variant == 0;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText) value;
    }

    public virtual bool isTable() {
      return variant == 1;
    }

    /// <summary>
    /// Call only after isTable() is true; a text element fails the ensure here.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable asTable() {
      schema.runtime.err.SchemaException.ensure(isTable());
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable) value;
    }

    public virtual void match() {
      if (!isText() && !isTable()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the matching accessor for its check and discards the result; a tag other than 0 or 1
    /// throws via Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isText()) {
        asText();
      } else if (isTable()) {
        asTable();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Yields text(...) or table(...) wrapped around the payload's own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append((object) asText()).append(")").ToString();
      } else if (isTable()) {
        name = new java.lang.StringBuffer().append("table(").append((object) asTable()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SimplifiedHTMLElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLElem && eq((SimplifiedHTMLElem) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag seed: text gives 0*(0-79)+1601 = 1601, and table gives 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A 0 result is replaced by TYPE_HASH so the cached value is never mistaken for "not
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
