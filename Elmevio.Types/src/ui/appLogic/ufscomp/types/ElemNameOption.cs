/*
 * An optional ElemName: either none, a shared singleton, or a value that wraps an ElemName in a
 * new instance. A variant number, 0 for none and 1 for value, drives the is methods, asValue,
 * match, ToString and eq. GetHashCode seeds from that number and folds in the wrapped value's hash
 * when one is present.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemNameOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 834136047;

    /// <summary>
    /// Lazily cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private static readonly ElemNameOption CONST_NONE = new ElemNameOption(0);

    private readonly int variant;

    /// <summary>
    /// The wrapped ElemName for variant 1; null for none.
    /// </summary>
    private readonly object value;

    private ElemNameOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so a value variant always carries an ElemName.
    /// </summary>
    private ElemNameOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.appLogic.ufscomp.types.ElemNameOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.ui.appLogic.ufscomp.types.ElemNameOption createValue(ElemName value) {
      return new ElemNameOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    /// <summary>
    /// Fails the ensure unless this is a value variant, so callers test isValue first.
    /// </summary>
    public virtual ElemName asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (ElemName) value;
    }

    public virtual void match() {
      if (!isNone() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// For a value variant it calls asValue, which checks the tag again. It throws only for an
    /// unknown variant.
    /// </summary>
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

    public virtual bool eq(ElemNameOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variants must match, and the payloads must both be null or be equal by Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ElemNameOption && eq((ElemNameOption) obj);
    }

    /// <summary>
    /// For none, h is 1601 ^ TYPE_HASH. For a value, h is 1523 XORed with the payload's hash. A
    /// zero result is replaced by TYPE_HASH so the cache marker 0 is never stored.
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
