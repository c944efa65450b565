/*
 * An immutable wrapper around a single non-null name string. create and setName check the name
 * with SchemaException.ensure and return a new instance. Equality compares the name content, and
 * the hash is derived from the name on first use and then kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntWithoutPK : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1831386168;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string name;

    /// <summary>
    /// Does no checking itself; create and setName check for null before calling it.
    /// </summary>
    private EntWithoutPK(string name) {
      hash = 0;
      this.name = name;
    }

    public static elmevio.odl.intf.types.erschema.EntWithoutPK create(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new EntWithoutPK(name);
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Returns a new instance; the receiver keeps its old name.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntWithoutPK setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new EntWithoutPK(name);
    }

    public override bool Equals(object obj) {
      return obj is EntWithoutPK && eq((EntWithoutPK) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the result rests on the name
    /// comparison alone.
    /// </summary>
    public virtual bool eq(EntWithoutPK obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj);
    }

    /// <summary>
    /// Compares the names through StringImpl.equals, so equal text matches even when the string
    /// objects differ.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.erschema.EntWithoutPK o1, elmevio.odl.intf.types.erschema.EntWithoutPK o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Produces "{name=...}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// TYPE_HASH is XORed with the name's StringImpl hash plus a fixed offset, so instances with
    /// equal names hash alike.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // A result of 0 is replaced by TYPE_HASH so the computation runs at most once per
        // instance.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
