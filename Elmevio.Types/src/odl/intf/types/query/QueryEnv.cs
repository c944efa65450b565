/*
 * Immutable bundle of the evaluation state for a query: an environment stack plus a set of query
 * parameters and a set of value parameters. create and each setter reject null, and every setter
 * returns a new instance with one component swapped. An environment can therefore be passed around
 * and extended without affecting holders of the old one. Equality compares the three parts through
 * their own eq methods, and the hash is computed once from all three and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryEnv : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1102035163;

    /// <summary>
    /// Lazily filled hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvStack stack;

    private readonly elmevio.odl.intf.types.query.RSQueryParams @params;

    private readonly elmevio.odl.intf.types.query.RSQueryValueParams vParams;

    private QueryEnv(elmevio.odl.intf.types.query.EnvStack stack, elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams vParams) {
      hash = 0;
      this.stack = stack;
      this.@params = @params;
      this.vParams = vParams;
    }

    public static elmevio.odl.intf.types.query.QueryEnv create(elmevio.odl.intf.types.query.EnvStack stack, elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams vParams) {
      // All three parts must be non-null, since GetHashCode dereferences each without a check.
      schema.runtime.err.SchemaException.ensure(stack != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(vParams != null);
      return new QueryEnv(stack, @params, vParams);
    }

    public virtual elmevio.odl.intf.types.query.EnvStack getStack() {
      return stack;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryParams getParams() {
      return @params;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryValueParams getVParams() {
      return vParams;
    }

    /// <summary>
    /// Returns a copy, and the receiver keeps its old stack.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryEnv setStack(elmevio.odl.intf.types.query.EnvStack stack) {
      schema.runtime.err.SchemaException.ensure(stack != null);
      return new QueryEnv(stack, @params, vParams);
    }

    public virtual elmevio.odl.intf.types.query.QueryEnv setParams(elmevio.odl.intf.types.query.RSQueryParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new QueryEnv(stack, @params, vParams);
    }

    public virtual elmevio.odl.intf.types.query.QueryEnv setVParams(elmevio.odl.intf.types.query.RSQueryValueParams vParams) {
      schema.runtime.err.SchemaException.ensure(vParams != null);
      return new QueryEnv(stack, @params, vParams);
    }

    public override bool Equals(object obj) {
      return obj is QueryEnv && eq((QueryEnv) obj);
    }

    public virtual bool eq(QueryEnv obj) {
      if (obj == null) {
        return false;
      }
      // The same instance short-circuits before the component comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      // Checks stack, then params, then vParams, stopping at the first mismatch.
      return eqStack(this, obj) && eqParams(this, obj) && eqVParams(this, obj);
    }

    private static bool eqStack(elmevio.odl.intf.types.query.QueryEnv o1, elmevio.odl.intf.types.query.QueryEnv o2) {
      elmevio.odl.intf.types.query.EnvStack stack1 = o1.getStack();
      elmevio.odl.intf.types.query.EnvStack stack2 = o2.getStack();
      // Null on both sides counts as equal and null on one side as unequal, and eqParams and
      // eqVParams use the same rule.
      if (stack1 == null) {
        return stack2 == null;
      }
      return stack2 != null && stack1.eq(stack2);
    }

    private static bool eqParams(elmevio.odl.intf.types.query.QueryEnv o1, elmevio.odl.intf.types.query.QueryEnv o2) {
      elmevio.odl.intf.types.query.RSQueryParams params1 = o1.getParams();
      elmevio.odl.intf.types.query.RSQueryParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqVParams(elmevio.odl.intf.types.query.QueryEnv o1, elmevio.odl.intf.types.query.QueryEnv o2) {
      elmevio.odl.intf.types.query.RSQueryValueParams vParams1 = o1.getVParams();
      elmevio.odl.intf.types.query.RSQueryValueParams vParams2 = o2.getVParams();
      if (vParams1 == null) {
        return vParams2 == null;
      }
      return vParams2 != null && vParams1.eq(vParams2);
    }

    public override string ToString() {
      // Renders as {stack=..., params=..., vParams=...} using each part's own ToString.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("stack=");
      buffer.append((object) getStack());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("vParams=");
      buffer.append((object) getVParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash gets a different constant added before the XOR. Two parts with the same
        // hash therefore do not cancel each other out as they would under a plain XOR.
        h ^= stack.GetHashCode() + -1595535560;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= vParams.GetHashCode() + 1625953868;
        // A computed 0 would be indistinguishable from a hash not yet computed, so TYPE_HASH is
        // stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
