/*
 * Combines a required XmlEnvElems list with an XmlEnvGroup that may be null, as an immutable
 * value. The create method and setItems check the list, while the group arguments are deliberately
 * named groupOrNull and are not checked. Setters return a new instance. Equality treats two
 * missing groups as equal, and the cached hash substitutes a constant when the group is absent.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvStackElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored when the computed hash is zero.
    /// </summary>
    private const int TYPE_HASH = 864813409;

    /// <summary>
    /// Cached hash, where zero marks it as not computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_xml.types.XmlEnvElems items;

    private readonly elmevio.odl_xml.types.XmlEnvGroup group;

    private XmlEnvStackElem(elmevio.odl_xml.types.XmlEnvElems items, elmevio.odl_xml.types.XmlEnvGroup group) {
      hash = 0;
      this.items = items;
      this.group = group;
    }

    public static elmevio.odl_xml.types.XmlEnvStackElem create(elmevio.odl_xml.types.XmlEnvElems items, elmevio.odl_xml.types.XmlEnvGroup groupOrNull) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new XmlEnvStackElem(items, groupOrNull);
    }

    public virtual elmevio.odl_xml.types.XmlEnvElems getItems() {
      return items;
    }

    /// <summary>
    /// Returns null when no group was given, so callers must check the result.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEnvGroup tryGetGroup() {
      return group;
    }

    public virtual elmevio.odl_xml.types.XmlEnvStackElem setItems(elmevio.odl_xml.types.XmlEnvElems items) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new XmlEnvStackElem(items, group);
    }

    /// <summary>
    /// Accepts null, which clears the group in the returned instance.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEnvStackElem setGroup(elmevio.odl_xml.types.XmlEnvGroup groupOrNull) {
      return new XmlEnvStackElem(items, groupOrNull);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvStackElem && eq((XmlEnvStackElem) obj);
    }

    public virtual bool eq(XmlEnvStackElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqItems(this, obj) && eqGroup(this, obj);
    }

    private static bool eqItems(elmevio.odl_xml.types.XmlEnvStackElem o1, elmevio.odl_xml.types.XmlEnvStackElem o2) {
      elmevio.odl_xml.types.XmlEnvElems items1 = o1.getItems();
      elmevio.odl_xml.types.XmlEnvElems items2 = o2.getItems();
      if (items1 == null) {
        return items2 == null;
      }
      return items2 != null && items1.eq(items2);
    }

    /// <summary>
    /// A null group equals only another null group. When the first group is present, the second
    /// must be present and match through XmlEnvGroup.eq.
    /// </summary>
    private static bool eqGroup(elmevio.odl_xml.types.XmlEnvStackElem o1, elmevio.odl_xml.types.XmlEnvStackElem o2) {
      elmevio.odl_xml.types.XmlEnvGroup group1 = o1.tryGetGroup();
      elmevio.odl_xml.types.XmlEnvGroup group2 = o2.tryGetGroup();
      if (group1 == null) {
        return group2 == null;
      }
      return group2 != null && group1.eq(group2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("items=");
      buffer.append((object) getItems());
      buffer.append(", ");
      buffer.append("group=");
      buffer.append((object) tryGetGroup());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes the items hash and the group hash, each plus an offset, into TYPE_HASH. The items hash
    /// comes from the backing ObjectArray.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= items.GetHashCode() + -1604766608;
        // A missing group contributes just the offset, so a null group and a group whose hash is 0
        // mix in the same value.
        h ^= group != null ? group.GetHashCode() + -1606663377 : -1606663377;
        // Replaces a zero result with TYPE_HASH so that the cache test keeps working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
