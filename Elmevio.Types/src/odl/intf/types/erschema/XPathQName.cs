/*
 * Stores a qualified name as an optional namespace string and a required local name, both
 * immutable. create and setName reject a null name, while create and setNamespace accept null to
 * mean no namespace, which tryGetNamespace then returns as null. Equality treats two null
 * namespaces as equal and otherwise compares both strings with StringImpl.equals. The hash is
 * built from the same two fields with StringImpl.hashCode and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathQName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1498991615;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Null when the name has no namespace.
    /// </summary>
    private readonly string @namespace;

    private readonly string name;

    private XPathQName(string @namespace, string name) {
      hash = 0;
      this.@namespace = @namespace;
      this.name = name;
    }

    public static elmevio.odl.intf.types.erschema.XPathQName create(string namespaceOrNull, string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XPathQName(namespaceOrNull, name);
    }

    public virtual string tryGetNamespace() {
      return @namespace;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Passing null removes the namespace; the name is carried over.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathQName setNamespace(string namespaceOrNull) {
      return new XPathQName(namespaceOrNull, name);
    }

    public virtual elmevio.odl.intf.types.erschema.XPathQName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XPathQName(@namespace, name);
    }

    public override bool Equals(object obj) {
      return obj is XPathQName && eq((XPathQName) obj);
    }

    public virtual bool eq(XPathQName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNamespace(this, obj) && eqName(this, obj);
    }

    private static bool eqNamespace(elmevio.odl.intf.types.erschema.XPathQName o1, elmevio.odl.intf.types.erschema.XPathQName o2) {
      string namespace1 = o1.tryGetNamespace();
      string namespace2 = o2.tryGetNamespace();
      // Two null namespaces count as equal; one null and one set do not.
      if (namespace1 == null) {
        return namespace2 == null;
      }
      return namespace2 != null && com.ms.vjsharp.lang.StringImpl.equals(namespace1, (object) namespace2);
    }

    private static bool eqName(elmevio.odl.intf.types.erschema.XPathQName o1, elmevio.odl.intf.types.erschema.XPathQName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("namespace=");
      buffer.append(tryGetNamespace());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // With no namespace, only the offset constant is mixed in, so a null namespace and a
        // namespace whose string hash is zero hash alike, while eq still tells them apart.
        h ^= @namespace != null ? com.ms.vjsharp.lang.StringImpl.hashCode(@namespace) + 2015939083 : 2015939083;
        // The name is non-null on every instance, so it is hashed without a null check.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // Zero maps to TYPE_HASH, so the cache check treats the value as computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
