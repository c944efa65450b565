using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ForEntity : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1612578324;

    private int hash;

    private readonly elmevio.odl.intf.types.query.DomainExpr domain;

    private readonly elmevio.odl.intf.types.query.ValueExprWithText filter;

    private ForEntity(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      hash = 0;
      this.domain = domain;
      this.filter = filter;
    }

    public static elmevio.odl.intf.types.query.ForEntity create(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      schema.runtime.err.SchemaException.ensure(domain != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ForEntity(domain, filter);
    }

    public virtual elmevio.odl.intf.types.query.DomainExpr getDomain() {
      return domain;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText getFilter() {
      return filter;
    }

    public virtual elmevio.odl.intf.types.query.ForEntity setDomain(elmevio.odl.intf.types.query.DomainExpr domain) {
      schema.runtime.err.SchemaException.ensure(domain != null);
      return new ForEntity(domain, filter);
    }

    public virtual elmevio.odl.intf.types.query.ForEntity setFilter(elmevio.odl.intf.types.query.ValueExprWithText filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ForEntity(domain, filter);
    }

    public override bool Equals(object obj) {
      return obj is ForEntity && eq((ForEntity) obj);
    }

    public virtual bool eq(ForEntity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDomain(this, obj) && eqFilter(this, obj);
    }

    private static bool eqDomain(elmevio.odl.intf.types.query.ForEntity o1, elmevio.odl.intf.types.query.ForEntity o2) {
      elmevio.odl.intf.types.query.DomainExpr domain1 = o1.getDomain();
      elmevio.odl.intf.types.query.DomainExpr domain2 = o2.getDomain();
      if (domain1 == null) {
        return domain2 == null;
      }
      return domain2 != null && domain1.eq(domain2);
    }

    private static bool eqFilter(elmevio.odl.intf.types.query.ForEntity o1, elmevio.odl.intf.types.query.ForEntity o2) {
      elmevio.odl.intf.types.query.ValueExprWithText filter1 = o1.getFilter();
      elmevio.odl.intf.types.query.ValueExprWithText filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("domain=");
      buffer.append((object) getDomain());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= domain.GetHashCode() + 1644305940;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
