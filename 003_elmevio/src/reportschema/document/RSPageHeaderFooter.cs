using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSPageHeaderFooter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 206875416;

    private int hash;

    private readonly elmevio.reportschema.document.RSPageHeader header;

    private readonly elmevio.reportschema.document.RSPageHeader footer;

    private RSPageHeaderFooter(elmevio.reportschema.document.RSPageHeader header, elmevio.reportschema.document.RSPageHeader footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    public static elmevio.reportschema.document.RSPageHeaderFooter create(elmevio.reportschema.document.RSPageHeader headerOrNull, elmevio.reportschema.document.RSPageHeader footerOrNull) {
      return new RSPageHeaderFooter(headerOrNull, footerOrNull);
    }

    public virtual elmevio.reportschema.document.RSPageHeader tryGetHeader() {
      return header;
    }

    public virtual elmevio.reportschema.document.RSPageHeader tryGetFooter() {
      return footer;
    }

    public virtual elmevio.reportschema.document.RSPageHeaderFooter setHeader(elmevio.reportschema.document.RSPageHeader headerOrNull) {
      return new RSPageHeaderFooter(headerOrNull, footer);
    }

    public virtual elmevio.reportschema.document.RSPageHeaderFooter setFooter(elmevio.reportschema.document.RSPageHeader footerOrNull) {
      return new RSPageHeaderFooter(header, footerOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSPageHeaderFooter && eq((RSPageHeaderFooter) obj);
    }

    public virtual bool eq(RSPageHeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    private static bool eqHeader(elmevio.reportschema.document.RSPageHeaderFooter o1, elmevio.reportschema.document.RSPageHeaderFooter o2) {
      elmevio.reportschema.document.RSPageHeader header1 = o1.tryGetHeader();
      elmevio.reportschema.document.RSPageHeader header2 = o2.tryGetHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    private static bool eqFooter(elmevio.reportschema.document.RSPageHeaderFooter o1, elmevio.reportschema.document.RSPageHeaderFooter o2) {
      elmevio.reportschema.document.RSPageHeader footer1 = o1.tryGetFooter();
      elmevio.reportschema.document.RSPageHeader footer2 = o2.tryGetFooter();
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
