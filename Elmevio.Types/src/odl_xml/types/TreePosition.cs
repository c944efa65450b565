/*
 * Holds an immutable triple of an entity name, tree data and fathers. The create method and every
 * setter require each part to be non-null. Setters never change the receiver: each returns a fresh
 * instance that reuses the other two references, so callers must keep the returned value. Equality
 * compares the entity text first, then the tree and the fathers through their own eq methods. The
 * hash code is built from the same three parts on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TreePosition : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the cached hash. It is also stored in place of a computed zero, so that zero can
    /// keep meaning "not yet computed".
    /// </summary>
    private const int TYPE_HASH = -460830969;

    /// <summary>
    /// Lazily filled cache for GetHashCode, where zero means not computed. The fields that feed it
    /// are readonly, so a cached value stays valid for the life of the object.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.datatypes.TreeData tree;

    private readonly elmevio.odl.intf.types.erschema.Fathers fathers;

    /// <summary>
    /// Does no checks of its own. The create method and the setters perform the non-null checks
    /// before they call it.
    /// </summary>
    private TreePosition(string entity, elmevio.odl.intf.types.datatypes.TreeData tree, elmevio.odl.intf.types.erschema.Fathers fathers) {
      hash = 0;
      this.entity = entity;
      this.tree = tree;
      this.fathers = fathers;
    }

    public static elmevio.odl_xml.types.TreePosition create(string entity, elmevio.odl.intf.types.datatypes.TreeData tree, elmevio.odl.intf.types.erschema.Fathers fathers) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(tree != null);
      schema.runtime.err.SchemaException.ensure(fathers != null);
      return new TreePosition(entity, tree, fathers);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getTree() {
      return tree;
    }

    public virtual elmevio.odl.intf.types.erschema.Fathers getFathers() {
      return fathers;
    }

    /// <summary>
    /// The result has a replaced entity and shares the tree and fathers references with this
    /// instance.
    /// </summary>
    public virtual elmevio.odl_xml.types.TreePosition setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new TreePosition(entity, tree, fathers);
    }

    public virtual elmevio.odl_xml.types.TreePosition setTree(elmevio.odl.intf.types.datatypes.TreeData tree) {
      schema.runtime.err.SchemaException.ensure(tree != null);
      return new TreePosition(entity, tree, fathers);
    }

    public virtual elmevio.odl_xml.types.TreePosition setFathers(elmevio.odl.intf.types.erschema.Fathers fathers) {
      schema.runtime.err.SchemaException.ensure(fathers != null);
      return new TreePosition(entity, tree, fathers);
    }

    public override bool Equals(object obj) {
      return obj is TreePosition && eq((TreePosition) obj);
    }

    /// <summary>
    /// The reference-identity test returns early. The &amp;&amp; chain stops at the first part that
    /// differs, so fathers are compared only when the entity and tree already match.
    /// </summary>
    public virtual bool eq(TreePosition obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqTree(this, obj) && eqFathers(this, obj);
    }

    private static bool eqEntity(elmevio.odl_xml.types.TreePosition o1, elmevio.odl_xml.types.TreePosition o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      // Two null entities count as equal, although create and the setters never store a null
      // entity.
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqTree(elmevio.odl_xml.types.TreePosition o1, elmevio.odl_xml.types.TreePosition o2) {
      elmevio.odl.intf.types.datatypes.TreeData tree1 = o1.getTree();
      elmevio.odl.intf.types.datatypes.TreeData tree2 = o2.getTree();
      if (tree1 == null) {
        return tree2 == null;
      }
      return tree2 != null && tree1.eq(tree2);
    }

    private static bool eqFathers(elmevio.odl_xml.types.TreePosition o1, elmevio.odl_xml.types.TreePosition o2) {
      elmevio.odl.intf.types.erschema.Fathers fathers1 = o1.getFathers();
      elmevio.odl.intf.types.erschema.Fathers fathers2 = o2.getFathers();
      if (fathers1 == null) {
        return fathers2 == null;
      }
      return fathers2 != null && fathers1.eq(fathers2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("tree=");
      buffer.append((object) getTree());
      buffer.append(", ");
      buffer.append("fathers=");
      buffer.append((object) getFathers());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each part's hash, plus a fixed per-field offset, into TYPE_HASH. The entity's hash
    /// comes from the same StringImpl helper that eqEntity uses for comparison.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= tree.GetHashCode() + -605630226;
        h ^= fathers.GetHashCode() + 814745415;
        // If the XOR cancels out to 0, TYPE_HASH is stored instead, so later calls do not
        // recompute it. For example, a computed h of 0 leaves hash equal to TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
