using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSHeaderFooter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 409381737;

    private int hash;

    private readonly elmevio.reportschema.document.RSContent header;

    private readonly elmevio.reportschema.document.RSContent footer;

    private RSHeaderFooter(elmevio.reportschema.document.RSContent header, elmevio.reportschema.document.RSContent footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    public static elmevio.reportschema.document.RSHeaderFooter create(elmevio.reportschema.document.RSContent headerOrNull, elmevio.reportschema.document.RSContent footerOrNull) {
      return new RSHeaderFooter(headerOrNull, footerOrNull);
    }

    public virtual elmevio.reportschema.document.RSContent tryGetHeader() {
      return header;
    }

    public virtual elmevio.reportschema.document.RSContent tryGetFooter() {
      return footer;
    }

    public virtual elmevio.reportschema.document.RSHeaderFooter setHeader(elmevio.reportschema.document.RSContent headerOrNull) {
      return new RSHeaderFooter(headerOrNull, footer);
    }

    public virtual elmevio.reportschema.document.RSHeaderFooter setFooter(elmevio.reportschema.document.RSContent footerOrNull) {
      return new RSHeaderFooter(header, footerOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSHeaderFooter && eq((RSHeaderFooter) obj);
    }

    public virtual bool eq(RSHeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    private static bool eqHeader(elmevio.reportschema.document.RSHeaderFooter o1, elmevio.reportschema.document.RSHeaderFooter o2) {
      elmevio.reportschema.document.RSContent header1 = o1.tryGetHeader();
      elmevio.reportschema.document.RSContent header2 = o2.tryGetHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    private static bool eqFooter(elmevio.reportschema.document.RSHeaderFooter o1, elmevio.reportschema.document.RSHeaderFooter o2) {
      elmevio.reportschema.document.RSContent footer1 = o1.tryGetFooter();
      elmevio.reportschema.document.RSContent footer2 = o2.tryGetFooter();
      if (footer1 == null) {
        return footer2 == null;
      }
      return footer2 != null && footer1.eq(footer2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("header=");
      buffer.append((object) tryGetHeader());
      buffer.append(", ");
      buffer.append("footer=");
      buffer.append((object) tryGetFooter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= header != null ? header.GetHashCode() + 1749232605 : 1749232605;
        h ^= footer != null ? footer.GetHashCode() + 1701641963 : 1701641963;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
