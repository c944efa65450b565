using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggrLinkPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1999321616;

    private int hash;

    private readonly elmevio.odl.intf.types.query.LinkPath linkPath;

    private readonly elmevio.odl.intf.types.query.AggrFunction aggrKind;

    private AggrLinkPath(elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.AggrFunction aggrKind) {
      hash = 0;
      this.linkPath = linkPath;
      this.aggrKind = aggrKind;
    }

    public static elmevio.odl.intf.types.query.AggrLinkPath create(elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.AggrFunction aggrKind) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(aggrKind != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.odl.intf.types.query.AggrFunction getAggrKind() {
      return aggrKind;
    }

    public virtual elmevio.odl.intf.types.query.AggrLinkPath setLinkPath(elmevio.odl.intf.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public virtual elmevio.odl.intf.types.query.AggrLinkPath setAggrKind(elmevio.odl.intf.types.query.AggrFunction aggrKind) {
      schema.runtime.err.SchemaException.ensure(aggrKind != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public override bool Equals(object obj) {
      return obj is AggrLinkPath && eq((AggrLinkPath) obj);
    }

    public virtual bool eq(AggrLinkPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLinkPath(this, obj) && eqAggrKind(this, obj);
    }

    private static bool eqLinkPath(elmevio.odl.intf.types.query.AggrLinkPath o1, elmevio.odl.intf.types.query.AggrLinkPath o2) {
      elmevio.odl.intf.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqAggrKind(elmevio.odl.intf.types.query.AggrLinkPath o1, elmevio.odl.intf.types.query.AggrLinkPath o2) {
      elmevio.odl.intf.types.query.AggrFunction aggrKind1 = o1.getAggrKind();
      elmevio.odl.intf.types.query.AggrFunction aggrKind2 = o2.getAggrKind();
      if (aggrKind1 == null) {
        return aggrKind2 == null;
      }
      return aggrKind2 != null && aggrKind1.eq(aggrKind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("aggrKind=");
      buffer.append((object) getAggrKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= aggrKind.GetHashCode() + 29514773;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
