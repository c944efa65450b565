/*
 * Two-variant union: none (variant 0, no payload, one shared instance) or group (variant 1)
 * carrying an int. The int is boxed as java.lang.Integer so it fits the shared object payload
 * field. asGroup checks the variant before unboxing, and match and matchUnpack throw on any other
 * variant. Equality, ToString and the lazily cached hash follow the variant-plus-payload scheme.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2050385718;

    private int hash;

    /// <summary>
    /// The one none instance returned by createNone; group values are created fresh on every call.
    /// </summary>
    private static readonly GroupFormat CONST_NONE = new GroupFormat(0);

    private readonly int variant;

    private readonly object value;

    private GroupFormat(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private GroupFormat(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.GroupFormat createNone() {
      return CONST_NONE;
    }

    public static elmevio.ufn.intf.types.GroupFormat createGroup(int value) {
      // The int is boxed so equality and hashing can go through the object payload. Integer
      // equality compares the numbers, so createGroup(3) equals another createGroup(3).
      return new GroupFormat(1, new java.lang.Integer(value));
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isGroup() {
      return variant == 1;
    }

    public virtual int asGroup() {
      // Calling asGroup on none fails the check instead of unboxing a null payload.
      schema.runtime.err.SchemaException.ensure(isGroup());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isNone() && !isGroup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isGroup()) {
        // Unpacks the group payload so that its cast and unboxing are exercised.
        asGroup();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isGroup()) {
        // For example, createGroup(3) prints "group(3)".
        name = new java.lang.StringBuffer().append("group(").append(asGroup()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant is compared first, then the boxed ints by value.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupFormat && eq((GroupFormat) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 seeds 1601 and variant 1 seeds 1523. none has no payload, so it mixes in
        // TYPE_HASH and always yields 1601 ^ TYPE_HASH.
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
