using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LocalExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1731608468;

    private int hash;

    private static readonly LocalExprKind CONST_PAGENR = new LocalExprKind(1);

    private static readonly LocalExprKind CONST_PAGESCOUNT = new LocalExprKind(2);

    private static readonly LocalExprKind CONST_ROWNR = new LocalExprKind(3);

    private static readonly LocalExprKind CONST_ROWSCOUNT = new LocalExprKind(4);

    private readonly int variant;

    private readonly object value;

    private LocalExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private LocalExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.LocalExprKind createFolioSum(elmevio.reportschema.document.FolioSum value) {
      return new LocalExprKind(0, value);
    }

    public static elmevio.reportschema.document.LocalExprKind createPageNr() {
      return CONST_PAGENR;
    }

    public static elmevio.reportschema.document.LocalExprKind createPagesCount() {
      return CONST_PAGESCOUNT;
    }

    public static elmevio.reportschema.document.LocalExprKind createRowNr() {
      return CONST_ROWNR;
    }

    public static elmevio.reportschema.document.LocalExprKind createRowsCount() {
      return CONST_ROWSCOUNT;
    }

    public virtual bool isFolioSum() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.FolioSum asFolioSum() {
      schema.runtime.err.SchemaException.ensure(isFolioSum());
      return (elmevio.reportschema.document.FolioSum) value;
    }

    public virtual bool isPageNr() {
      return variant == 1;
    }

    public virtual bool isPagesCount() {
      return variant == 2;
    }

    public virtual bool isRowNr() {
      return variant == 3;
    }

    public virtual bool isRowsCount() {
      return variant == 4;
    }

    public virtual void match() {
      if (!isFolioSum() && !isPageNr() && !isPagesCount() && !isRowNr() && !isRowsCount()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isFolioSum()) {
        asFolioSum();
      } else if (isPageNr()) {
      } else if (isPagesCount()) {
      } else if (isRowNr()) {
      } else if (isRowsCount()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isFolioSum()) {
        name = new java.lang.StringBuffer().append("folioSum(").append((object) asFolioSum()).append(")").ToString();
      } else if (isPageNr()) {
        name = "pageNr";
      } else if (isPagesCount()) {
        name = "pagesCount";
      } else if (isRowNr()) {
        name = "rowNr";
      } else if (isRowsCount()) {
        name = "rowsCount";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(LocalExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is LocalExprKind && eq((LocalExprKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
