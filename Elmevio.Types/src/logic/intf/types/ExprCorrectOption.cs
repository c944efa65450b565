/*
 * Holds one of two immutable outcomes: ok (variant 0, no payload, one shared instance) or error
 * (variant 1, carrying a non-null ExprErrorDescr). Callers test isOk or isError before asError,
 * which enforces the variant, and equality and the cached hash both combine variant and payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprCorrectOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1751052650;

    private int hash;

    /// <summary>
    /// Every createOk call returns this instance, so ok values are also equal by reference.
    /// </summary>
    private static readonly ExprCorrectOption CONST_OK = new ExprCorrectOption(0);

    private readonly int variant;

    private readonly object value;

    private ExprCorrectOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ExprCorrectOption(int variant, object value) {
      hash = 0;
      // An error with a null description is rejected here, so only the ok variant has a null
      // value.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ExprCorrectOption createOk() {
      return CONST_OK;
    }

    public static elmevio.logic.intf.types.ExprCorrectOption createError(elmevio.logic.intf.types.ExprErrorDescr value) {
      return new ExprCorrectOption(1, value);
    }

    public virtual bool isOk() {
      return variant == 0;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    public virtual elmevio.logic.intf.types.ExprErrorDescr asError() {
      // Calling asError on an ok value fails this check instead of returning null.
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.logic.intf.types.ExprErrorDescr) value;
    }

    /// <summary>
    /// Throws only for a variant other than 0 or 1, which createOk and createError never produce.
    /// </summary>
    public virtual void match() {
      if (!isOk() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isOk()) {
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOk()) {
        name = "ok";
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExprCorrectOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The payload is compared with Equals, not the payload type's eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprCorrectOption && eq((ExprCorrectOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523; ok then
        // XORs 1601 with TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks an empty cache, so a zero hash is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
