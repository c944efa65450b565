/*
 * Immutable pair of a required RelRef and a required RelNames value. It is built through
 * null-checked create or set methods, compared field by field, and hashed once into a cached int.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1182427891;

    /// <summary>
    /// Zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly RelRef rel;

    private readonly elmevio.ufn.intf.types.RelNames name;

    private UFRelName(RelRef rel, elmevio.ufn.intf.types.RelNames name) {
      hash = 0;
      this.rel = rel;
      this.name = name;
    }

    /// <summary>
    /// Both parts must be non-null; the set methods repeat the check for the part they replace.
    /// </summary>
    public static elmevio.ufn.intf.types.UFRelName create(RelRef rel, elmevio.ufn.intf.types.RelNames name) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFRelName(rel, name);
    }

    public virtual RelRef getRel() {
      return rel;
    }

    public virtual elmevio.ufn.intf.types.RelNames getName() {
      return name;
    }

    public virtual elmevio.ufn.intf.types.UFRelName setRel(RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelName(rel, name);
    }

    /// <summary>
    /// New instance with name replaced and rel shared with the receiver.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelName setName(elmevio.ufn.intf.types.RelNames name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFRelName(rel, name);
    }

    public override bool Equals(object obj) {
      return obj is UFRelName && eq((UFRelName) obj);
    }

    public virtual bool eq(UFRelName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // After the null and identity checks, rel is compared before name, and the && stops at the
      // first mismatch.
      return eqRel(this, obj) && eqName(this, obj);
    }

    private static bool eqRel(elmevio.ufn.intf.types.UFRelName o1, elmevio.ufn.intf.types.UFRelName o2) {
      RelRef rel1 = o1.getRel();
      RelRef rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal; otherwise RelNames.eq decides. eqRel
    /// applies the same rule to RelRef.
    /// </summary>
    private static bool eqName(elmevio.ufn.intf.types.UFRelName o1, elmevio.ufn.intf.types.UFRelName o2) {
      elmevio.ufn.intf.types.RelNames name1 = o1.getName();
      elmevio.ufn.intf.types.RelNames name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    /// <summary>
    /// Output shape: {rel=..., name=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// rel uses the same constant as in UFRelDefault, so the two types differ in hash only through
    /// TYPE_HASH and the name term. As elsewhere, a zero result is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        h ^= name.GetHashCode() + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
