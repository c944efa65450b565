/*
 * Models the outcome of a query-info step as one of two variants: ok, which carries a QueryInfo,
 * or cancel, which carries nothing and is served from one cached instance. Callers test isOk or
 * isCancel and read the payload with asOk, which is valid only for ok. Equality compares the
 * variant first and then the payload, and the hash code is computed once and cached as in
 * QueryInfo.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.misc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryInfoResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -750341837;

    private int hash;

    /// <summary>
    /// Cancel has variant 1 and a null value, so createCancel returns this one shared instance
    /// every time.
    /// </summary>
    private static readonly QueryInfoResult CONST_CANCEL = new QueryInfoResult(1);

    private readonly int variant;

    private readonly object value;

    private QueryInfoResult(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private QueryInfoResult(int variant, object value) {
      hash = 0;
      // Rejects a null payload through ensure, so createOk(null) cannot produce an ok with an
      // empty value.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.misc.QueryInfoResult createOk(elmevio.odl.intf.types.misc.QueryInfo value) {
      return new QueryInfoResult(0, value);
    }

    public static elmevio.odl.intf.types.misc.QueryInfoResult createCancel() {
      return CONST_CANCEL;
    }

    public virtual bool isOk() {
      return variant == 0;
    }

    /// <summary>
    /// Callers must check isOk first. The cast matches because the only value-carrying instance
    /// comes from createOk, which stores a QueryInfo.
    /// </summary>
    public virtual elmevio.odl.intf.types.misc.QueryInfo asOk() {
      schema.runtime.err.SchemaException.ensure(isOk());
      return (elmevio.odl.intf.types.misc.QueryInfo) value;
    }

    public virtual bool isCancel() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isOk() && !isCancel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Performs the same exhaustiveness check as match. For ok it also calls asOk, which runs the
    /// isOk check and reads the payload, and then discards the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOk()) {
        asOk();
      } else if (isCancel()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOk()) {
        name = new java.lang.StringBuffer().append("ok(").append((object) asOk()).append(")").ToString();
      } else if (isCancel()) {
        name = "cancel";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(QueryInfoResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match first. Two cancels both hold null, and two ok values compare their
      // payloads through QueryInfo's Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is QueryInfoResult && eq((QueryInfoResult) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Worked example: ok gives 0 * (0 - 79) + 1601 = 1601 and XORs in the payload hash. Cancel
        // gives 1 * (1 - 79) + 1601 = 1523 and XORs in TYPE_HASH, because its value is null.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // As in QueryInfo, a computed 0 is replaced by TYPE_HASH so the cache counts as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
