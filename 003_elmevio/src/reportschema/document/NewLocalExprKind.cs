using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NewLocalExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1823375852;

    private int hash;

    private static readonly NewLocalExprKind CONST_PAGENR = new NewLocalExprKind(1);

    private static readonly NewLocalExprKind CONST_PAGESCOUNT = new NewLocalExprKind(2);

    private static readonly NewLocalExprKind CONST_ROWNR = new NewLocalExprKind(3);

    private static readonly NewLocalExprKind CONST_ROWSCOUNT = new NewLocalExprKind(4);

    private static readonly NewLocalExprKind CONST_EVENROW = new NewLocalExprKind(6);

    private static readonly NewLocalExprKind CONST_ODDROW = new NewLocalExprKind(7);

    private readonly int variant;

    private readonly object value;

    private NewLocalExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private NewLocalExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createFolioSum(elmevio.reportschema.document.NewFolioSum value) {
      return new NewLocalExprKind(0, value);
    }

    public static elmevio.reportschema.document.NewLocalExprKind createPageNr() {
      return CONST_PAGENR;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createPagesCount() {
      return CONST_PAGESCOUNT;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createRowNr() {
      return CONST_ROWNR;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createRowsCount() {
      return CONST_ROWSCOUNT;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createWordy(elmevio.reportschema.document.Wordy value) {
      return new NewLocalExprKind(5, value);
    }

    public static elmevio.reportschema.document.NewLocalExprKind createEvenRow() {
      return CONST_EVENROW;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createOddRow() {
      return CONST_ODDROW;
    }

    public static elmevio.reportschema.document.NewLocalExprKind mkFolioSum(RSQueryVarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      return createFolioSum(elmevio.reportschema.document.NewFolioSum.create(expr, kind));
    }

    public virtual bool isFolioSum() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.NewFolioSum asFolioSum() {
      schema.runtime.err.SchemaException.ensure(isFolioSum());
      return (elmevio.reportschema.document.NewFolioSum) value;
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

    public virtual bool isWordy() {
      return variant == 5;
    }

    public virtual elmevio.reportschema.document.Wordy asWordy() {
      schema.runtime.err.SchemaException.ensure(isWordy());
      return (elmevio.reportschema.document.Wordy) value;
    }

    public virtual bool isEvenRow() {
      return variant == 6;
    }

    public virtual bool isOddRow() {
      return variant == 7;
    }

    public virtual void match() {
      if (!isFolioSum() && !isPageNr() && !isPagesCount() && !isRowNr() && !isRowsCount() && !isWordy() && !isEvenRow() && !isOddRow()) {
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
      } else if (isWordy()) {
        asWordy();
      } else if (isEvenRow()) {
      } else if (isOddRow()) {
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
      } else if (isWordy()) {
        name = new java.lang.StringBuffer().append("wordy(").append((object) asWordy()).append(")").ToString();
      } else if (isEvenRow()) {
        name = "evenRow";
      } else if (isOddRow()) {
        name = "oddRow";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NewLocalExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is NewLocalExprKind && eq((NewLocalExprKind) obj);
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
