using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrValueExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1780435979;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvRef envRef;

    private readonly elmevio.odl.intf.types.erschema.AttrRef attrRef;

    private readonly elmevio.odl.intf.types.query.LinkPath linkPath;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private AttrValueExpr(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.erschema.AttrRef attrRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.envRef = envRef;
      this.attrRef = attrRef;
      this.linkPath = linkPath;
      this.type = type;
    }

    public static elmevio.odl.intf.types.query.AttrValueExpr create(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.erschema.AttrRef attrRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.odl.intf.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef getAttrRef() {
      return attrRef;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.query.AttrValueExpr setEnvRef(elmevio.odl.intf.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.odl.intf.types.query.AttrValueExpr setAttrRef(elmevio.odl.intf.types.erschema.AttrRef attrRef) {
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.odl.intf.types.query.AttrValueExpr setLinkPath(elmevio.odl.intf.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.odl.intf.types.query.AttrValueExpr setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public override bool Equals(object obj) {
      return obj is AttrValueExpr && eq((AttrValueExpr) obj);
    }

    public virtual bool eq(AttrValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnvRef(this, obj) && eqAttrRef(this, obj) && eqLinkPath(this, obj) && eqType(this, obj);
    }

    private static bool eqEnvRef(elmevio.odl.intf.types.query.AttrValueExpr o1, elmevio.odl.intf.types.query.AttrValueExpr o2) {
      elmevio.odl.intf.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.odl.intf.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqAttrRef(elmevio.odl.intf.types.query.AttrValueExpr o1, elmevio.odl.intf.types.query.AttrValueExpr o2) {
      elmevio.odl.intf.types.erschema.AttrRef attrRef1 = o1.getAttrRef();
      elmevio.odl.intf.types.erschema.AttrRef attrRef2 = o2.getAttrRef();
      if (attrRef1 == null) {
        return attrRef2 == null;
      }
      return attrRef2 != null && attrRef1.eq(attrRef2);
    }

    private static bool eqLinkPath(elmevio.odl.intf.types.query.AttrValueExpr o1, elmevio.odl.intf.types.query.AttrValueExpr o2) {
      elmevio.odl.intf.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqType(elmevio.odl.intf.types.query.AttrValueExpr o1, elmevio.odl.intf.types.query.AttrValueExpr o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("attrRef=");
      buffer.append((object) getAttrRef());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= attrRef.GetHashCode() + 1216427410;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
