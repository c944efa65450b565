/*
 * Describes a schema as an immutable record of three fields: an XSDElemMap of elements, the root
 * name and a target namespace string. create and each set* method require non-null arguments, and
 * each setter returns a fresh record with one field replaced. eq compares the element map first
 * through XSDElemMap.eq and then the two strings, stopping at the first difference. The hash XORs
 * each field's hash plus a per-field constant into a seed and is kept in the mutable hash field
 * once computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLSchema : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2111856760;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills this in once, and the readonly fields it
    /// depends on do not change afterwards.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.XSDElemMap elems;

    private readonly string root;

    private readonly string targetNamespace;

    /// <summary>
    /// Stores the arguments without checks; only create and the setters call it, after their null
    /// checks.
    /// </summary>
    private XMLSchema(elmevio.odl.intf.types.erschema.XSDElemMap elems, string root, string targetNamespace) {
      hash = 0;
      this.elems = elems;
      this.root = root;
      this.targetNamespace = targetNamespace;
    }

    public static elmevio.odl.intf.types.erschema.XMLSchema create(elmevio.odl.intf.types.erschema.XSDElemMap elems, string root, string targetNamespace) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      schema.runtime.err.SchemaException.ensure(root != null);
      schema.runtime.err.SchemaException.ensure(targetNamespace != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDElemMap getElems() {
      return elems;
    }

    public virtual string getRoot() {
      return root;
    }

    public virtual string getTargetNamespace() {
      return targetNamespace;
    }

    /// <summary>
    /// Keeps root and targetNamespace. A chain such as create(...).setRoot(r).setElems(e) therefore
    /// builds a new record at each step and leaves the earlier ones untouched.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLSchema setElems(elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLSchema setRoot(string root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLSchema setTargetNamespace(string targetNamespace) {
      schema.runtime.err.SchemaException.ensure(targetNamespace != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public override bool Equals(object obj) {
      return obj is XMLSchema && eq((XMLSchema) obj);
    }

    public virtual bool eq(XMLSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits: the element map is compared first, so a mismatch there skips both string
      // comparisons.
      return eqElems(this, obj) && eqRoot(this, obj) && eqTargetNamespace(this, obj);
    }

    private static bool eqElems(elmevio.odl.intf.types.erschema.XMLSchema o1, elmevio.odl.intf.types.erschema.XMLSchema o2) {
      elmevio.odl.intf.types.erschema.XSDElemMap elems1 = o1.getElems();
      elmevio.odl.intf.types.erschema.XSDElemMap elems2 = o2.getElems();
      // The null branches treat two nulls as equal, although the public construction paths never
      // store a null.
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    private static bool eqRoot(elmevio.odl.intf.types.erschema.XMLSchema o1, elmevio.odl.intf.types.erschema.XMLSchema o2) {
      string root1 = o1.getRoot();
      string root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && com.ms.vjsharp.lang.StringImpl.equals(root1, (object) root2);
    }

    private static bool eqTargetNamespace(elmevio.odl.intf.types.erschema.XMLSchema o1, elmevio.odl.intf.types.erschema.XMLSchema o2) {
      string targetNamespace1 = o1.getTargetNamespace();
      string targetNamespace2 = o2.getTargetNamespace();
      if (targetNamespace1 == null) {
        return targetNamespace2 == null;
      }
      return targetNamespace2 != null && com.ms.vjsharp.lang.StringImpl.equals(targetNamespace1, (object) targetNamespace2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("elems=");
      // Appends the element map through its own ToString, followed by root and targetNamespace in
      // braces.
      buffer.append((object) getElems());
      buffer.append(", ");
      buffer.append("root=");
      buffer.append(getRoot());
      buffer.append(", ");
      buffer.append("targetNamespace=");
      buffer.append(getTargetNamespace());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // elems, root and targetNamespace must be non-null here, which create and the setters
        // guarantee. Root and targetNamespace add different constants, so (x+c1) and (x+c2) differ
        // and equal strings in both fields cannot cancel each other to zero.
        h ^= elems.GetHashCode() + -1608699020;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(root) + -605692366;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(targetNamespace) + -1278843014;
        // A zero result is replaced by TYPE_HASH so that the cache is not mistaken for empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
