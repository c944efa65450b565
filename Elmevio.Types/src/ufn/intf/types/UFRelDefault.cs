/*
 * Wraps one required RelRef in an immutable value with null-checked creation, copy-on-set,
 * field-wise equality and a cached hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelDefault : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1789514535;

    /// <summary>
    /// Filled lazily by GetHashCode; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly RelRef rel;

    private UFRelDefault(RelRef rel) {
      hash = 0;
      this.rel = rel;
    }

    public static elmevio.ufn.intf.types.UFRelDefault create(RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelDefault(rel);
    }

    public virtual RelRef getRel() {
      return rel;
    }

    /// <summary>
    /// Builds a new instance from the given rel alone, since rel is the only field; the receiver is
    /// unchanged.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelDefault setRel(RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelDefault(rel);
    }

    public override bool Equals(object obj) {
      return obj is UFRelDefault && eq((UFRelDefault) obj);
    }

    public virtual bool eq(UFRelDefault obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRel(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal; otherwise RelRef.eq decides.
    /// </summary>
    private static bool eqRel(elmevio.ufn.intf.types.UFRelDefault o1, elmevio.ufn.intf.types.UFRelDefault o2) {
      RelRef rel1 = o1.getRel();
      RelRef rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs rel's hash plus a fixed constant into TYPE_HASH. A zero result is stored as TYPE_HASH,
    /// so zero keeps meaning uncomputed. UFRelName uses the same constant for its rel field.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
