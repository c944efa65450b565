/*
 * Reports the result of looking up a parameter list as one of three cases: param with an
 * OddlParameterArray, notFound, or error. The two payload-free cases are shared singletons, while
 * param always carries a non-null array. Callers test with isParam, isNotFound or isError, and
 * only param has an accessor. Hashing follows the same cached variant-and-value scheme as
 * QueryMetaRes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.parameters {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OddlParameterArrayOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -341778014;

    private int hash;

    /// <summary>
    /// Shared instances for the cases without a payload; the factories return these instead of
    /// allocating new ones.
    /// </summary>
    private static readonly OddlParameterArrayOption CONST_NOTFOUND = new OddlParameterArrayOption(1);

    private static readonly OddlParameterArrayOption CONST_ERROR = new OddlParameterArrayOption(2);

    private readonly int variant;

    private readonly object value;

    private OddlParameterArrayOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private OddlParameterArrayOption(int variant, object value) {
      hash = 0;
      // Only param uses this constructor, so its array can never be null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.parameters.OddlParameterArrayOption createParam(elmevio.odl.intf.types.parameters.OddlParameterArray value) {
      return new OddlParameterArrayOption(0, value);
    }

    public static elmevio.odl.intf.types.parameters.OddlParameterArrayOption createNotFound() {
      return CONST_NOTFOUND;
    }

    public static elmevio.odl.intf.types.parameters.OddlParameterArrayOption createError() {
      return CONST_ERROR;
    }

    public virtual bool isParam() {
      return variant == 0;
    }

    /// <summary>
    /// Throws via SchemaException.ensure unless this is the param case.
    /// </summary>
    public virtual elmevio.odl.intf.types.parameters.OddlParameterArray asParam() {
      schema.runtime.err.SchemaException.ensure(isParam());
      return (elmevio.odl.intf.types.parameters.OddlParameterArray) value;
    }

    public virtual bool isNotFound() {
      return variant == 1;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isParam() && !isNotFound() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Only param has a payload to unpack. The other two known cases do nothing, and any other
    /// variant throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isParam()) {
        asParam();
      } else if (isNotFound()) {
      } else if (isError()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isParam()) {
        name = new java.lang.StringBuffer().append("param(").append((object) asParam()).append(")").ToString();
      } else if (isNotFound()) {
        name = "notFound";
      } else if (isError()) {
        name = "error";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(OddlParameterArrayOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For param, the arrays are compared with Equals, which OddlParameterArray forwards to its
      // backing array.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is OddlParameterArrayOption && eq((OddlParameterArrayOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: notFound (variant 1) gives 1 * (1 - 79) + 1601 = 1523, which is XORed with
        // TYPE_HASH because it has no value. error (variant 2) gives 1447 and is treated the same
        // way.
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
