/*
 * Holds an immutable pair of an entity name and an XmlRecordPositions value, and is the element
 * type that XmlEntityPositions stores under the entity name. Instances come only from create or
 * from the set methods. Those check both fields for null and return a fresh object instead of
 * changing this one. Equality and the cached hash both cover the two fields, so two positions
 * built from equal parts compare equal and hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEntityPosition : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1887586813;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode fills it on first call. It is
    /// the only field that changes after construction.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly elmevio.odl_xml.types.XmlRecordPositions records;

    private XmlEntityPosition(string entity, elmevio.odl_xml.types.XmlRecordPositions records) {
      hash = 0;
      this.entity = entity;
      this.records = records;
    }

    public static elmevio.odl.intf.types.erschema.XmlEntityPosition create(string entity, elmevio.odl_xml.types.XmlRecordPositions records) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlEntityPosition(entity, records);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl_xml.types.XmlRecordPositions getRecords() {
      return records;
    }

    /// <summary>
    /// Returns a copy with the new name and the same records object; this instance keeps its old
    /// name.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XmlEntityPosition setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new XmlEntityPosition(entity, records);
    }

    public virtual elmevio.odl.intf.types.erschema.XmlEntityPosition setRecords(elmevio.odl_xml.types.XmlRecordPositions records) {
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlEntityPosition(entity, records);
    }

    public override bool Equals(object obj) {
      return obj is XmlEntityPosition && eq((XmlEntityPosition) obj);
    }

    public virtual bool eq(XmlEntityPosition obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields are compared by value: the name by string equality and the records through
      // XmlRecordPositions.eq.
      return eqEntity(this, obj) && eqRecords(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.erschema.XmlEntityPosition o1, elmevio.odl.intf.types.erschema.XmlEntityPosition o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqRecords(elmevio.odl.intf.types.erschema.XmlEntityPosition o1, elmevio.odl.intf.types.erschema.XmlEntityPosition o2) {
      elmevio.odl_xml.types.XmlRecordPositions records1 = o1.getRecords();
      elmevio.odl_xml.types.XmlRecordPositions records2 = o2.getRecords();
      if (records1 == null) {
        return records2 == null;
      }
      return records2 != null && records1.eq(records2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("records=");
      buffer.append((object) getRecords());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from a fixed per-type seed and XORs in the string hash of the name and the records
    /// hash, each offset by its own constant, then caches the result. A computed 0 is replaced by
    /// TYPE_HASH, so the cache never looks empty and the work is not redone on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= records.GetHashCode() + -1321074958;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
