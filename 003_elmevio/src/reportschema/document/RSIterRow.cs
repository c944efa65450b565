using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIterRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 222986785;

    private static readonly RSIterRow CONST_HEADER = new RSIterRow(0);

    private static readonly RSIterRow CONST_PAGEHEADER = new RSIterRow(1);

    private static readonly RSIterRow CONST_DETAIL = new RSIterRow(2);

    private static readonly RSIterRow CONST_PAGEFOOTER = new RSIterRow(3);

    private static readonly RSIterRow CONST_FOOTER = new RSIterRow(4);

    private readonly int variant;

    private RSIterRow(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSIterRow createHeader() {
      return CONST_HEADER;
    }

    public static elmevio.reportschema.document.RSIterRow createPageHeader() {
      return CONST_PAGEHEADER;
    }

    public static elmevio.reportschema.document.RSIterRow createDetail() {
      return CONST_DETAIL;
    }

    public static elmevio.reportschema.document.RSIterRow createPageFooter() {
      return CONST_PAGEFOOTER;
    }

    public static elmevio.reportschema.document.RSIterRow createFooter() {
      return CONST_FOOTER;
    }

    public virtual void match() {
      if (!isHeader() && !isPageHeader() && !isDetail() && !isPageFooter() && !isFooter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isHeader() {
      return variant == 0;
    }

    public virtual bool isPageHeader() {
      return variant == 1;
    }

    public virtual bool isDetail() {
      return variant == 2;
    }

    public virtual bool isPageFooter() {
      return variant == 3;
    }

    public virtual bool isFooter() {
      return variant == 4;
    }

    public override string ToString() {
      string name;
      if (isHeader()) {
        name = "header";
      } else if (isPageHeader()) {
        name = "pageHeader";
      } else if (isDetail()) {
        name = "detail";
      } else if (isPageFooter()) {
        name = "pageFooter";
      } else if (isFooter()) {
        name = "footer";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSIterRow obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSIterRow && eq((RSIterRow) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
