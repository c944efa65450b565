using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSLinkParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -86609038;

    private int hash;

    private readonly string paramName;

    private readonly string id;

    private readonly elmevio.reportschema.document.RSLinkParamExpr expr;

    private RSLinkParam(string paramName, string id, elmevio.reportschema.document.RSLinkParamExpr expr) {
      hash = 0;
      this.paramName = paramName;
      this.id = id;
      this.expr = expr;
    }

    public static elmevio.reportschema.document.RSLinkParam create(string paramName, string id, elmevio.reportschema.document.RSLinkParamExpr expr) {
      schema.runtime.err.SchemaException.ensure(paramName != null);
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual string getParamName() {
      return paramName;
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.reportschema.document.RSLinkParamExpr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.RSLinkParam setParamName(string paramName) {
      schema.runtime.err.SchemaException.ensure(paramName != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual elmevio.reportschema.document.RSLinkParam setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual elmevio.reportschema.document.RSLinkParam setExpr(elmevio.reportschema.document.RSLinkParamExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public override bool Equals(object obj) {
      return obj is RSLinkParam && eq((RSLinkParam) obj);
    }

    public virtual bool eq(RSLinkParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParamName(this, obj) && eqId(this, obj) && eqExpr(this, obj);
    }

    private static bool eqParamName(elmevio.reportschema.document.RSLinkParam o1, elmevio.reportschema.document.RSLinkParam o2) {
      string paramName1 = o1.getParamName();
      string paramName2 = o2.getParamName();
      if (paramName1 == null) {
        return paramName2 == null;
      }
      return paramName2 != null && com.ms.vjsharp.lang.StringImpl.equals(paramName1, (object) paramName2);
    }

    private static bool eqId(elmevio.reportschema.document.RSLinkParam o1, elmevio.reportschema.document.RSLinkParam o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      if (id1 == null) {
        return id2 == null;
      }
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    private static bool eqExpr(elmevio.reportschema.document.RSLinkParam o1, elmevio.reportschema.document.RSLinkParam o2) {
      elmevio.reportschema.document.RSLinkParamExpr expr1 = o1.getExpr();
      elmevio.reportschema.document.RSLinkParamExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("paramName=");
      buffer.append(getParamName());
      buffer.append(", ");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(paramName) + -1577489048;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
