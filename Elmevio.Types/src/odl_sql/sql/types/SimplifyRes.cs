/*
 * Pairs a simplified flag with a TableSource as an immutable result value. create and setTs reject
 * a null TableSource, and each set method returns a new copy rather than changing the receiver.
 * Equality compares the flag directly and the sources through TableSource.eq. The hash combines
 * both fields and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifyRes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 370128567;

    /// <summary>
    /// Zero means "not computed"; a computed zero is replaced by TYPE_HASH.
    /// </summary>
    private int hash;

    private readonly bool simplified;

    private readonly TableSource ts;

    private SimplifyRes(bool simplified, TableSource ts) {
      hash = 0;
      this.simplified = simplified;
      this.ts = ts;
    }

    /// <summary>
    /// ts must be non-null, which GetHashCode depends on when it calls ts.GetHashCode without a
    /// check.
    /// </summary>
    public static elmevio.odl_sql.sql.types.SimplifyRes create(bool simplified, TableSource ts) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(ts != null);
      return new SimplifyRes(simplified, ts);
    }

    public virtual bool getSimplified() {
      return simplified;
    }

    public virtual TableSource getTs() {
      return ts;
    }

    /// <summary>
    /// Returns a copy with the new flag and the same TableSource; this instance is unchanged.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.SimplifyRes setSimplified(bool simplified) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SimplifyRes(simplified, ts);
    }

    public virtual elmevio.odl_sql.sql.types.SimplifyRes setTs(TableSource ts) {
      schema.runtime.err.SchemaException.ensure(ts != null);
      return new SimplifyRes(simplified, ts);
    }

    public override bool Equals(object obj) {
      return obj is SimplifyRes && eq((SimplifyRes) obj);
    }

    public virtual bool eq(SimplifyRes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The flag is compared first, and the sources are compared only if the flags match.
      return eqSimplified(this, obj) && eqTs(this, obj);
    }

    private static bool eqSimplified(elmevio.odl_sql.sql.types.SimplifyRes o1, elmevio.odl_sql.sql.types.SimplifyRes o2) {
      return o1.getSimplified() == o2.getSimplified();
    }

    private static bool eqTs(elmevio.odl_sql.sql.types.SimplifyRes o1, elmevio.odl_sql.sql.types.SimplifyRes o2) {
      TableSource ts1 = o1.getTs();
      TableSource ts2 = o2.getTs();
      if (ts1 == null) {
        return ts2 == null;
      }
      return ts2 != null && ts1.eq(ts2);
    }

    /// <summary>
    /// Produces text of the form {simplified=true, ts=...}, using the TableSource's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("simplified=");
      buffer.append(getSimplified());
      buffer.append(", ");
      buffer.append("ts=");
      buffer.append((object) getTs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each flag value adds a different constant, so results that differ only in the flag
        // usually hash differently.
        h ^= !simplified ? -773160105 : 773160104;
        h ^= ts.GetHashCode() + -1345880113;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
