using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIterHeaders : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1593097293;

    private int hash;

    private readonly elmevio.reportschema.document.RSHeaderFooter normal;

    private readonly elmevio.reportschema.document.RSPageHeaderFooter page;

    private RSIterHeaders(elmevio.reportschema.document.RSHeaderFooter normal, elmevio.reportschema.document.RSPageHeaderFooter page) {
      hash = 0;
      this.normal = normal;
      this.page = page;
    }

    public static elmevio.reportschema.document.RSIterHeaders create(elmevio.reportschema.document.RSHeaderFooter normal, elmevio.reportschema.document.RSPageHeaderFooter page) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      schema.runtime.err.SchemaException.ensure(page != null);
      return new RSIterHeaders(normal, page);
    }

    public virtual elmevio.reportschema.document.RSHeaderFooter getNormal() {
      return normal;
    }

    public virtual elmevio.reportschema.document.RSPageHeaderFooter getPage() {
      return page;
    }

    public virtual elmevio.reportschema.document.RSIterHeaders setNormal(elmevio.reportschema.document.RSHeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSIterHeaders(normal, page);
    }

    public virtual elmevio.reportschema.document.RSIterHeaders setPage(elmevio.reportschema.document.RSPageHeaderFooter page) {
      schema.runtime.err.SchemaException.ensure(page != null);
      return new RSIterHeaders(normal, page);
    }

    public override bool Equals(object obj) {
      return obj is RSIterHeaders && eq((RSIterHeaders) obj);
    }

    public virtual bool eq(RSIterHeaders obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNormal(this, obj) && eqPage(this, obj);
    }

    private static bool eqNormal(elmevio.reportschema.document.RSIterHeaders o1, elmevio.reportschema.document.RSIterHeaders o2) {
      elmevio.reportschema.document.RSHeaderFooter normal1 = o1.getNormal();
      elmevio.reportschema.document.RSHeaderFooter normal2 = o2.getNormal();
      if (normal1 == null) {
        return normal2 == null;
      }
      return normal2 != null && normal1.eq(normal2);
    }

    private static bool eqPage(elmevio.reportschema.document.RSIterHeaders o1, elmevio.reportschema.document.RSIterHeaders o2) {
      elmevio.reportschema.document.RSPageHeaderFooter page1 = o1.getPage();
      elmevio.reportschema.document.RSPageHeaderFooter page2 = o2.getPage();
      if (page1 == null) {
        return page2 == null;
      }
      return page2 != null && page1.eq(page2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("normal=");
      buffer.append((object) getNormal());
      buffer.append(", ");
      buffer.append("page=");
      buffer.append((object) getPage());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= normal.GetHashCode() + 1930757687;
        h ^= page.GetHashCode() + -605765665;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
