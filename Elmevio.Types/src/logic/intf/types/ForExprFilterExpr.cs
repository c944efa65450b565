/*
 * Holds either an expression id string (variant 0) or a ForEntity (variant 1) as an immutable
 * tagged value. createExprId and createForEntity are the only ways in. Callers check isExprId or
 * isForEntity before calling asExprId or asForEntity, because the accessor for the other kind
 * fails its SchemaException check. Two values are equal when their variants match and their
 * payloads are Equals, and the hash is cached after the first call.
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
  public class ForExprFilterExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Used in place of a computed hash of 0, so that the 0 stored in hash can keep meaning not yet
    /// computed.
    /// </summary>
    private const int TYPE_HASH = 1415768683;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// A null payload fails the ensure check for both kinds, so every instance carries a non-null
    /// id or ForEntity.
    /// </summary>
    private ForExprFilterExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ForExprFilterExpr createExprId(string value) {
      return new ForExprFilterExpr(0, value);
    }

    public static elmevio.logic.intf.types.ForExprFilterExpr createForEntity(ForEntity value) {
      return new ForExprFilterExpr(1, value);
    }

    public virtual bool isExprId() {
      return variant == 0;
    }

    /// <summary>
    /// The string cast matches the payload type only because createExprId is the sole path to
    /// variant 0.
    /// </summary>
    public virtual string asExprId() {
      schema.runtime.err.SchemaException.ensure(isExprId());
      return (string) value;
    }

    public virtual bool isForEntity() {
      return variant == 1;
    }

    public virtual ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (ForEntity) value;
    }

    public virtual void match() {
      if (!isExprId() && !isForEntity()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isExprId()) {
        asExprId();
      } else if (isForEntity()) {
        asForEntity();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isExprId()) {
        // The id is appended as a string, so an id abc prints as exprId(abc); the ForEntity branch
        // goes through the object overload instead.
        name = new java.lang.StringBuffer().append("exprId(").append(asExprId()).append(")").ToString();
      } else if (isForEntity()) {
        name = new java.lang.StringBuffer().append("forEntity(").append((object) asForEntity()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ForExprFilterExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two ids match by string content through Equals, so separately built id strings with the
      // same characters compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ForExprFilterExpr && eq((ForExprFilterExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // For the id variant the hash comes from the StringImpl helper rather than
          // string.GetHashCode. For example, an id under variant 0 starts from the seed 1601, and
          // that string hash is XORed into it.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is swapped for TYPE_HASH so the zero check above does not treat a computed
        // hash as missing and recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
