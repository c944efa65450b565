/*
 * Holds an immutable pairing of a node array and a resources object, each required to be non-null
 * by create and by its setter. Changing either part goes through a setter that builds a new
 * HtmlData sharing the other part, so existing holders never see a change. Equality requires both
 * parts to match through their eq methods, nodes first. The hash combines both parts and is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HtmlData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -273022443;

    /// <summary>
    /// Cache for GetHashCode; zero means empty.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.NodeArray nodeArray;

    private readonly elmevio.convertschema.Resources resources;

    /// <summary>
    /// Private: the checks live in create and the setters, which are the only ways to build an
    /// instance.
    /// </summary>
    private HtmlData(elmevio.convertschema.NodeArray nodeArray, elmevio.convertschema.Resources resources) {
      hash = 0;
      this.nodeArray = nodeArray;
      this.resources = resources;
    }

    public static elmevio.convertschema.HtmlData create(elmevio.convertschema.NodeArray nodeArray, elmevio.convertschema.Resources resources) {
      schema.runtime.err.SchemaException.ensure(nodeArray != null);
      schema.runtime.err.SchemaException.ensure(resources != null);
      return new HtmlData(nodeArray, resources);
    }

    public virtual elmevio.convertschema.NodeArray getNodeArray() {
      return nodeArray;
    }

    public virtual elmevio.convertschema.Resources getResources() {
      return resources;
    }

    /// <summary>
    /// Returns a copy that holds the new node array and this object's resources.
    /// </summary>
    public virtual elmevio.convertschema.HtmlData setNodeArray(elmevio.convertschema.NodeArray nodeArray) {
      schema.runtime.err.SchemaException.ensure(nodeArray != null);
      return new HtmlData(nodeArray, resources);
    }

    public virtual elmevio.convertschema.HtmlData setResources(elmevio.convertschema.Resources resources) {
      schema.runtime.err.SchemaException.ensure(resources != null);
      return new HtmlData(nodeArray, resources);
    }

    public override bool Equals(object obj) {
      return obj is HtmlData && eq((HtmlData) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise the node arrays are
    /// compared before the resources, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(HtmlData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNodeArray(this, obj) && eqResources(this, obj);
    }

    private static bool eqNodeArray(elmevio.convertschema.HtmlData o1, elmevio.convertschema.HtmlData o2) {
      elmevio.convertschema.NodeArray nodeArray1 = o1.getNodeArray();
      elmevio.convertschema.NodeArray nodeArray2 = o2.getNodeArray();
      if (nodeArray1 == null) {
        return nodeArray2 == null;
      }
      return nodeArray2 != null && nodeArray1.eq(nodeArray2);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal; otherwise Resources.eq
    /// decides.
    /// </summary>
    private static bool eqResources(elmevio.convertschema.HtmlData o1, elmevio.convertschema.HtmlData o2) {
      elmevio.convertschema.Resources resources1 = o1.getResources();
      elmevio.convertschema.Resources resources2 = o2.getResources();
      if (resources1 == null) {
        return resources2 == null;
      }
      return resources2 != null && resources1.eq(resources2);
    }

    /// <summary>
    /// Formats as {nodeArray=[...], resources=...}, using each part's ToString; a NodeArray prints
    /// as a bracketed list.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("nodeArray=");
      buffer.append((object) getNodeArray());
      buffer.append(", ");
      buffer.append("resources=");
      buffer.append((object) getResources());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each part's hash plus its own offset into TYPE_HASH. Zero is replaced with TYPE_HASH so
    /// a computed value is never mistaken for the empty cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= nodeArray.GetHashCode() + 1201781287;
        h ^= resources.GetHashCode() + -1219349803;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
