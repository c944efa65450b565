/*
 * Represents an optional Entities value as a tagged variant: variant 0 is none and carries no
 * value, and variant 1 wraps a non-null Entities. createNone returns the single shared CONST_NONE.
 * createValue builds a new instance whose constructor checks the value with ensure. Callers test
 * isNone or isValue before calling asValue, which checks the variant via ensure before casting.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1188301898;

    private int hash;

    private static readonly EntitiesOption CONST_NONE = new EntitiesOption(0);

    /// <summary>
    /// 0 for none and 1 for value; these are the only two variants the factory methods create.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private EntitiesOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private EntitiesOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.appLogic.mgrs.types.EntitiesOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.ui.appLogic.mgrs.types.EntitiesOption createValue(elmevio.ui.appLogic.mgrs.types.Entities value) {
      return new EntitiesOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual elmevio.ui.appLogic.mgrs.types.Entities asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.ui.appLogic.mgrs.types.Entities) value;
    }

    /// <summary>
    /// Throws the result of Err.errM when the variant is neither none nor value.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntitiesOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant and equal payloads. Two none instances compare equal because
      // both of their values are null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntitiesOption && eq((EntitiesOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant. Variant 0 gives 0*(-79)+1601 = 1601, which is then
        // XORed with TYPE_HASH. Variant 1 gives 1*(-78)+1601 = 1523, which is then XORed with the
        // Entities hash.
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
