/*
 * Immutable tagged union over two cases. Variant 0 holds a ValueExpr and variant 1 an IdentExpr,
 * both stored untyped in value. Each case has a factory, an isX test and an asX accessor that
 * checks the tag with ensure before casting. ToString, eq and GetHashCode all branch on or mix in
 * the tag, so two values of different variants never compare equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryVarExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1843522548;

    private int hash;

    /// <summary>
    /// Case tag: 0 from createValueExpr, 1 from createIdentExpr. The code here sets no other value.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private QueryVarExpr(int variant, object value) {
      hash = 0;
      // Checked here rather than in the factories, so both cases apply the same null check to
      // their payload.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.QueryVarExpr createValueExpr(elmevio.odl.intf.types.query.ValueExpr value) {
      return new QueryVarExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.QueryVarExpr createIdentExpr(elmevio.odl.intf.types.query.IdentExpr value) {
      return new QueryVarExpr(1, value);
    }

    public virtual bool isValueExpr() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asValueExpr() {
      schema.runtime.err.SchemaException.ensure(isValueExpr());
      return (elmevio.odl.intf.types.query.ValueExpr) value;
    }

    public virtual bool isIdentExpr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.IdentExpr asIdentExpr() {
      schema.runtime.err.SchemaException.ensure(isIdentExpr());
      return (elmevio.odl.intf.types.query.IdentExpr) value;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is neither known case. match only validates the tag,
    /// while matchUnpack also runs the checked accessor for the case found.
    /// </summary>
    public virtual void match() {
      if (!isValueExpr() && !isIdentExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isValueExpr()) {
        asValueExpr();
      } else if (isIdentExpr()) {
        asIdentExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isValueExpr()) {
        name = new java.lang.StringBuffer().append("valueExpr(").append((object) asValueExpr()).append(")").ToString();
      } else if (isIdentExpr()) {
        name = new java.lang.StringBuffer().append("identExpr(").append((object) asIdentExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(QueryVarExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tags must match before the payloads are compared with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is QueryVarExpr && eq((QueryVarExpr) obj);
    }

    /// <summary>
    /// The tag term variant*(variant-79)+1601 gives 1601 for variant 0 and 1*(-78)+1601 = 1523 for
    /// variant 1, so the two cases start from different values before the payload hash is XORed in.
    /// A zero result is stored as TYPE_HASH so that zero keeps meaning not computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
