using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HierarchyExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1629801898;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvRef envRef;

    private readonly elmevio.odl.intf.types.query.HierarchyExprKind kind;

    private HierarchyExpr(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.HierarchyExprKind kind) {
      hash = 0;
      this.envRef = envRef;
      this.kind = kind;
    }

    public static elmevio.odl.intf.types.query.HierarchyExpr create(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.HierarchyExprKind kind) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new HierarchyExpr(envRef, kind);
    }

    public virtual elmevio.odl.intf.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.odl.intf.types.query.HierarchyExprKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.query.HierarchyExpr setEnvRef(elmevio.odl.intf.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new HierarchyExpr(envRef, kind);
    }

    public virtual elmevio.odl.intf.types.query.HierarchyExpr setKind(elmevio.odl.intf.types.query.HierarchyExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new HierarchyExpr(envRef, kind);
    }

    public override bool Equals(object obj) {
      return obj is HierarchyExpr && eq((HierarchyExpr) obj);
    }

    public virtual bool eq(HierarchyExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnvRef(this, obj) && eqKind(this, obj);
    }

    private static bool eqEnvRef(elmevio.odl.intf.types.query.HierarchyExpr o1, elmevio.odl.intf.types.query.HierarchyExpr o2) {
      elmevio.odl.intf.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.odl.intf.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.HierarchyExpr o1, elmevio.odl.intf.types.query.HierarchyExpr o2) {
      elmevio.odl.intf.types.query.HierarchyExprKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.HierarchyExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
