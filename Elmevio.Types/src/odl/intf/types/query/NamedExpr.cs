/*
 * Holds an immutable pair of a NamedExprKind and an EnvStack with value equality and a cached
 * hash; unlike the struct types beside it, it offers no schema traverser or constructor. Instances
 * come from create, which guards both parts against null, and each set method returns a fresh
 * instance with one part replaced.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NamedExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1053892434;

    /// <summary>
    /// Cached hash; 0 stands for not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.NamedExprKind kind;

    private readonly elmevio.odl.intf.types.query.EnvStack env;

    private NamedExpr(elmevio.odl.intf.types.query.NamedExprKind kind, elmevio.odl.intf.types.query.EnvStack env) {
      hash = 0;
      this.kind = kind;
      this.env = env;
    }

    public static elmevio.odl.intf.types.query.NamedExpr create(elmevio.odl.intf.types.query.NamedExprKind kind, elmevio.odl.intf.types.query.EnvStack env) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(env != null);
      return new NamedExpr(kind, env);
    }

    public virtual elmevio.odl.intf.types.query.NamedExprKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.query.EnvStack getEnv() {
      return env;
    }

    /// <summary>
    /// Copies env into a new instance; the receiver and its cached hash stay as they were.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.NamedExpr setKind(elmevio.odl.intf.types.query.NamedExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new NamedExpr(kind, env);
    }

    public virtual elmevio.odl.intf.types.query.NamedExpr setEnv(elmevio.odl.intf.types.query.EnvStack env) {
      schema.runtime.err.SchemaException.ensure(env != null);
      return new NamedExpr(kind, env);
    }

    public override bool Equals(object obj) {
      return obj is NamedExpr && eq((NamedExpr) obj);
    }

    /// <summary>
    /// Same instance short-cuts to true; otherwise kind is compared first, then env, each through
    /// its own eq.
    /// </summary>
    public virtual bool eq(NamedExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqEnv(this, obj);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.NamedExpr o1, elmevio.odl.intf.types.query.NamedExpr o2) {
      elmevio.odl.intf.types.query.NamedExprKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.NamedExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Two null envs count as equal and one null env as unequal before delegating to EnvStack.eq.
    /// </summary>
    private static bool eqEnv(elmevio.odl.intf.types.query.NamedExpr o1, elmevio.odl.intf.types.query.NamedExpr o2) {
      elmevio.odl.intf.types.query.EnvStack env1 = o1.getEnv();
      elmevio.odl.intf.types.query.EnvStack env2 = o2.getEnv();
      if (env1 == null) {
        return env2 == null;
      }
      return env2 != null && env1.eq(env2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("env=");
      buffer.append((object) getEnv());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus a per-field constant; a result of 0 is replaced by
    /// TYPE_HASH so that the zero check above keeps meaning not computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= env.GetHashCode() + 1227375005;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
