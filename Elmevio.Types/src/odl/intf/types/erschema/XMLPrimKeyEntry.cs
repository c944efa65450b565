/*
 * Pairs a string name with an XMLPrimKeys value in an immutable record. create and the set*
 * methods require both fields to be non-null, and each setter returns a new record with one field
 * replaced. Equality compares the name by string equality and the key through XMLPrimKeys.eq. The
 * hash mixes both fields and is cached after first use. XMLPrimKeyMap stores these records and
 * indexes them by name.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLPrimKeyEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -890369104;

    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.erschema.XMLPrimKeys key;

    /// <summary>
    /// Stores the arguments without checks; create, setName and setKey validate them before
    /// calling.
    /// </summary>
    private XMLPrimKeyEntry(string name, elmevio.odl.intf.types.erschema.XMLPrimKeys key) {
      hash = 0;
      this.name = name;
      this.key = key;
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKeyEntry create(string name, elmevio.odl.intf.types.erschema.XMLPrimKeys key) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XMLPrimKeyEntry(name, key);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeys getKey() {
      return key;
    }

    /// <summary>
    /// Returns a copy with the new name and the same key. This instance keeps its readonly fields
    /// unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyEntry setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XMLPrimKeyEntry(name, key);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyEntry setKey(elmevio.odl.intf.types.erschema.XMLPrimKeys key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XMLPrimKeyEntry(name, key);
    }

    public override bool Equals(object obj) {
      return obj is XMLPrimKeyEntry && eq((XMLPrimKeyEntry) obj);
    }

    public virtual bool eq(XMLPrimKeyEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both parts must match. The name is compared first, so a differing name skips the key
      // comparison.
      return eqName(this, obj) && eqKey(this, obj);
    }

    private static bool eqName(elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o1, elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      // The null branches treat two nulls as equal, although create and the setters never let a
      // null name in.
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o1, elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o2) {
      elmevio.odl.intf.types.erschema.XMLPrimKeys key1 = o1.getKey();
      elmevio.odl.intf.types.erschema.XMLPrimKeys key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && key1.eq(key2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("key=");
      // Appends the key through its own ToString, so a record with a none key prints as {name=a,
      // key=none}.
      buffer.append((object) getKey());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is shifted by its own constant before being XORed into the seed.
        // key.GetHashCode relies on the non-null key that create and setKey ensure.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= key.GetHashCode() + 1227380495;
        // Zero is reserved for "not computed", so a zero result becomes TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
