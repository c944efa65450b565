/*
 * Union of two string-carrying variants: forward (0) or backward (1). There is no payload-free
 * variant, and the constructor rejects null, so every instance holds a non-null string. asForward
 * and asBackward check the variant before casting. Equality requires the same variant and the same
 * string content, and the hash is cached lazily from both.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OneWayRelName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1753245765;

    /// <summary>
    /// Lazily filled hash cache, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The null check lives in the constructor, so both factories inherit it.
    /// </summary>
    private OneWayRelName(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A new instance is built on every call; compare instances with eq or Equals.
    /// </summary>
    public static elmevio.ufn.intf.types.OneWayRelName createForward(string value) {
      return new OneWayRelName(0, value);
    }

    public static elmevio.ufn.intf.types.OneWayRelName createBackward(string value) {
      return new OneWayRelName(1, value);
    }

    public virtual bool isForward() {
      return variant == 0;
    }

    public virtual string asForward() {
      // Asking for the forward name of a backward instance fails here instead of returning its
      // string.
      schema.runtime.err.SchemaException.ensure(isForward());
      return (string) value;
    }

    public virtual bool isBackward() {
      return variant == 1;
    }

    public virtual string asBackward() {
      schema.runtime.err.SchemaException.ensure(isBackward());
      return (string) value;
    }

    public virtual void match() {
      if (!isForward() && !isBackward()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Each branch runs the matching accessor, so the variant check and the string cast are
    /// exercised.
    /// </summary>
    public virtual void matchUnpack() {
      if (isForward()) {
        asForward();
      } else if (isBackward()) {
        asBackward();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isForward()) {
        // For example, createForward("x") prints "forward(x)".
        name = new java.lang.StringBuffer().append("forward(").append(asForward()).append(")").ToString();
      } else if (isBackward()) {
        name = new java.lang.StringBuffer().append("backward(").append(asBackward()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(OneWayRelName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant is compared first, so forward("a") and backward("a") are unequal even though
      // the strings match.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is OneWayRelName && eq((OneWayRelName) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Forward seeds 1601 and backward seeds 1523 before the payload hash is mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // The payload is always a string here, so this branch applies, using the Java-style
          // string hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cache marker stays distinct.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
