/*
 * An immutable value pairs TreeData with a SortKey, and both are required by create and by the
 * setters. Each setter returns a new instance with one field swapped, so existing objects keep
 * their fields. eq compares both parts through their own eq methods, and GetHashCode combines the
 * same two parts, which keeps equal objects at equal hash codes. The hash is computed lazily and
 * cached in hash, with 0 reserved to mean not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlForSorter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -784343363;

    /// <summary>
    /// Lazily filled hash cache; 0 means the hash has not been computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.TreeData data;

    private readonly elmevio.odl.intf.types.erschema.SortKey sortKey;

    private XmlForSorter(elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.erschema.SortKey sortKey) {
      hash = 0;
      this.data = data;
      this.sortKey = sortKey;
    }

    /// <summary>
    /// Both arguments must be non-null; GetHashCode calls GetHashCode on data and sortKey without
    /// null checks and depends on this.
    /// </summary>
    public static elmevio.odl_xml.types.XmlForSorter create(elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.erschema.SortKey sortKey) {
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(sortKey != null);
      return new XmlForSorter(data, sortKey);
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.odl.intf.types.erschema.SortKey getSortKey() {
      return sortKey;
    }

    /// <summary>
    /// Returns a copy carrying the new data and the current sortKey; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForSorter setData(elmevio.odl.intf.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new XmlForSorter(data, sortKey);
    }

    /// <summary>
    /// Returns a copy carrying the new sortKey and the current data; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForSorter setSortKey(elmevio.odl.intf.types.erschema.SortKey sortKey) {
      schema.runtime.err.SchemaException.ensure(sortKey != null);
      return new XmlForSorter(data, sortKey);
    }

    public override bool Equals(object obj) {
      return obj is XmlForSorter && eq((XmlForSorter) obj);
    }

    public virtual bool eq(XmlForSorter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both comparisons must pass; eqSortKey is not evaluated when the data already differ.
      return eqData(this, obj) && eqSortKey(this, obj);
    }

    private static bool eqData(elmevio.odl_xml.types.XmlForSorter o1, elmevio.odl_xml.types.XmlForSorter o2) {
      elmevio.odl.intf.types.datatypes.TreeData data1 = o1.getData();
      elmevio.odl.intf.types.datatypes.TreeData data2 = o2.getData();
      // Null-tolerant comparison; create and the setters keep both fields non-null.
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqSortKey(elmevio.odl_xml.types.XmlForSorter o1, elmevio.odl_xml.types.XmlForSorter o2) {
      elmevio.odl.intf.types.erschema.SortKey sortKey1 = o1.getSortKey();
      elmevio.odl.intf.types.erschema.SortKey sortKey2 = o2.getSortKey();
      if (sortKey1 == null) {
        return sortKey2 == null;
      }
      return sortKey2 != null && sortKey1.eq(sortKey2);
    }

    /// <summary>
    /// Produces text such as {data=..., sortKey=...}, relying on each field's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append(", ");
      buffer.append("sortKey=");
      buffer.append((object) getSortKey());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Worked example: TYPE_HASH is XORed with (data hash + first offset) and then with (sortKey
    /// hash + second offset); if the result is exactly 0, TYPE_HASH is cached instead so the zero
    /// sentinel stays free.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= data.GetHashCode() + -606122758;
        h ^= sortKey.GetHashCode() + -133315439;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
