/*
 * Immutable pair of a key and a QueryVarExpr, the element type that QueryVarDict stores under the
 * value returned by getKey. create and both setters check their arguments for null, and each
 * setter returns a fresh instance. eq and GetHashCode both use exactly the key and the expression,
 * so equal items hash alike, and the hash is cached once first computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryVarItem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1843637522;

    /// <summary>
    /// Cached hash. Zero marks it as not yet computed, and each new instance starts there.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl.intf.types.query.QueryVarExpr expr;

    private QueryVarItem(string key, elmevio.odl.intf.types.query.QueryVarExpr expr) {
      hash = 0;
      this.key = key;
      this.expr = expr;
    }

    public static elmevio.odl.intf.types.query.QueryVarItem create(string key, elmevio.odl.intf.types.query.QueryVarExpr expr) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new QueryVarItem(key, expr);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.query.QueryVarExpr getExpr() {
      return expr;
    }

    /// <summary>
    /// Changing the key yields a new item. An item already put into a QueryVarDict stays filed
    /// there under its old key until the new item is put.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryVarItem setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new QueryVarItem(key, expr);
    }

    public virtual elmevio.odl.intf.types.query.QueryVarItem setExpr(elmevio.odl.intf.types.query.QueryVarExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new QueryVarItem(key, expr);
    }

    public override bool Equals(object obj) {
      return obj is QueryVarItem && eq((QueryVarItem) obj);
    }

    /// <summary>
    /// The same reference returns true at once. Otherwise the key is compared by string content,
    /// then the expression by QueryVarExpr.eq.
    /// </summary>
    public virtual bool eq(QueryVarItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqExpr(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.query.QueryVarItem o1, elmevio.odl.intf.types.query.QueryVarItem o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.QueryVarItem o1, elmevio.odl.intf.types.query.QueryVarItem o2) {
      elmevio.odl.intf.types.query.QueryVarExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.QueryVarExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Text form {key=..., expr=...}, which QueryVarDict.ToString joins inside brackets.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the key's string hash and the expression hash, each plus a fixed offset, into
    /// TYPE_HASH. A zero outcome is stored as TYPE_HASH so the cache test stays meaningful.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
