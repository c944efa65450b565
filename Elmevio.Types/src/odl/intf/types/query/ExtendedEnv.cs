/*
 * Holds an immutable pairing of a QueryEnv with an ExprDict, both required to be non-null. Callers
 * build one with create and derive changed copies with setEnv or setExprs, which leave the
 * original untouched. Equality compares both parts through their eq methods, and the hash is
 * computed from both parts on first request and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtendedEnv : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash; also the value stored whenever the mixed hash comes out as 0, since 0
    /// marks the cache as empty.
    /// </summary>
    private const int TYPE_HASH = 976884948;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; caching holds because env and exprs are
    /// readonly and never change after construction.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.QueryEnv env;

    private readonly elmevio.odl.intf.types.query.ExprDict exprs;

    /// <summary>
    /// Private, so every instance goes through create or a setter, each of which checks its
    /// argument for null first.
    /// </summary>
    private ExtendedEnv(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict exprs) {
      hash = 0;
      this.env = env;
      this.exprs = exprs;
    }

    public static elmevio.odl.intf.types.query.ExtendedEnv create(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict exprs) {
      schema.runtime.err.SchemaException.ensure(env != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new ExtendedEnv(env, exprs);
    }

    public virtual elmevio.odl.intf.types.query.QueryEnv getEnv() {
      return env;
    }

    public virtual elmevio.odl.intf.types.query.ExprDict getExprs() {
      return exprs;
    }

    /// <summary>
    /// Returns a new instance that shares the current exprs; this instance keeps its own env.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ExtendedEnv setEnv(elmevio.odl.intf.types.query.QueryEnv env) {
      schema.runtime.err.SchemaException.ensure(env != null);
      return new ExtendedEnv(env, exprs);
    }

    public virtual elmevio.odl.intf.types.query.ExtendedEnv setExprs(elmevio.odl.intf.types.query.ExprDict exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new ExtendedEnv(env, exprs);
    }

    public override bool Equals(object obj) {
      return obj is ExtendedEnv && eq((ExtendedEnv) obj);
    }

    public virtual bool eq(ExtendedEnv obj) {
      if (obj == null) {
        return false;
      }
      // A reference match skips the field comparison when both sides are the same instance.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnv(this, obj) && eqExprs(this, obj);
    }

    private static bool eqEnv(elmevio.odl.intf.types.query.ExtendedEnv o1, elmevio.odl.intf.types.query.ExtendedEnv o2) {
      elmevio.odl.intf.types.query.QueryEnv env1 = o1.getEnv();
      elmevio.odl.intf.types.query.QueryEnv env2 = o2.getEnv();
      // Null on both sides counts as equal, null on one side as unequal.
      if (env1 == null) {
        return env2 == null;
      }
      return env2 != null && env1.eq(env2);
    }

    private static bool eqExprs(elmevio.odl.intf.types.query.ExtendedEnv o1, elmevio.odl.intf.types.query.ExtendedEnv o2) {
      elmevio.odl.intf.types.query.ExprDict exprs1 = o1.getExprs();
      elmevio.odl.intf.types.query.ExprDict exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("env=");
      buffer.append((object) getEnv());
      buffer.append(", ");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Both parts are hashed, so QueryEnv and ExprDict must give equal hashes for values their eq
    /// treats as equal, or equal ExtendedEnv values could hash differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= env.GetHashCode() + 1227375005;
        h ^= exprs.GetHashCode() + -1608330802;
        // Example: if the XOR of the seed and both field terms is 0, TYPE_HASH is stored instead,
        // so the next call still returns from the cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
