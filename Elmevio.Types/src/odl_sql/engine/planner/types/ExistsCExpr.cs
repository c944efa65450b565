/*
 * Wraps one required Core value, named nest. create and setNest reject null and return a new
 * instance; because nest is the only field, setNest copies nothing from the receiver. Equality
 * defers to Core.eq after a reference check. The hash is built from nest's hash and cached in
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExistsCExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash mix, and the stored fallback when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = -559193636;

    /// <summary>
    /// 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly Core nest;

    private ExistsCExpr(Core nest) {
      hash = 0;
      this.nest = nest;
    }

    public static elmevio.odl_sql.engine.planner.types.ExistsCExpr create(Core nest) {
      // This guarantee is what lets GetHashCode call nest.GetHashCode unguarded.
      schema.runtime.err.SchemaException.ensure(nest != null);
      return new ExistsCExpr(nest);
    }

    public virtual Core getNest() {
      return nest;
    }

    public virtual elmevio.odl_sql.engine.planner.types.ExistsCExpr setNest(Core nest) {
      schema.runtime.err.SchemaException.ensure(nest != null);
      return new ExistsCExpr(nest);
    }

    public override bool Equals(object obj) {
      return obj is ExistsCExpr && eq((ExistsCExpr) obj);
    }

    public virtual bool eq(ExistsCExpr obj) {
      if (obj == null) {
        return false;
      }
      // The same reference is equal without looking at nest.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNest(this, obj);
    }

    private static bool eqNest(elmevio.odl_sql.engine.planner.types.ExistsCExpr o1, elmevio.odl_sql.engine.planner.types.ExistsCExpr o2) {
      Core nest1 = o1.getNest();
      Core nest2 = o2.getNest();
      if (nest1 == null) {
        return nest2 == null;
      }
      // Equality of the wrapped Core decides the whole result.
      return nest2 != null && nest1.eq(nest2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("nest=");
      buffer.append((object) getNest());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed once; a result of 0 is stored as TYPE_HASH, so later calls return the cached
      // value.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= nest.GetHashCode() + -605821016;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
