/*
 * Pairs a group key with an XmlRecords value in an immutable object, and serves as the element
 * that XmlGroups stores under that key. create and the set methods reject null fields and build a
 * new instance each time, leaving the original untouched. eq, Equals and the lazily cached hash
 * all depend on both fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlGroupEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -704953206;

    /// <summary>
    /// 0 means the hash has not been computed yet; GetHashCode fills it on first use.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl_xml.types.XmlRecords records;

    private XmlGroupEntry(string key, elmevio.odl_xml.types.XmlRecords records) {
      hash = 0;
      this.key = key;
      this.records = records;
    }

    public static elmevio.odl.intf.types.erschema.XmlGroupEntry create(string key, elmevio.odl_xml.types.XmlRecords records) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlGroupEntry(key, records);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl_xml.types.XmlRecords getRecords() {
      return records;
    }

    /// <summary>
    /// Returns a copy with the new key and the same records object. An XmlGroups already holding
    /// this entry keeps the old object under the old key.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XmlGroupEntry setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XmlGroupEntry(key, records);
    }

    public virtual elmevio.odl.intf.types.erschema.XmlGroupEntry setRecords(elmevio.odl_xml.types.XmlRecords records) {
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlGroupEntry(key, records);
    }

    public override bool Equals(object obj) {
      return obj is XmlGroupEntry && eq((XmlGroupEntry) obj);
    }

    public virtual bool eq(XmlGroupEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the key by string equality and the records through XmlRecords.eq; both must
      // match.
      return eqKey(this, obj) && eqRecords(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.XmlGroupEntry o1, elmevio.odl.intf.types.erschema.XmlGroupEntry o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqRecords(elmevio.odl.intf.types.erschema.XmlGroupEntry o1, elmevio.odl.intf.types.erschema.XmlGroupEntry o2) {
      elmevio.odl_xml.types.XmlRecords records1 = o1.getRecords();
      elmevio.odl_xml.types.XmlRecords records2 = o2.getRecords();
      if (records1 == null) {
        return records2 == null;
      }
      return records2 != null && records1.eq(records2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("records=");
      buffer.append((object) getRecords());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Seeds with TYPE_HASH and XORs in each field's hash plus its own constant offset. A computed
    /// 0 falls back to TYPE_HASH, so the cached value stays non-zero and is not recomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= records.GetHashCode() + -1321074958;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
