/*
 * Holds an immutable record of an identifier, a name, a second name and a UserDefRel, with value
 * equality and a cached hash so instances can act as keys. Instances come only from create or from
 * the set methods. Each of these null-checks its argument through SchemaException.ensure and
 * returns a fresh object instead of changing this one. eq compares the four fields in order and
 * stops at the first difference. GetHashCode folds the same four fields, so equality and hashing
 * agree on which fields matter.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefRel : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the folded result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -3490960;

    /// <summary>
    /// Cached hash, where zero means not yet computed. It is the only field written after
    /// construction, and it depends only on readonly fields, so every computation yields the same
    /// value.
    /// </summary>
    private int hash;

    private readonly string ident;

    private readonly string name;

    private readonly string nameBkw;

    private readonly UserDefRel rel;

    /// <summary>
    /// Private, so every instance goes through create or a set method and their non-null checks.
    /// </summary>
    private UFUserDefRel(string ident, string name, string nameBkw, UserDefRel rel) {
      hash = 0;
      this.ident = ident;
      this.name = name;
      this.nameBkw = nameBkw;
      this.rel = rel;
    }

    /// <summary>
    /// All four arguments must be non-null; ensure rejects a null before any object is built.
    /// </summary>
    public static elmevio.ufn.intf.types.UFUserDefRel create(string ident, string name, string nameBkw, UserDefRel rel) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(nameBkw != null);
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getNameBkw() {
      return nameBkw;
    }

    public virtual UserDefRel getRel() {
      return rel;
    }

    /// <summary>
    /// Each set method copies the other three fields into a new instance with one field replaced,
    /// so anyone holding the old reference never sees its values change.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefRel setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRel setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRel setNameBkw(string nameBkw) {
      schema.runtime.err.SchemaException.ensure(nameBkw != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRel setRel(UserDefRel rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    /// <summary>
    /// The type test rejects null and objects of other types before the cast; instances of
    /// subclasses pass it.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is UFUserDefRel && eq((UFUserDefRel) obj);
    }

    public virtual bool eq(UFUserDefRel obj) {
      if (obj == null) {
        return false;
      }
      // Comparing an instance with itself skips the field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqName(this, obj) && eqNameBkw(this, obj) && eqRel(this, obj);
    }

    /// <summary>
    /// Two null strings count as equal and null against non-null as unequal; otherwise the strings
    /// are compared by content, not by reference.
    /// </summary>
    private static bool eqIdent(elmevio.ufn.intf.types.UFUserDefRel o1, elmevio.ufn.intf.types.UFUserDefRel o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqName(elmevio.ufn.intf.types.UFUserDefRel o1, elmevio.ufn.intf.types.UFUserDefRel o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqNameBkw(elmevio.ufn.intf.types.UFUserDefRel o1, elmevio.ufn.intf.types.UFUserDefRel o2) {
      string nameBkw1 = o1.getNameBkw();
      string nameBkw2 = o2.getNameBkw();
      if (nameBkw1 == null) {
        return nameBkw2 == null;
      }
      return nameBkw2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameBkw1, (object) nameBkw2);
    }

    /// <summary>
    /// Relation equality is whatever UserDefRel.eq defines; this helper only adds the null
    /// handling.
    /// </summary>
    private static bool eqRel(elmevio.ufn.intf.types.UFUserDefRel o1, elmevio.ufn.intf.types.UFUserDefRel o2) {
      UserDefRel rel1 = o1.getRel();
      UserDefRel rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("nameBkw=");
      buffer.append(getNameBkw());
      buffer.append(", ");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by a constant of its own before being XORed into h.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(nameBkw) + -681747597;
        h ^= rel.GetHashCode() + 1227387209;
        // Keeps the cache non-zero: if the XORs cancel to 0, TYPE_HASH is stored instead, so later
        // calls take the cached branch rather than recomputing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
