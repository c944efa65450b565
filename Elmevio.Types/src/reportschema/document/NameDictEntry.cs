/*
 * Immutable pair of an old name and a name. create and each setter require both to be non-null.
 * Setters return a new entry instead of changing this one. Equality compares both strings, and the
 * hash is computed once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NameDictEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1726386191;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string oldName;

    private readonly string name;

    /// <summary>
    /// Does no checks itself. Every public path into it (create, setOldName, setName) rejects null
    /// first.
    /// </summary>
    private NameDictEntry(string oldName, string name) {
      hash = 0;
      this.oldName = oldName;
      this.name = name;
    }

    public static elmevio.reportschema.document.NameDictEntry create(string oldName, string name) {
      schema.runtime.err.SchemaException.ensure(oldName != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new NameDictEntry(oldName, name);
    }

    public virtual string getOldName() {
      return oldName;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Returns a copy with oldName replaced and leaves the receiver unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.NameDictEntry setOldName(string oldName) {
      schema.runtime.err.SchemaException.ensure(oldName != null);
      return new NameDictEntry(oldName, name);
    }

    public virtual elmevio.reportschema.document.NameDictEntry setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new NameDictEntry(oldName, name);
    }

    public override bool Equals(object obj) {
      return obj is NameDictEntry && eq((NameDictEntry) obj);
    }

    public virtual bool eq(NameDictEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two entries are equal only when both names match as strings.
      return eqOldName(this, obj) && eqName(this, obj);
    }

    private static bool eqOldName(elmevio.reportschema.document.NameDictEntry o1, elmevio.reportschema.document.NameDictEntry o2) {
      string oldName1 = o1.getOldName();
      string oldName2 = o2.getOldName();
      if (oldName1 == null) {
        return oldName2 == null;
      }
      return oldName2 != null && com.ms.vjsharp.lang.StringImpl.equals(oldName1, (object) oldName2);
    }

    private static bool eqName(elmevio.reportschema.document.NameDictEntry o1, elmevio.reportschema.document.NameDictEntry o2) {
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
      buffer.append("oldName=");
      buffer.append(getOldName());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each string's hash, each offset by its own constant. A result of 0 is
    /// replaced by TYPE_HASH, so the cache never stores its "unset" marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(oldName) + 511709698;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
