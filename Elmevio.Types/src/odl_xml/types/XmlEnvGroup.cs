/*
 * Immutable pair of an XmlRecords collection and an entity name. The create method and both
 * setters require non-null values. Setters return a new group that reuses the other field's
 * reference. Equality compares the records through XmlRecords.eq and then the entity text. The
 * hash is computed on first request from both fields and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvGroup : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, substituted for a computed zero.
    /// </summary>
    private const int TYPE_HASH = 1188683433;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_xml.types.XmlRecords records;

    private readonly string entity;

    /// <summary>
    /// Does no checks; validation happens in create and the setters.
    /// </summary>
    private XmlEnvGroup(elmevio.odl_xml.types.XmlRecords records, string entity) {
      hash = 0;
      this.records = records;
      this.entity = entity;
    }

    public static elmevio.odl_xml.types.XmlEnvGroup create(elmevio.odl_xml.types.XmlRecords records, string entity) {
      schema.runtime.err.SchemaException.ensure(records != null);
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new XmlEnvGroup(records, entity);
    }

    public virtual elmevio.odl_xml.types.XmlRecords getRecords() {
      return records;
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl_xml.types.XmlEnvGroup setRecords(elmevio.odl_xml.types.XmlRecords records) {
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlEnvGroup(records, entity);
    }

    public virtual elmevio.odl_xml.types.XmlEnvGroup setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new XmlEnvGroup(records, entity);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvGroup && eq((XmlEnvGroup) obj);
    }

    public virtual bool eq(XmlEnvGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The records are compared before the entity name, and the && chain stops at the first
      // mismatch.
      return eqRecords(this, obj) && eqEntity(this, obj);
    }

    private static bool eqRecords(elmevio.odl_xml.types.XmlEnvGroup o1, elmevio.odl_xml.types.XmlEnvGroup o2) {
      elmevio.odl_xml.types.XmlRecords records1 = o1.getRecords();
      elmevio.odl_xml.types.XmlRecords records2 = o2.getRecords();
      if (records1 == null) {
        return records2 == null;
      }
      return records2 != null && records1.eq(records2);
    }

    private static bool eqEntity(elmevio.odl_xml.types.XmlEnvGroup o1, elmevio.odl_xml.types.XmlEnvGroup o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("records=");
      buffer.append((object) getRecords());
      buffer.append(", ");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the records hash and the entity hash, each plus a fixed offset, into TYPE_HASH. The
    /// entity hash uses the same StringImpl helper as eqEntity.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= records.GetHashCode() + -1321074958;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        // A zero result would look like an empty cache, so TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
