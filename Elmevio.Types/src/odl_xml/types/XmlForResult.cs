/*
 * Holds an XmlEnvStackRecords list together with an optional XmlForResultGroup, as an immutable
 * value. The create method and setRecords require non-null records, while the groups argument may
 * be null. Setters return a new instance that keeps the other field's reference. Equality compares
 * the records and then the groups, treating two null groups as equal. The hash is computed once,
 * with a fixed value standing in for absent groups.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlForResult : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, stored instead of a computed zero.
    /// </summary>
    private const int TYPE_HASH = -822176753;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_xml.types.XmlEnvStackRecords records;

    private readonly elmevio.odl_xml.types.XmlForResultGroup groups;

    /// <summary>
    /// Does no validation; create and the setters perform the checks.
    /// </summary>
    private XmlForResult(elmevio.odl_xml.types.XmlEnvStackRecords records, elmevio.odl_xml.types.XmlForResultGroup groups) {
      hash = 0;
      this.records = records;
      this.groups = groups;
    }

    public static elmevio.odl_xml.types.XmlForResult create(elmevio.odl_xml.types.XmlEnvStackRecords records, elmevio.odl_xml.types.XmlForResultGroup groupsOrNull) {
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlForResult(records, groupsOrNull);
    }

    public virtual elmevio.odl_xml.types.XmlEnvStackRecords getRecords() {
      return records;
    }

    /// <summary>
    /// May return null, because create and setGroups both accept a null groups value.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForResultGroup tryGetGroups() {
      return groups;
    }

    public virtual elmevio.odl_xml.types.XmlForResult setRecords(elmevio.odl_xml.types.XmlEnvStackRecords records) {
      schema.runtime.err.SchemaException.ensure(records != null);
      return new XmlForResult(records, groups);
    }

    /// <summary>
    /// Passing null removes the groups from the returned instance; the records reference is reused.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForResult setGroups(elmevio.odl_xml.types.XmlForResultGroup groupsOrNull) {
      return new XmlForResult(records, groupsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is XmlForResult && eq((XmlForResult) obj);
    }

    public virtual bool eq(XmlForResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRecords(this, obj) && eqGroups(this, obj);
    }

    private static bool eqRecords(elmevio.odl_xml.types.XmlForResult o1, elmevio.odl_xml.types.XmlForResult o2) {
      elmevio.odl_xml.types.XmlEnvStackRecords records1 = o1.getRecords();
      elmevio.odl_xml.types.XmlEnvStackRecords records2 = o2.getRecords();
      if (records1 == null) {
        return records2 == null;
      }
      return records2 != null && records1.eq(records2);
    }

    /// <summary>
    /// A null groups value matches only another null. When both are present, the comparison goes
    /// through XmlForResultGroup.eq.
    /// </summary>
    private static bool eqGroups(elmevio.odl_xml.types.XmlForResult o1, elmevio.odl_xml.types.XmlForResult o2) {
      elmevio.odl_xml.types.XmlForResultGroup groups1 = o1.tryGetGroups();
      elmevio.odl_xml.types.XmlForResultGroup groups2 = o2.tryGetGroups();
      if (groups1 == null) {
        return groups2 == null;
      }
      return groups2 != null && groups1.eq(groups2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("records=");
      buffer.append((object) getRecords());
      buffer.append(", ");
      buffer.append("groups=");
      buffer.append((object) tryGetGroups());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the records hash and the groups hash, each plus a fixed offset, into TYPE_HASH. The
    /// records hash comes from its backing array.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= records.GetHashCode() + -1321074958;
        // When groups is null, only the offset is mixed in, so absent groups still change the hash
        // in a fixed way.
        h ^= groups != null ? groups.GetHashCode() + 1733042980 : 1733042980;
        // A zero result is replaced by TYPE_HASH to keep zero free as the marker for "not yet
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
