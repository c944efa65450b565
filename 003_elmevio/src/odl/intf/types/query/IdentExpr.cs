using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IdentExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2089252837;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvRef envRef;

    private readonly elmevio.odl.intf.types.query.LinkPath linkPath;

    private IdentExpr(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath linkPath) {
      hash = 0;
      this.envRef = envRef;
      this.linkPath = linkPath;
    }

    public static elmevio.odl.intf.types.query.IdentExpr create(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new IdentExpr(envRef, linkPath);
    }

    public virtual elmevio.odl.intf.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.odl.intf.types.query.IdentExpr setEnvRef(elmevio.odl.intf.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new IdentExpr(envRef, linkPath);
    }

    public virtual elmevio.odl.intf.types.query.IdentExpr setLinkPath(elmevio.odl.intf.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new IdentExpr(envRef, linkPath);
    }

    public override bool Equals(object obj) {
      return obj is IdentExpr && eq((IdentExpr) obj);
    }

    public virtual bool eq(IdentExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnvRef(this, obj) && eqLinkPath(this, obj);
    }

    private static bool eqEnvRef(elmevio.odl.intf.types.query.IdentExpr o1, elmevio.odl.intf.types.query.IdentExpr o2) {
      elmevio.odl.intf.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.odl.intf.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqLinkPath(elmevio.odl.intf.types.query.IdentExpr o1, elmevio.odl.intf.types.query.IdentExpr o2) {
      elmevio.odl.intf.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= linkPath.GetHashCode() + -305319793;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
