/*
 * An immutable value pairs an XmlGroups with an entity string, and create rejects null for either
 * one. Each setter builds a new instance with one field replaced, so an existing object keeps its
 * fields. eq compares groups through XmlGroups.eq and entity through string equality, and
 * GetHashCode mixes the same two fields, so equal objects hash alike. The hash is computed on
 * first use and cached in hash, where 0 means not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlForResultGroup : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1967873104;

    /// <summary>
    /// Cached hash code; 0 marks "not computed yet", which is why GetHashCode never stores 0 here.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.XmlGroups groups;

    private readonly string entity;

    private XmlForResultGroup(elmevio.odl.intf.types.erschema.XmlGroups groups, string entity) {
      hash = 0;
      this.groups = groups;
      this.entity = entity;
    }

    /// <summary>
    /// This is the public way to build an instance; both arguments must be non-null because
    /// GetHashCode dereferences groups and entity without checking.
    /// </summary>
    public static elmevio.odl_xml.types.XmlForResultGroup create(elmevio.odl.intf.types.erschema.XmlGroups groups, string entity) {
      schema.runtime.err.SchemaException.ensure(groups != null);
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new XmlForResultGroup(groups, entity);
    }

    public virtual elmevio.odl.intf.types.erschema.XmlGroups getGroups() {
      return groups;
    }

    public virtual string getEntity() {
      return entity;
    }

    /// <summary>
    /// Returns a copy with groups replaced and entity kept; the receiver is not modified, so
    /// callers must use the returned object.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForResultGroup setGroups(elmevio.odl.intf.types.erschema.XmlGroups groups) {
      schema.runtime.err.SchemaException.ensure(groups != null);
      return new XmlForResultGroup(groups, entity);
    }

    public virtual elmevio.odl_xml.types.XmlForResultGroup setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new XmlForResultGroup(groups, entity);
    }

    public override bool Equals(object obj) {
      return obj is XmlForResultGroup && eq((XmlForResultGroup) obj);
    }

    public virtual bool eq(XmlForResultGroup obj) {
      if (obj == null) {
        return false;
      }
      // Identity shortcut: comparing an object with itself skips the field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqGroups(this, obj) && eqEntity(this, obj);
    }

    private static bool eqGroups(elmevio.odl_xml.types.XmlForResultGroup o1, elmevio.odl_xml.types.XmlForResultGroup o2) {
      elmevio.odl.intf.types.erschema.XmlGroups groups1 = o1.getGroups();
      elmevio.odl.intf.types.erschema.XmlGroups groups2 = o2.getGroups();
      // Null-tolerant comparison; instances built through create and the setters always hold
      // non-null fields, so this branch only matters for the shape of the check.
      if (groups1 == null) {
        return groups2 == null;
      }
      return groups2 != null && groups1.eq(groups2);
    }

    private static bool eqEntity(elmevio.odl_xml.types.XmlForResultGroup o1, elmevio.odl_xml.types.XmlForResultGroup o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    /// <summary>
    /// Produces text such as {groups=..., entity=...}, relying on each field's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("groups=");
      buffer.append((object) getGroups());
      buffer.append(", ");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Worked example: h starts as TYPE_HASH, then is XORed with (groups hash + offset) and (entity
    /// string hash + a second offset); if the final XOR lands on 0, TYPE_HASH is stored instead so
    /// the next call still sees a cached value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= groups.GetHashCode() + 1733042980;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
