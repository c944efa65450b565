/*
 * Immutable two-case value: either a result wrapping an RSMargin (variant 0) or an error (variant
 * 1) with no payload. createResult and createError are the only ways to build one, and every error
 * is the single shared CONST_ERROR object. Callers test isResult or isError before calling
 * asResult, which enforces the result case. Equality and the lazily cached hash are both keyed on
 * the variant and the wrapped value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSMarginResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1059797940;

    private int hash;

    /// <summary>
    /// Shared error instance: the error case carries no value, so one object serves every
    /// createError call.
    /// </summary>
    private static readonly RSMarginResult CONST_ERROR = new RSMarginResult(1);

    private readonly int variant;

    private readonly object value;

    private RSMarginResult(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only for the result case. A null payload is rejected here, so asResult never returns
    /// null.
    /// </summary>
    private RSMarginResult(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSMarginResult createResult(elmevio.reportschema.document.RSMargin value) {
      return new RSMarginResult(0, value);
    }

    public static elmevio.reportschema.document.RSMarginResult createError() {
      return CONST_ERROR;
    }

    public virtual bool isResult() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through SchemaException.ensure on the error case, so check isResult first.
    /// </summary>
    public virtual elmevio.reportschema.document.RSMargin asResult() {
      schema.runtime.err.SchemaException.ensure(isResult());
      return (elmevio.reportschema.document.RSMargin) value;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isResult() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isResult()) {
        asResult();
      } else if (isError()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isResult()) {
        name = new java.lang.StringBuffer().append("result(").append((object) asResult()).append(")").ToString();
      } else if (isError()) {
        name = "error";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSMarginResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same variant and an equal payload. The payload is compared with Equals, and two
      // null payloads count as equal, which is how two error values match.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSMarginResult && eq((RSMarginResult) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seed from the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks the cache as empty, so a computed zero is replaced by TYPE_HASH; otherwise
        // the hash would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
