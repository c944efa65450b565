/*
 * Models an optional group reference as a tagged value. Variant 0 is none and has no value;
 * variant 1 holds a GroupRef. The none case is one shared instance, while createGroup makes a new
 * object each time and its constructor rejects a null GroupRef. Callers test isNone or isGroup
 * before calling asGroup, which fails for the wrong variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1985939532;

    private int hash;

    /// <summary>
    /// The single none instance returned by createNone, so none values are also reference-equal.
    /// </summary>
    private static readonly GroupOption CONST_NONE = new GroupOption(0);

    private readonly int variant;

    private readonly object value;

    private GroupOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private GroupOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.GroupOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.odl.intf.types.erschema.GroupOption createGroup(elmevio.odl.intf.types.erschema.GroupRef value) {
      return new GroupOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isGroup() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.GroupRef asGroup() {
      schema.runtime.err.SchemaException.ensure(isGroup());
      return (elmevio.odl.intf.types.erschema.GroupRef) value;
    }

    public virtual void match() {
      if (!isNone() && !isGroup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isGroup()) {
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
        name = new java.lang.StringBuffer().append("group(").append((object) asGroup()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// The variants must match first. The values are then compared with Equals, and two null values
    /// (both none) count as equal.
    /// </summary>
    public virtual bool eq(GroupOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupOption && eq((GroupOption) obj);
    }

    /// <summary>
    /// Mixes a variant seed with the value's hash, or with TYPE_HASH when there is no value. The
    /// seed variant*(variant-79)+1601 gives 1601 for none and 1*(-78)+1601 = 1523 for a group. A
    /// result of 0 is replaced by TYPE_HASH to keep the cache valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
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
