/*
 * Immutable mapping of an attribute to its SQL column: a required column name, a required SQL type
 * string and an optional ordinal position. create and the setters check the required fields with
 * SchemaException.ensure, and each setter returns a new instance with one field replaced. Equality
 * compares the three fields in order: strings by content, and the ordinal position by
 * Integer.Equals, with null matching only null. GetHashCode mixes the same three fields into a
 * cached value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrSQLMapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1065714671;

    /// <summary>
    /// Hash cache. 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string sqlColumn;

    private readonly string sqlType;

    /// <summary>
    /// Null when no ordinal position is given.
    /// </summary>
    private readonly java.lang.Integer ordinalPos;

    private AttrSQLMapping(string sqlColumn, string sqlType, java.lang.Integer ordinalPos) {
      hash = 0;
      this.sqlColumn = sqlColumn;
      this.sqlType = sqlType;
      this.ordinalPos = ordinalPos;
    }

    /// <summary>
    /// Only ordinalPosOrNull may be null. A null column or type fails the ensure checks.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.AttrSQLMapping create(string sqlColumn, string sqlType, java.lang.Integer ordinalPosOrNull) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
    }

    public virtual string getSqlColumn() {
      return sqlColumn;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual java.lang.Integer tryGetOrdinalPos() {
      return ordinalPos;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrSQLMapping setSqlColumn(string sqlColumn) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPos);
    }

    public virtual elmevio.odl.intf.types.erschema.AttrSQLMapping setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPos);
    }

    /// <summary>
    /// Passing null clears the position in the copy.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AttrSQLMapping setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
    }

    public override bool Equals(object obj) {
      return obj is AttrSQLMapping && eq((AttrSQLMapping) obj);
    }

    public virtual bool eq(AttrSQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first differing field because of &&.
      return eqSqlColumn(this, obj) && eqSqlType(this, obj) && eqOrdinalPos(this, obj);
    }

    private static bool eqSqlColumn(elmevio.odl.intf.types.erschema.AttrSQLMapping o1, elmevio.odl.intf.types.erschema.AttrSQLMapping o2) {
      string sqlColumn1 = o1.getSqlColumn();
      string sqlColumn2 = o2.getSqlColumn();
      // Both null counts as equal. Through create and the setters, only the ordinal position can
      // actually be null.
      if (sqlColumn1 == null) {
        return sqlColumn2 == null;
      }
      return sqlColumn2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlColumn1, (object) sqlColumn2);
    }

    private static bool eqSqlType(elmevio.odl.intf.types.erschema.AttrSQLMapping o1, elmevio.odl.intf.types.erschema.AttrSQLMapping o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    private static bool eqOrdinalPos(elmevio.odl.intf.types.erschema.AttrSQLMapping o1, elmevio.odl.intf.types.erschema.AttrSQLMapping o2) {
      java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
      java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
      if (ordinalPos1 == null) {
        return ordinalPos2 == null;
      }
      return ordinalPos2 != null && ordinalPos1.Equals((object) ordinalPos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlColumn=");
      buffer.append(getSqlColumn());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("ordinalPos=");
      buffer.append((object) tryGetOrdinalPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Column and type pass the non-null checks, so their string hashes are used directly, each
        // shifted by its own constant.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlColumn) + 1819074420;
        // Uses the same sqlType constant as AttrCompact, so an equal type string contributes the
        // same term in both classes.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        // A missing position contributes the bare constant 2099036019, and a present one its hash
        // plus that constant.
        h ^= ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019;
        // A mix of 0 is replaced by TYPE_HASH so the cache sentinel keeps its meaning.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
