/*
 * An immutable primary-key column record holding a SQL column name, a SQL type name and a
 * DataType. It carries the same three kinds of data as PKColumn, but with the SQL type placed
 * before the data type. Each setter checks its argument and returns a copy with one field
 * replaced. eq compares the three fields in declaration order, and GetHashCode caches an XOR of
 * the offset field hashes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PKColumnCompact : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -659740494;

    /// <summary>
    /// Holds the computed hash, or 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly string sqlCol;

    private readonly string sqlType;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private PKColumnCompact(string sqlCol, string sqlType, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.sqlCol = sqlCol;
      this.sqlType = sqlType;
      this.type = type;
    }

    /// <summary>
    /// The argument order is column, SQL type, data type, which differs from PKColumn.create. Two
    /// swapped string arguments would pass the null checks unnoticed.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.PKColumnCompact create(string sqlCol, string sqlType, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(sqlCol != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual string getSqlCol() {
      return sqlCol;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// The returned copy keeps sqlType and type from this instance, and this instance is not
    /// modified.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.PKColumnCompact setSqlCol(string sqlCol) {
      schema.runtime.err.SchemaException.ensure(sqlCol != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumnCompact setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumnCompact setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public override bool Equals(object obj) {
      return obj is PKColumnCompact && eq((PKColumnCompact) obj);
    }

    public virtual bool eq(PKColumnCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both string fields are compared before DataType.eq, and evaluation ends at the first field
      // that differs.
      return eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj);
    }

    private static bool eqSqlCol(elmevio.odl.intf.types.erschema.PKColumnCompact o1, elmevio.odl.intf.types.erschema.PKColumnCompact o2) {
      string sqlCol1 = o1.getSqlCol();
      string sqlCol2 = o2.getSqlCol();
      if (sqlCol1 == null) {
        return sqlCol2 == null;
      }
      // Compares through StringImpl.equals, so distinct string objects with the same characters
      // count as equal.
      return sqlCol2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlCol1, (object) sqlCol2);
    }

    private static bool eqSqlType(elmevio.odl.intf.types.erschema.PKColumnCompact o1, elmevio.odl.intf.types.erschema.PKColumnCompact o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.PKColumnCompact o1, elmevio.odl.intf.types.erschema.PKColumnCompact o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlCol=");
      buffer.append(getSqlCol());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. If the three offset hashes XOR with TYPE_HASH to 0, TYPE_HASH
    /// is stored instead, so that 0 still means "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
