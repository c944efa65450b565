/*
 * Represents one of two cases. The rgn case has variant 0 and wraps a non-null RCElemRgn. The
 * invisible case has variant 1 and carries nothing. One shared object stands for every invisible
 * value, while createRgn makes a new object each time. Callers branch on isRgn or isInvisible and
 * unwrap with asRgn. Equality compares the variant and the wrapped value, and the hash is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RCElemRgnOpt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -417984358;

    private int hash;

    /// <summary>
    /// Shared invisible instance, returned by createInvisible, so all invisible values are one
    /// object.
    /// </summary>
    private static readonly RCElemRgnOpt CONST_INVISIBLE = new RCElemRgnOpt(1);

    private readonly int variant;

    private readonly object value;

    private RCElemRgnOpt(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// A null region fails ensure here, so createRgn(null) is rejected.
    /// </summary>
    private RCElemRgnOpt(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.layout.types.RCElemRgnOpt createRgn(elmevio.sybelia.sybelia_doc.RCElemRgn value) {
      return new RCElemRgnOpt(0, value);
    }

    public static elmevio.sybelia.layout.types.RCElemRgnOpt createInvisible() {
      return CONST_INVISIBLE;
    }

    public virtual bool isRgn() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure on invisible, so check isRgn before unwrapping.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.RCElemRgn asRgn() {
      schema.runtime.err.SchemaException.ensure(isRgn());
      return (elmevio.sybelia.sybelia_doc.RCElemRgn) value;
    }

    public virtual bool isInvisible() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isRgn() && !isInvisible()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unwraps rgn and discards the value, accepts invisible, and throws through Err.errM for any
    /// other variant.
    /// </summary>
    public virtual void matchUnpack() {
      if (isRgn()) {
        asRgn();
      } else if (isInvisible()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives rgn(...) with the region's own text, or invisible.
    /// </summary>
    public override string ToString() {
      string name;
      if (isRgn()) {
        name = new java.lang.StringBuffer().append("rgn(").append((object) asRgn()).append(")").ToString();
      } else if (isInvisible()) {
        name = "invisible";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RCElemRgnOpt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Regions are compared with Equals. Two invisible values both hold null and so are equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RCElemRgnOpt && eq((RCElemRgnOpt) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 seeds 1601, and variant 1 seeds 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Only invisible reaches this branch, because rgn always holds a value.
          h ^= TYPE_HASH;
        }
        // Zero is swapped for TYPE_HASH so that zero keeps meaning not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
