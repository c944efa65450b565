/*
 * An immutable description of one primary-key column: its SQL column name, its ER-side DataType
 * and its SQL type name. All three must be non-null at create and in every setter, and each setter
 * rebuilds the object with the other two fields copied over. Equality checks the name, then the ER
 * type, then the SQL type, and strings are compared by content through StringImpl.equals. The hash
 * code is computed once from all three fields and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PKColumn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1853169969;

    /// <summary>
    /// A hash cache filled on first use. The value 0 marks it as empty, so the stored value is
    /// never 0.
    /// </summary>
    private int hash;

    private readonly string sqlColumn;

    private readonly elmevio.odl.intf.types.datatypes.DataType erType;

    private readonly string sqlType;

    /// <summary>
    /// Only create and the setters call this, each after its null checks, so all three fields stay
    /// non-null for the life of the object.
    /// </summary>
    private PKColumn(string sqlColumn, elmevio.odl.intf.types.datatypes.DataType erType, string sqlType) {
      hash = 0;
      this.sqlColumn = sqlColumn;
      this.erType = erType;
      this.sqlType = sqlType;
    }

    public static elmevio.odl.intf.types.erschema.PKColumn create(string sqlColumn, elmevio.odl.intf.types.datatypes.DataType erType, string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      schema.runtime.err.SchemaException.ensure(erType != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual string getSqlColumn() {
      return sqlColumn;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getErType() {
      return erType;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumn setSqlColumn(string sqlColumn) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumn setErType(elmevio.odl.intf.types.datatypes.DataType erType) {
      schema.runtime.err.SchemaException.ensure(erType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumn setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public override bool Equals(object obj) {
      return obj is PKColumn && eq((PKColumn) obj);
    }

    public virtual bool eq(PKColumn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Column names are compared first, and evaluation stops at the first field that differs.
      return eqSqlColumn(this, obj) && eqErType(this, obj) && eqSqlType(this, obj);
    }

    private static bool eqSqlColumn(elmevio.odl.intf.types.erschema.PKColumn o1, elmevio.odl.intf.types.erschema.PKColumn o2) {
      string sqlColumn1 = o1.getSqlColumn();
      string sqlColumn2 = o2.getSqlColumn();
      if (sqlColumn1 == null) {
        return sqlColumn2 == null;
      }
      // Compares string contents, not references, so two separately built columns with the same
      // name match.
      return sqlColumn2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlColumn1, (object) sqlColumn2);
    }

    private static bool eqErType(elmevio.odl.intf.types.erschema.PKColumn o1, elmevio.odl.intf.types.erschema.PKColumn o2) {
      elmevio.odl.intf.types.datatypes.DataType erType1 = o1.getErType();
      elmevio.odl.intf.types.datatypes.DataType erType2 = o2.getErType();
      if (erType1 == null) {
        return erType2 == null;
      }
      return erType2 != null && erType1.eq(erType2);
    }

    private static bool eqSqlType(elmevio.odl.intf.types.erschema.PKColumn o1, elmevio.odl.intf.types.erschema.PKColumn o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    /// <summary>
    /// For a column named ID of SQL type INTEGER this renders as {sqlColumn=ID, erType=...,
    /// sqlType=INTEGER}, with erType printed by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlColumn=");
      buffer.append(getSqlColumn());
      buffer.append(", ");
      buffer.append("erType=");
      buffer.append((object) getErType());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Strings are hashed with StringImpl.hashCode to pair with the StringImpl.equals test in eq,
    /// so equal columns get equal hashes. The nonzero fallback stops the cache from recomputing
    /// when the XOR comes out as 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlColumn) + 1819074420;
        h ^= erType.GetHashCode() + 1674984151;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
