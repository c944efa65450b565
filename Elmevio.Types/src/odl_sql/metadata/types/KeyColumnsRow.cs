/*
 * Represents one row of key-column data as four required strings: key name, key schema, position
 * and column name. The position is kept as a string, so it is compared and hashed as text rather
 * than as a number. create and every set method reject null, and each set method returns a new row
 * with one field changed. eq checks the fields in order with StringImpl.equals, and GetHashCode
 * mixes the same four fields with StringImpl.hashCode, so the two stay consistent.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class KeyColumnsRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1123172444;

    /// <summary>
    /// Lazily computed hash; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string keyName;

    private readonly string keySchema;

    private readonly string pos;

    private readonly string colName;

    /// <summary>
    /// Stores the values unchecked; only create and the set methods call it, and they validate
    /// first.
    /// </summary>
    private KeyColumnsRow(string keyName, string keySchema, string pos, string colName) {
      hash = 0;
      this.keyName = keyName;
      this.keySchema = keySchema;
      this.pos = pos;
      this.colName = colName;
    }

    /// <summary>
    /// Fails through SchemaException.ensure on the first null argument, checking in parameter
    /// order.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.KeyColumnsRow create(string keyName, string keySchema, string pos, string colName) {
      schema.runtime.err.SchemaException.ensure(keyName != null);
      schema.runtime.err.SchemaException.ensure(keySchema != null);
      schema.runtime.err.SchemaException.ensure(pos != null);
      schema.runtime.err.SchemaException.ensure(colName != null);
      return new KeyColumnsRow(keyName, keySchema, pos, colName);
    }

    public virtual string getKeyName() {
      return keyName;
    }

    public virtual string getKeySchema() {
      return keySchema;
    }

    public virtual string getPos() {
      return pos;
    }

    public virtual string getColName() {
      return colName;
    }

    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRow setKeyName(string keyName) {
      schema.runtime.err.SchemaException.ensure(keyName != null);
      return new KeyColumnsRow(keyName, keySchema, pos, colName);
    }

    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRow setKeySchema(string keySchema) {
      schema.runtime.err.SchemaException.ensure(keySchema != null);
      return new KeyColumnsRow(keyName, keySchema, pos, colName);
    }

    /// <summary>
    /// Any non-null string is accepted as the position, including one that is not a number.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRow setPos(string pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new KeyColumnsRow(keyName, keySchema, pos, colName);
    }

    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRow setColName(string colName) {
      schema.runtime.err.SchemaException.ensure(colName != null);
      return new KeyColumnsRow(keyName, keySchema, pos, colName);
    }

    public override bool Equals(object obj) {
      return obj is KeyColumnsRow && eq((KeyColumnsRow) obj);
    }

    /// <summary>
    /// A null obj gives false and the same reference gives true; otherwise all four string fields
    /// must match.
    /// </summary>
    public virtual bool eq(KeyColumnsRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKeyName(this, obj) && eqKeySchema(this, obj) && eqPos(this, obj) && eqColName(this, obj);
    }

    private static bool eqKeyName(elmevio.odl_sql.metadata.types.KeyColumnsRow o1, elmevio.odl_sql.metadata.types.KeyColumnsRow o2) {
      string keyName1 = o1.getKeyName();
      string keyName2 = o2.getKeyName();
      if (keyName1 == null) {
        return keyName2 == null;
      }
      // Like the other comparers, the null branch lets two absent values count as equal and an
      // absent value never equal a present one.
      return keyName2 != null && com.ms.vjsharp.lang.StringImpl.equals(keyName1, (object) keyName2);
    }

    private static bool eqKeySchema(elmevio.odl_sql.metadata.types.KeyColumnsRow o1, elmevio.odl_sql.metadata.types.KeyColumnsRow o2) {
      string keySchema1 = o1.getKeySchema();
      string keySchema2 = o2.getKeySchema();
      if (keySchema1 == null) {
        return keySchema2 == null;
      }
      return keySchema2 != null && com.ms.vjsharp.lang.StringImpl.equals(keySchema1, (object) keySchema2);
    }

    private static bool eqPos(elmevio.odl_sql.metadata.types.KeyColumnsRow o1, elmevio.odl_sql.metadata.types.KeyColumnsRow o2) {
      string pos1 = o1.getPos();
      string pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && com.ms.vjsharp.lang.StringImpl.equals(pos1, (object) pos2);
    }

    private static bool eqColName(elmevio.odl_sql.metadata.types.KeyColumnsRow o1, elmevio.odl_sql.metadata.types.KeyColumnsRow o2) {
      string colName1 = o1.getColName();
      string colName2 = o2.getColName();
      if (colName1 == null) {
        return colName2 == null;
      }
      return colName2 != null && com.ms.vjsharp.lang.StringImpl.equals(colName1, (object) colName2);
    }

    /// <summary>
    /// Produces {keyName=..., keySchema=..., pos=..., colName=...} in field order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("keyName=");
      buffer.append(getKeyName());
      buffer.append(", ");
      buffer.append("keySchema=");
      buffer.append(getKeySchema());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("colName=");
      buffer.append(getColName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's StringImpl hash, plus that field's own constant, into TYPE_HASH. A zero
    /// result is swapped for TYPE_HASH, so the cached value never equals the zero marker and is not
    /// recomputed on later calls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(keyName) + 1075652154;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(keySchema) + -1240551024;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(pos) + 1227385604;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(colName) + -1455124261;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
