/*
 * Immutable two-case value: negative carries nothing, and positive carries a Privileges object.
 * Callers build it with createNegative or createPositive, test the case with isNegative or
 * isPositive, and read the payload with asPositive, which fails on the negative case. Equality,
 * the printed form and a lazily cached hash all come from the variant number plus the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegeKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -653191739;

    /// <summary>
    /// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Single shared negative instance. Every createNegative call returns it, so negatives are also
    /// equal by reference.
    /// </summary>
    private static readonly PrivilegeKind CONST_NEGATIVE = new PrivilegeKind(0);

    private readonly int variant;

    private readonly object value;

    private PrivilegeKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private PrivilegeKind(int variant, object value) {
      hash = 0;
      // A payload-carrying case must have a non-null value. The negative case uses the other
      // constructor and keeps null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.PrivilegeKind createNegative() {
      return CONST_NEGATIVE;
    }

    public static elmevio.odl.intf.types.erschema.PrivilegeKind createPositive(elmevio.odl.intf.types.erschema.Privileges value) {
      return new PrivilegeKind(1, value);
    }

    public virtual bool isNegative() {
      return variant == 0;
    }

    public virtual bool isPositive() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.Privileges asPositive() {
      // Fails through SchemaException.ensure on the negative case, so test isPositive first.
      schema.runtime.err.SchemaException.ensure(isPositive());
      return (elmevio.odl.intf.types.erschema.Privileges) value;
    }

    public virtual void match() {
      if (!isNegative() && !isPositive()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Does the same case check as match, but also reads the positive payload, so the ensure check
    /// in asPositive runs too.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNegative()) {
      } else if (isPositive()) {
        asPositive();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNegative()) {
        name = "negative";
      } else if (isPositive()) {
        name = new java.lang.StringBuffer().append("positive(").append((object) asPositive()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrivilegeKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variant numbers must match, and payloads compare with Equals. Two null payloads (both
      // negative) count as equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PrivilegeKind && eq((PrivilegeKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant seed: 0 gives 0*(-79)+1601 = 1601, and 1 gives 1*(-78)+1601 = 1523, before the
        // payload hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 would look uncached, so it is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
