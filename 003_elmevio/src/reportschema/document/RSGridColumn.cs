using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGridColumn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1104349021;

    private int hash;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.document.RSCell detail;

    private RSGridColumn(elmevio.reportschema.@base.Length width, elmevio.reportschema.document.RSCell detail) {
      hash = 0;
      this.width = width;
      this.detail = detail;
    }

    public static elmevio.reportschema.document.RSGridColumn create(elmevio.reportschema.@base.Length widthOrNull, elmevio.reportschema.document.RSCell detail) {
      schema.runtime.err.SchemaException.ensure(detail != null);
      return new RSGridColumn(widthOrNull, detail);
    }

    public virtual elmevio.reportschema.@base.Length tryGetWidth() {
      return width;
    }

    public virtual elmevio.reportschema.document.RSCell getDetail() {
      return detail;
    }

    public virtual elmevio.reportschema.document.RSGridColumn setWidth(elmevio.reportschema.@base.Length widthOrNull) {
      return new RSGridColumn(widthOrNull, detail);
    }

    public virtual elmevio.reportschema.document.RSGridColumn setDetail(elmevio.reportschema.document.RSCell detail) {
      schema.runtime.err.SchemaException.ensure(detail != null);
      return new RSGridColumn(width, detail);
    }

    public override bool Equals(object obj) {
      return obj is RSGridColumn && eq((RSGridColumn) obj);
    }

    public virtual bool eq(RSGridColumn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqDetail(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.RSGridColumn o1, elmevio.reportschema.document.RSGridColumn o2) {
      elmevio.reportschema.@base.Length width1 = o1.tryGetWidth();
      elmevio.reportschema.@base.Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqDetail(elmevio.reportschema.document.RSGridColumn o1, elmevio.reportschema.document.RSGridColumn o2) {
      elmevio.reportschema.document.RSCell detail1 = o1.getDetail();
      elmevio.reportschema.document.RSCell detail2 = o2.getDetail();
      if (detail1 == null) {
        return detail2 == null;
      }
      return detail2 != null && detail1.eq(detail2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append(", ");
      buffer.append("detail=");
      buffer.append((object) getDetail());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= detail.GetHashCode() + 1635279265;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
