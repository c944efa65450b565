/*
 * Pairs a string key with a TreePosition as an immutable value. The create method and each setter
 * require both to be non-null. Setters return a new instance that shares the unchanged field.
 * Equality checks the key text and then the position through TreePosition.eq, and the hash code is
 * computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEntity : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored in place of a computed zero.
    /// </summary>
    private const int TYPE_HASH = -7728454;

    /// <summary>
    /// Cache for GetHashCode, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl_xml.types.TreePosition treePos;

    /// <summary>
    /// Performs no checks; create and the setters validate the arguments first.
    /// </summary>
    private XmlEntity(string key, elmevio.odl_xml.types.TreePosition treePos) {
      hash = 0;
      this.key = key;
      this.treePos = treePos;
    }

    public static elmevio.odl_xml.types.XmlEntity create(string key, elmevio.odl_xml.types.TreePosition treePos) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(treePos != null);
      return new XmlEntity(key, treePos);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl_xml.types.TreePosition getTreePos() {
      return treePos;
    }

    public virtual elmevio.odl_xml.types.XmlEntity setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XmlEntity(key, treePos);
    }

    public virtual elmevio.odl_xml.types.XmlEntity setTreePos(elmevio.odl_xml.types.TreePosition treePos) {
      schema.runtime.err.SchemaException.ensure(treePos != null);
      return new XmlEntity(key, treePos);
    }

    public override bool Equals(object obj) {
      return obj is XmlEntity && eq((XmlEntity) obj);
    }

    public virtual bool eq(XmlEntity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The key is compared first, so positions are compared only when the keys match.
      return eqKey(this, obj) && eqTreePos(this, obj);
    }

    private static bool eqKey(elmevio.odl_xml.types.XmlEntity o1, elmevio.odl_xml.types.XmlEntity o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqTreePos(elmevio.odl_xml.types.XmlEntity o1, elmevio.odl_xml.types.XmlEntity o2) {
      elmevio.odl_xml.types.TreePosition treePos1 = o1.getTreePos();
      elmevio.odl_xml.types.TreePosition treePos2 = o2.getTreePos();
      if (treePos1 == null) {
        return treePos2 == null;
      }
      return treePos2 != null && treePos1.eq(treePos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("treePos=");
      buffer.append((object) getTreePos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes the key hash and the position hash, each plus a fixed offset, into TYPE_HASH.
    /// TreePosition caches its own hash, so repeated calls stay cheap.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= treePos.GetHashCode() + 827628166;
        // A zero result is replaced by TYPE_HASH so that the cache check at the top still works.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
