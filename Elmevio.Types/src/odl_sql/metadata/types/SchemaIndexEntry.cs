/*
 * Represents an immutable pair of a schema name and a NameIndex. The constructor is private, so
 * instances come only from create or the set methods. Each of these checks its argument for null
 * and returns a new entry, leaving the receiver unchanged. Equality compares both fields by value,
 * and the hash is computed lazily and cached in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SchemaIndexEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 287646561;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode never stores zero here.
    /// </summary>
    private int hash;

    private readonly string schemaName;

    private readonly elmevio.odl_sql.metadata.types.NameIndex name;

    private SchemaIndexEntry(string schemaName, elmevio.odl_sql.metadata.types.NameIndex name) {
      hash = 0;
      this.schemaName = schemaName;
      this.name = name;
    }

    public static elmevio.odl_sql.metadata.types.SchemaIndexEntry create(string schemaName, elmevio.odl_sql.metadata.types.NameIndex name) {
      schema.runtime.err.SchemaException.ensure(schemaName != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SchemaIndexEntry(schemaName, name);
    }

    public virtual string getSchemaName() {
      return schemaName;
    }

    public virtual elmevio.odl_sql.metadata.types.NameIndex getName() {
      return name;
    }

    /// <summary>
    /// Returns a copy with the new schema name and the current NameIndex; callers must keep the
    /// returned value, since this entry does not change.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.SchemaIndexEntry setSchemaName(string schemaName) {
      schema.runtime.err.SchemaException.ensure(schemaName != null);
      return new SchemaIndexEntry(schemaName, name);
    }

    public virtual elmevio.odl_sql.metadata.types.SchemaIndexEntry setName(elmevio.odl_sql.metadata.types.NameIndex name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SchemaIndexEntry(schemaName, name);
    }

    public override bool Equals(object obj) {
      return obj is SchemaIndexEntry && eq((SchemaIndexEntry) obj);
    }

    public virtual bool eq(SchemaIndexEntry obj) {
      if (obj == null) {
        return false;
      }
      // The same reference short-circuits to true without comparing any fields.
      if ((object) this == (object) obj) {
        return true;
      }
      // Schema names compare as strings by content, and names compare through NameIndex.eq; the
      // second comparison runs only if the first matches.
      return eqSchemaName(this, obj) && eqName(this, obj);
    }

    private static bool eqSchemaName(elmevio.odl_sql.metadata.types.SchemaIndexEntry o1, elmevio.odl_sql.metadata.types.SchemaIndexEntry o2) {
      string schemaName1 = o1.getSchemaName();
      string schemaName2 = o2.getSchemaName();
      if (schemaName1 == null) {
        return schemaName2 == null;
      }
      return schemaName2 != null && com.ms.vjsharp.lang.StringImpl.equals(schemaName1, (object) schemaName2);
    }

    private static bool eqName(elmevio.odl_sql.metadata.types.SchemaIndexEntry o1, elmevio.odl_sql.metadata.types.SchemaIndexEntry o2) {
      elmevio.odl_sql.metadata.types.NameIndex name1 = o1.getName();
      elmevio.odl_sql.metadata.types.NameIndex name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("schemaName=");
      buffer.append(getSchemaName());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The hash is computed on the first call and reused afterwards, because both fields are
      // readonly.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(schemaName) + 1751747868;
        h ^= name.GetHashCode() + -605825061;
        // If the XOR chain happens to produce 0, TYPE_HASH is stored instead. The zero sentinel in
        // hash then still means "not computed", and the work is not repeated on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
