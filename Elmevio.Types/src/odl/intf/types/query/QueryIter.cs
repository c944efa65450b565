/*
 * Immutable triple tying a string key to an ordered for-expression and a query node. create and
 * the setters require all three parts to be non-null, and each setter returns a new instance with
 * one part replaced. Equality compares the key by string content and the other two parts through
 * their eq methods. The hash combines all three parts once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryIter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 196772832;

    /// <summary>
    /// Cached hash, which stays 0 until first computed.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl.intf.types.query.OrderedForExpr expr;

    private readonly elmevio.odl.intf.types.query.RSQueryNode node;

    private QueryIter(string key, elmevio.odl.intf.types.query.OrderedForExpr expr, elmevio.odl.intf.types.query.RSQueryNode node) {
      hash = 0;
      this.key = key;
      this.expr = expr;
      this.node = node;
    }

    public static elmevio.odl.intf.types.query.QueryIter create(string key, elmevio.odl.intf.types.query.OrderedForExpr expr, elmevio.odl.intf.types.query.RSQueryNode node) {
      // Non-null parts are required because GetHashCode uses every part without a null check.
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(node != null);
      return new QueryIter(key, expr, node);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.query.OrderedForExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryNode getNode() {
      return node;
    }

    /// <summary>
    /// Returns a copy with a new key, while expr and node are the same references the receiver
    /// holds.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryIter setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new QueryIter(key, expr, node);
    }

    public virtual elmevio.odl.intf.types.query.QueryIter setExpr(elmevio.odl.intf.types.query.OrderedForExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new QueryIter(key, expr, node);
    }

    public virtual elmevio.odl.intf.types.query.QueryIter setNode(elmevio.odl.intf.types.query.RSQueryNode node) {
      schema.runtime.err.SchemaException.ensure(node != null);
      return new QueryIter(key, expr, node);
    }

    public override bool Equals(object obj) {
      return obj is QueryIter && eq((QueryIter) obj);
    }

    public virtual bool eq(QueryIter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares key, then expr, then node, stopping at the first difference.
      return eqKey(this, obj) && eqExpr(this, obj) && eqNode(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.query.QueryIter o1, elmevio.odl.intf.types.query.QueryIter o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Compares key contents, so two distinct string objects with the same characters match.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.QueryIter o1, elmevio.odl.intf.types.query.QueryIter o2) {
      elmevio.odl.intf.types.query.OrderedForExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.OrderedForExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqNode(elmevio.odl.intf.types.query.QueryIter o1, elmevio.odl.intf.types.query.QueryIter o2) {
      elmevio.odl.intf.types.query.RSQueryNode node1 = o1.getNode();
      elmevio.odl.intf.types.query.RSQueryNode node2 = o2.getNode();
      if (node1 == null) {
        return node2 == null;
      }
      return node2 != null && node1.eq(node2);
    }

    public override string ToString() {
      // Produces {key=..., expr=..., node=...}, with the key appended as plain text.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("node=");
      buffer.append((object) getNode());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Takes the Java-style string hash of the key, so equal key contents give the same term.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= expr.GetHashCode() + -606070971;
        h ^= node.GetHashCode() + -605811886;
        // 0 is reserved as the marker for a hash not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
