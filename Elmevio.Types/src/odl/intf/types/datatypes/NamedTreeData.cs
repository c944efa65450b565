/*
 * Immutable value that pairs a non-null entity string with a non-null TreeData. Instances come
 * only from create, and setEntity and setTree build fresh objects rather than changing fields, so
 * a pair never changes after construction. Equality compares the entity text first and then hands
 * the tree comparison to TreeData.eq. The hash code is computed on first request and cached in a
 * field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NamedTreeData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1648166239;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet. GetHashCode never stores 0, so
    /// after the first call the cached value is reused.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.datatypes.TreeData tree;

    private NamedTreeData(string entity, elmevio.odl.intf.types.datatypes.TreeData tree) {
      hash = 0;
      this.entity = entity;
      this.tree = tree;
    }

    /// <summary>
    /// Both parts are checked with SchemaException.ensure, so a null entity or a null tree fails
    /// here rather than at a later use.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.NamedTreeData create(string entity, elmevio.odl.intf.types.datatypes.TreeData tree) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(tree != null);
      return new NamedTreeData(entity, tree);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getTree() {
      return tree;
    }

    /// <summary>
    /// Returns a new instance that keeps the current tree. This object is left as it was, because
    /// both fields are readonly.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.NamedTreeData setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new NamedTreeData(entity, tree);
    }

    public virtual elmevio.odl.intf.types.datatypes.NamedTreeData setTree(elmevio.odl.intf.types.datatypes.TreeData tree) {
      schema.runtime.err.SchemaException.ensure(tree != null);
      return new NamedTreeData(entity, tree);
    }

    public override bool Equals(object obj) {
      return obj is NamedTreeData && eq((NamedTreeData) obj);
    }

    public virtual bool eq(NamedTreeData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Null and identity are handled first. After that the entity and then the tree must match,
      // and the tree check is skipped as soon as the entities differ.
      return eqEntity(this, obj) && eqTree(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.datatypes.NamedTreeData o1, elmevio.odl.intf.types.datatypes.NamedTreeData o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqTree(elmevio.odl.intf.types.datatypes.NamedTreeData o1, elmevio.odl.intf.types.datatypes.NamedTreeData o2) {
      elmevio.odl.intf.types.datatypes.TreeData tree1 = o1.getTree();
      elmevio.odl.intf.types.datatypes.TreeData tree2 = o2.getTree();
      if (tree1 == null) {
        return tree2 == null;
      }
      return tree2 != null && tree1.eq(tree2);
    }

    /// <summary>
    /// Produces text such as {entity=orders, tree=[...]}, with the tree part rendered by
    /// TreeData.ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("tree=");
      buffer.append((object) getTree());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in the hash of each field, each first offset by its own
    /// constant. Both fields are readonly, so any recomputation yields the same value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= tree.GetHashCode() + -605630226;
        // A computed 0 is replaced by TYPE_HASH so that 0 keeps meaning "not cached".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
