/*
 * Holds one of two string-valued alternatives, an SQL table name or an SQL query, as an immutable
 * value tagged by an integer variant. The two static factories are the only way to build one, and
 * each fixes the variant. The is/as pairs read the variant back, and the as accessors guard
 * against being called on the wrong variant. Equality and the lazily cached hash both combine the
 * variant with the string, so a table name and a query with the same text stay distinct.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLTableDef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1680780581;

    /// <summary>
    /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 for a table name and 1 for a query, as set by the two factories.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private SQLTableDef(int variant, object value) {
      hash = 0;
      // Both factories pass their string through this null check.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.SQLTableDef createSqlTableName(string value) {
      return new SQLTableDef(0, value);
    }

    public static elmevio.odl.intf.types.erschema.SQLTableDef createSqlQuery(string value) {
      return new SQLTableDef(1, value);
    }

    public virtual bool isSqlTableName() {
      return variant == 0;
    }

    public virtual string asSqlTableName() {
      // Guarded with ensure, so the cast is only meant to be reached for the table-name variant.
      schema.runtime.err.SchemaException.ensure(isSqlTableName());
      return (string) value;
    }

    public virtual bool isSqlQuery() {
      return variant == 1;
    }

    public virtual string asSqlQuery() {
      schema.runtime.err.SchemaException.ensure(isSqlQuery());
      return (string) value;
    }

    public virtual void match() {
      if (!isSqlTableName() && !isSqlQuery()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isSqlTableName()) {
        asSqlTableName();
      } else if (isSqlQuery()) {
        asSqlQuery();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSqlTableName()) {
        name = new java.lang.StringBuffer().append("sqlTableName(").append(asSqlTableName()).append(")").ToString();
      } else if (isSqlQuery()) {
        name = new java.lang.StringBuffer().append("sqlQuery(").append(asSqlQuery()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SQLTableDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SQLTableDef && eq((SQLTableDef) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds by variant: 0 gives 0*(-79)+1601 = 1601 and 1 gives 1*(-78)+1601 = 1523, so the
        // two variants start from different values before the string hash is mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // Strings are hashed through StringImpl.hashCode rather than string.GetHashCode.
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
