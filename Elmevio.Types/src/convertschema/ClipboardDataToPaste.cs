/*
 * Tagged choice of what to paste, kept in the single value field: variant 0 holds an RSClipboard,
 * 1 an HtmlData and 2 a plain string. The private constructor refuses a null payload, so each
 * factory fails the ensure check on null input and every instance carries a value. Each asX
 * accessor checks the variant before casting, match only checks that the variant is known, and
 * matchUnpack also runs the matching accessor. ToString, eq and GetHashCode dispatch on variant
 * and then on the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardDataToPaste : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 798379640;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private ClipboardDataToPaste(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.ClipboardDataToPaste createOwn(elmevio.reportschema.clipboard.RSClipboard value) {
      return new ClipboardDataToPaste(0, value);
    }

    public static elmevio.convertschema.ClipboardDataToPaste createHtml(elmevio.convertschema.HtmlData value) {
      return new ClipboardDataToPaste(1, value);
    }

    public static elmevio.convertschema.ClipboardDataToPaste createTxt(string value) {
      return new ClipboardDataToPaste(2, value);
    }

    public virtual bool isOwn() {
      return variant == 0;
    }

    /// <summary>
    /// Fails the ensure check for the html or txt variant rather than letting the cast below throw
    /// on a wrong payload type.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.RSClipboard asOwn() {
      schema.runtime.err.SchemaException.ensure(isOwn());
      return (elmevio.reportschema.clipboard.RSClipboard) value;
    }

    public virtual bool isHtml() {
      return variant == 1;
    }

    public virtual elmevio.convertschema.HtmlData asHtml() {
      schema.runtime.err.SchemaException.ensure(isHtml());
      return (elmevio.convertschema.HtmlData) value;
    }

    public virtual bool isTxt() {
      return variant == 2;
    }

    public virtual string asTxt() {
      schema.runtime.err.SchemaException.ensure(isTxt());
      return (string) value;
    }

    public virtual void match() {
      if (!isOwn() && !isHtml() && !isTxt()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Reads the payload through the accessor of its own variant, so the ensure check inside that
    /// accessor passes by construction.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOwn()) {
        asOwn();
      } else if (isHtml()) {
        asHtml();
      } else if (isTxt()) {
        asTxt();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOwn()) {
        name = new java.lang.StringBuffer().append("own(").append((object) asOwn()).append(")").ToString();
      } else if (isHtml()) {
        name = new java.lang.StringBuffer().append("html(").append((object) asHtml()).append(")").ToString();
      } else if (isTxt()) {
        name = new java.lang.StringBuffer().append("txt(").append(asTxt()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ClipboardDataToPaste obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ClipboardDataToPaste && eq((ClipboardDataToPaste) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant term 1601 for own, 1523 for html and 1447 for txt; a string payload is then
        // hashed with StringImpl.hashCode and any other payload with its own GetHashCode.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is stored as TYPE_HASH because 0 marks the cache as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
