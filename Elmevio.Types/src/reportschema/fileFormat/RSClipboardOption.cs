/*
 * Models an optional RSClipboardOld as a tagged value: variant 0 means none and carries no value,
 * and variant 1 means a clipboard and carries a non-null value. Both constructors are private, so
 * createNone and createClipboard are the only ways in, and the shown code only ever produces
 * variants 0 and 1. createNone hands out one shared instance. The is, as, match and ToString
 * methods branch on the variant, and eq and GetHashCode combine the variant with the carried
 * value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboardOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1965093590;

    private int hash;

    /// <summary>
    /// Single shared none instance, so every none returned by createNone is the same object and eq
    /// returns at its reference check.
    /// </summary>
    private static readonly RSClipboardOption CONST_NONE = new RSClipboardOption(0);

    private readonly int variant;

    private readonly object value;

    private RSClipboardOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSClipboardOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.fileFormat.RSClipboardOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.fileFormat.RSClipboardOption createClipboard(elmevio.reportschema.clipboard.RSClipboardOld value) {
      return new RSClipboardOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isClipboard() {
      return variant == 1;
    }

    /// <summary>
    /// The variant is checked before the cast, so calling this on none hits the
    /// SchemaException.ensure check rather than quietly returning the null value.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.RSClipboardOld asClipboard() {
      schema.runtime.err.SchemaException.ensure(isClipboard());
      return (elmevio.reportschema.clipboard.RSClipboardOld) value;
    }

    public virtual void match() {
      if (!isNone() && !isClipboard()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isClipboard()) {
        asClipboard();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isClipboard()) {
        name = new java.lang.StringBuffer().append("clipboard(").append((object) asClipboard()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSClipboardOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match, and the carried values are compared with their own Equals. Two
      // none values match through the both-null branch.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboardOption && eq((RSClipboardOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The variant seeds the hash: none gives 0*(0-79)+1601 = 1601 and clipboard gives
        // 1*(1-79)+1601 = 1523. Then none mixes in TYPE_HASH and clipboard mixes in the value's
        // hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
