/*
 * Holds exactly one of two column-width payloads, a ColWidth or a ColPct, as an immutable tagged
 * value: variant 0 marks a width, variant 1 a percentage, and value keeps the payload as object.
 * Callers build one with createWidth or createPct, test the case with isWidth or isPct, then read
 * the payload with the matching asWidth or asPct. The accessor fails its schema check if the case
 * is wrong. Equality, hashing and ToString all look at the variant tag first and then delegate to
 * the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColWidthOrPct : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Stored in place of a computed hash of 0, and XORed in if value is null.
    /// </summary>
    private const int TYPE_HASH = -1440581800;

    /// <summary>
    /// Lazily filled cache for GetHashCode; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private ColWidthOrPct(int variant, object value) {
      hash = 0;
      // Rejects a null payload, so every instance built through the factories carries a non-null
      // value.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct createWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth value) {
      return new ColWidthOrPct(0, value);
    }

    public static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct createPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct value) {
      return new ColWidthOrPct(1, value);
    }

    public virtual bool isWidth() {
      return variant == 0;
    }

    /// <summary>
    /// Call only after isWidth() returns true; for a pct instance the ensure fails before the cast
    /// is reached.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth asWidth() {
      schema.runtime.err.SchemaException.ensure(isWidth());
      return (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth) value;
    }

    public virtual bool isPct() {
      return variant == 1;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct asPct() {
      schema.runtime.err.SchemaException.ensure(isPct());
      return (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct) value;
    }

    /// <summary>
    /// Only the two factories set variant, to 0 or 1, so this throws only if variant holds some
    /// other value.
    /// </summary>
    public virtual void match() {
      if (!isWidth() && !isPct()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isWidth()) {
        asWidth();
      } else if (isPct()) {
        asPct();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isWidth()) {
        name = new java.lang.StringBuffer().append("width(").append((object) asWidth()).append(")").ToString();
      } else if (isPct()) {
        name = new java.lang.StringBuffer().append("pct(").append((object) asPct()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ColWidthOrPct obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only when both hold the same case and the payloads are equal by the payload's own
      // Equals; a width and a pct never compare equal, because the variant test fails first.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ColWidthOrPct && eq((ColWidthOrPct) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
        // 1*(1-79)+1601 = 1523, so the two cases start apart before the payload hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH, so the cache test above never mistakes a stored
        // result for "not computed" and recomputes on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
