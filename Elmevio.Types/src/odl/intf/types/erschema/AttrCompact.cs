/*
 * Immutable description of one attribute: an optional SQL column name, a required SQL type string,
 * a required DataType, an optional flag and an optional ordinal position. Instances come from
 * create, and each setX returns a new copy with one field replaced. setSqlType and setType repeat
 * the same non-null checks that create applies to those fields. The OrNull parameters and tryGet
 * accessors mark the two fields that may be null. Equality, hashing and ToString treat null in
 * those fields as a value of its own, so an attribute with no column never equals one with a
 * column.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrCompact : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1937719342;

    /// <summary>
    /// Lazily filled hash cache. 0 marks it as unset.
    /// </summary>
    private int hash;

    /// <summary>
    /// May be null and is read through tryGetSqlCol.
    /// </summary>
    private readonly string sqlCol;

    private readonly string sqlType;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly bool optional;

    /// <summary>
    /// Boxed so that an absent position can be held as null.
    /// </summary>
    private readonly java.lang.Integer ordinalPos;

    private AttrCompact(string sqlCol, string sqlType, elmevio.odl.intf.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPos) {
      hash = 0;
      this.sqlCol = sqlCol;
      this.sqlType = sqlType;
      this.type = type;
      this.optional = optional;
      this.ordinalPos = ordinalPos;
    }

    /// <summary>
    /// sqlColOrNull and ordinalPosOrNull pass through unchecked. Only sqlType and type must be
    /// non-null.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.AttrCompact create(string sqlColOrNull, string sqlType, elmevio.odl.intf.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPosOrNull) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPosOrNull);
    }

    public virtual string tryGetSqlCol() {
      return sqlCol;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getOptional() {
      return optional;
    }

    public virtual java.lang.Integer tryGetOrdinalPos() {
      return ordinalPos;
    }

    /// <summary>
    /// No check here, so a copy can clear the column by passing null.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AttrCompact setSqlCol(string sqlColOrNull) {
      return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.odl.intf.types.erschema.AttrCompact setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.odl.intf.types.erschema.AttrCompact setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.odl.intf.types.erschema.AttrCompact setOptional(bool optional) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.odl.intf.types.erschema.AttrCompact setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPosOrNull);
    }

    public override bool Equals(object obj) {
      return obj is AttrCompact && eq((AttrCompact) obj);
    }

    public virtual bool eq(AttrCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order with &&, so the comparison stops at the first
      // differing field.
      return eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj) && eqOptional(this, obj) && eqOrdinalPos(this, obj);
    }

    private static bool eqSqlCol(elmevio.odl.intf.types.erschema.AttrCompact o1, elmevio.odl.intf.types.erschema.AttrCompact o2) {
      string sqlCol1 = o1.tryGetSqlCol();
      string sqlCol2 = o2.tryGetSqlCol();
      if (sqlCol1 == null) {
        return sqlCol2 == null;
      }
      // Strings are compared by content through StringImpl.equals, not by reference.
      return sqlCol2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlCol1, (object) sqlCol2);
    }

    private static bool eqSqlType(elmevio.odl.intf.types.erschema.AttrCompact o1, elmevio.odl.intf.types.erschema.AttrCompact o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.AttrCompact o1, elmevio.odl.intf.types.erschema.AttrCompact o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqOptional(elmevio.odl.intf.types.erschema.AttrCompact o1, elmevio.odl.intf.types.erschema.AttrCompact o2) {
      return o1.getOptional() == o2.getOptional();
    }

    private static bool eqOrdinalPos(elmevio.odl.intf.types.erschema.AttrCompact o1, elmevio.odl.intf.types.erschema.AttrCompact o2) {
      java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
      java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
      if (ordinalPos1 == null) {
        return ordinalPos2 == null;
      }
      // Integer values are compared with Equals, so two separate boxes holding the same number
      // count as equal.
      return ordinalPos2 != null && ordinalPos1.Equals((object) ordinalPos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlCol=");
      // A null column is appended as StringBuffer.append renders null.
      buffer.append(tryGetSqlCol());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("optional=");
      buffer.append(getOptional());
      buffer.append(", ");
      buffer.append("ordinalPos=");
      buffer.append((object) tryGetOrdinalPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null sqlCol still changes the hash by contributing the bare constant 2075531810. A
        // non-null one contributes its string hash plus that constant, so null and present columns
        // usually hash differently.
        h ^= sqlCol != null ? com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810 : 2075531810;
        // sqlType is non-null by the checks in create and setSqlType, so it is hashed directly.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        h ^= type.GetHashCode() + -605623158;
        // false XORs 1578401615 and true XORs -1578401616. These two values are bitwise
        // complements (~1578401615 == -1578401616), so flipping the flag flips every bit of this
        // term.
        h ^= !optional ? 1578401615 : -1578401616;
        // A missing position contributes just 2099036019, and a present one adds its own hash to
        // that constant.
        h ^= ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019;
        // A mix of 0 is replaced by TYPE_HASH so the 0 sentinel keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
