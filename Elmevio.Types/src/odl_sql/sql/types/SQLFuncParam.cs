/*
 * Represents a tagged value with two cases, each wrapping a SqlExpr: createSupported builds
 * variant 0 and createOther builds variant 1. Callers test the case with isSupported or isOther
 * and then read the expression through the matching accessor, whose ensure check rejects the wrong
 * case. Equality requires the same variant and Equals-equal expressions, and the hash is cached
 * after its first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLFuncParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1915420133;

    private int hash;

    /// <summary>
    /// Case tag, 0 for supported and 1 for other; it alone decides which accessor is allowed.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private SQLFuncParam(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.sql.types.SQLFuncParam createSupported(SqlExpr value) {
      return new SQLFuncParam(0, value);
    }

    public static elmevio.odl_sql.sql.types.SQLFuncParam createOther(SqlExpr value) {
      return new SQLFuncParam(1, value);
    }

    public virtual bool isSupported() {
      return variant == 0;
    }

    public virtual SqlExpr asSupported() {
      schema.runtime.err.SchemaException.ensure(isSupported());
      return (SqlExpr) value;
    }

    public virtual bool isOther() {
      return variant == 1;
    }

    public virtual SqlExpr asOther() {
      schema.runtime.err.SchemaException.ensure(isOther());
      return (SqlExpr) value;
    }

    public virtual void match() {
      if (!isSupported() && !isOther()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current case only to run its check and discards the expression; a
    /// tag outside 0 and 1 throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSupported()) {
        asSupported();
      } else if (isOther()) {
        asOther();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSupported()) {
        name = new java.lang.StringBuffer().append("supported(").append((object) asSupported()).append(")").ToString();
      } else if (isOther()) {
        name = new java.lang.StringBuffer().append("other(").append((object) asOther()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SQLFuncParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two params that hold equal expressions but were built by different factories are not
      // equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SQLFuncParam && eq((SQLFuncParam) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
        // 1*(1-79)+1601 = 1523, so the same expression hashes differently per case.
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
