/*
 * Represents an optional RSEntityParams as a two-variant value. Variant 0 means none and holds no
 * value; variant 1 holds a non-null RSEntityParams. Instances come only from createNone, which
 * always returns the shared CONST_NONE, and createValue. Callers test isNone or isValue before
 * calling asValue, which fails on the none variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntityParamsOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -30259905;

    /// <summary>
    /// Cached hash, where 0 means not computed.
    /// </summary>
    private int hash;

    private static readonly RSEntityParamsOption CONST_NONE = new RSEntityParamsOption(0);

    private readonly int variant;

    private readonly object value;

    private RSEntityParamsOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSEntityParamsOption(int variant, object value) {
      hash = 0;
      // A null payload is rejected, so createValue(null) fails here rather than producing a value
      // variant with nothing inside.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSEntityParamsOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.document.RSEntityParamsOption createValue(elmevio.reportschema.document.RSEntityParams value) {
      return new RSEntityParamsOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RSEntityParams asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.reportschema.document.RSEntityParams) value;
    }

    /// <summary>
    /// Throws Err.errM for any variant other than 0 or 1. matchUnpack makes the same check and also
    /// reads the payload of a value variant through asValue.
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

    public virtual bool eq(RSEntityParamsOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match first. The payloads are then compared with Equals, which for
      // RSEntityParams forwards to its eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSEntityParamsOption && eq((RSEntityParamsOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The start value depends on the variant: 0*(0-79)+1601 = 1601 for none, and 1*(1-79)+1601
        // = 1523 for a value. None then XORs in TYPE_HASH, and a value XORs in its payload's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // 0 stays reserved as the not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
