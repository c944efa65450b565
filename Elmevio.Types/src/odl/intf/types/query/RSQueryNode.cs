/*
 * Pairs a QueryVars with a QueryIters in an immutable record. create and both setters reject null
 * and return new instances, so a node never changes once built. Equality compares both parts with
 * their own eq methods, vars first. The hash is computed once from both parts and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryNode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -254958167;

    /// <summary>
    /// Lazily cached hash; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.QueryVars vars;

    private readonly elmevio.odl.intf.types.query.QueryIters iters;

    private RSQueryNode(elmevio.odl.intf.types.query.QueryVars vars, elmevio.odl.intf.types.query.QueryIters iters) {
      hash = 0;
      this.vars = vars;
      this.iters = iters;
    }

    public static elmevio.odl.intf.types.query.RSQueryNode create(elmevio.odl.intf.types.query.QueryVars vars, elmevio.odl.intf.types.query.QueryIters iters) {
      schema.runtime.err.SchemaException.ensure(vars != null);
      schema.runtime.err.SchemaException.ensure(iters != null);
      return new RSQueryNode(vars, iters);
    }

    public virtual elmevio.odl.intf.types.query.QueryVars getVars() {
      return vars;
    }

    public virtual elmevio.odl.intf.types.query.QueryIters getIters() {
      return iters;
    }

    /// <summary>
    /// Each setter copies the other field unchanged into a new node.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.RSQueryNode setVars(elmevio.odl.intf.types.query.QueryVars vars) {
      schema.runtime.err.SchemaException.ensure(vars != null);
      return new RSQueryNode(vars, iters);
    }

    public virtual elmevio.odl.intf.types.query.RSQueryNode setIters(elmevio.odl.intf.types.query.QueryIters iters) {
      schema.runtime.err.SchemaException.ensure(iters != null);
      return new RSQueryNode(vars, iters);
    }

    public override bool Equals(object obj) {
      return obj is RSQueryNode && eq((RSQueryNode) obj);
    }

    public virtual bool eq(RSQueryNode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Vars are compared first; iters are checked only when the vars match.
      return eqVars(this, obj) && eqIters(this, obj);
    }

    /// <summary>
    /// Treats two null parts as equal and a single null as unequal, then defers to QueryVars.eq.
    /// eqIters follows the same pattern.
    /// </summary>
    private static bool eqVars(elmevio.odl.intf.types.query.RSQueryNode o1, elmevio.odl.intf.types.query.RSQueryNode o2) {
      elmevio.odl.intf.types.query.QueryVars vars1 = o1.getVars();
      elmevio.odl.intf.types.query.QueryVars vars2 = o2.getVars();
      if (vars1 == null) {
        return vars2 == null;
      }
      return vars2 != null && vars1.eq(vars2);
    }

    private static bool eqIters(elmevio.odl.intf.types.query.RSQueryNode o1, elmevio.odl.intf.types.query.RSQueryNode o2) {
      elmevio.odl.intf.types.query.QueryIters iters1 = o1.getIters();
      elmevio.odl.intf.types.query.QueryIters iters2 = o2.getIters();
      if (iters1 == null) {
        return iters2 == null;
      }
      return iters2 != null && iters1.eq(iters2);
    }

    /// <summary>
    /// Formats the node as {vars=..., iters=...} using each part's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("vars=");
      buffer.append((object) getVars());
      buffer.append(", ");
      buffer.append("iters=");
      buffer.append((object) getIters());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus that part's own fixed offset.
    /// Without distinct offsets, equal vars and iters hashes would cancel out under XOR. Zero is
    /// replaced by TYPE_HASH so the zero cache marker keeps its meaning.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= vars.GetHashCode() + -605586564;
        h ^= iters.GetHashCode() + -1604766453;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
