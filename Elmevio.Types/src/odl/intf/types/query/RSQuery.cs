/*
 * Immutable query value made of three parts: RSQueryParams, RSQueryValueParams and a root
 * RSQueryNode. create and each setter check their argument with ensure. The setters return a new
 * RSQuery with one part swapped, so a built query is never altered in place. Equality compares the
 * three parts through their own eq methods. GetHashCode mixes their hashes into a cached value, so
 * equal queries produce equal hashes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQuery : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2079498489;

    /// <summary>
    /// Hash cache that stays zero until GetHashCode first runs. It is not readonly because it is
    /// filled lazily.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.RSQueryParams @params;

    private readonly elmevio.odl.intf.types.query.RSQueryValueParams valueParams;

    private readonly elmevio.odl.intf.types.query.RSQueryNode root;

    /// <summary>
    /// Private so callers cannot skip the null checks in create and the setters.
    /// </summary>
    private RSQuery(elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.types.query.RSQueryNode root) {
      hash = 0;
      this.@params = @params;
      this.valueParams = valueParams;
      this.root = root;
    }

    /// <summary>
    /// All three parts are required, and each is checked before the instance is built.
    /// </summary>
    public static elmevio.odl.intf.types.query.RSQuery create(elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.types.query.RSQueryNode root) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(valueParams != null);
      schema.runtime.err.SchemaException.ensure(root != null);
      return new RSQuery(@params, valueParams, root);
    }

    public virtual elmevio.odl.intf.types.query.RSQueryParams getParams() {
      return @params;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryValueParams getValueParams() {
      return valueParams;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryNode getRoot() {
      return root;
    }

    /// <summary>
    /// Returns a query with new params and the same value params and root; the original is
    /// unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.RSQuery setParams(elmevio.odl.intf.types.query.RSQueryParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RSQuery(@params, valueParams, root);
    }

    public virtual elmevio.odl.intf.types.query.RSQuery setValueParams(elmevio.odl.intf.types.query.RSQueryValueParams valueParams) {
      schema.runtime.err.SchemaException.ensure(valueParams != null);
      return new RSQuery(@params, valueParams, root);
    }

    public virtual elmevio.odl.intf.types.query.RSQuery setRoot(elmevio.odl.intf.types.query.RSQueryNode root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new RSQuery(@params, valueParams, root);
    }

    public override bool Equals(object obj) {
      return obj is RSQuery && eq((RSQuery) obj);
    }

    /// <summary>
    /// Reference identity returns true early. Otherwise params, value params and root are compared
    /// in that order, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(RSQuery obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqValueParams(this, obj) && eqRoot(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and a single null as different; otherwise RSQueryParams.eq decides.
    /// </summary>
    private static bool eqParams(elmevio.odl.intf.types.query.RSQuery o1, elmevio.odl.intf.types.query.RSQuery o2) {
      elmevio.odl.intf.types.query.RSQueryParams params1 = o1.getParams();
      elmevio.odl.intf.types.query.RSQueryParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqValueParams(elmevio.odl.intf.types.query.RSQuery o1, elmevio.odl.intf.types.query.RSQuery o2) {
      elmevio.odl.intf.types.query.RSQueryValueParams valueParams1 = o1.getValueParams();
      elmevio.odl.intf.types.query.RSQueryValueParams valueParams2 = o2.getValueParams();
      if (valueParams1 == null) {
        return valueParams2 == null;
      }
      return valueParams2 != null && valueParams1.eq(valueParams2);
    }

    private static bool eqRoot(elmevio.odl.intf.types.query.RSQuery o1, elmevio.odl.intf.types.query.RSQuery o2) {
      elmevio.odl.intf.types.query.RSQueryNode root1 = o1.getRoot();
      elmevio.odl.intf.types.query.RSQueryNode root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && root1.eq(root2);
    }

    /// <summary>
    /// Produces {params=..., valueParams=..., root=...}, with each part providing its own text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("valueParams=");
      buffer.append((object) getValueParams());
      buffer.append(", ");
      buffer.append("root=");
      buffer.append((object) getRoot());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus its own fixed offset. A zero total
    /// is replaced by TYPE_HASH, because zero in the cache means not computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= valueParams.GetHashCode() + -2031687929;
        h ^= root.GetHashCode() + -605692366;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
