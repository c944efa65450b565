using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FolioSumKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2015602890;

    private static readonly FolioSumKind CONST_CURPAGE = new FolioSumKind(0);

    private static readonly FolioSumKind CONST_BEFOREPAGE = new FolioSumKind(1);

    private static readonly FolioSumKind CONST_BEFORENEXTPAGE = new FolioSumKind(2);

    private readonly int variant;

    private FolioSumKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.FolioSumKind createCurPage() {
      return CONST_CURPAGE;
    }

    public static elmevio.reportschema.document.FolioSumKind createBeforePage() {
      return CONST_BEFOREPAGE;
    }

    public static elmevio.reportschema.document.FolioSumKind createBeforeNextPage() {
      return CONST_BEFORENEXTPAGE;
    }

    public virtual void match() {
      if (!isCurPage() && !isBeforePage() && !isBeforeNextPage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isCurPage() {
      return variant == 0;
    }

    public virtual bool isBeforePage() {
      return variant == 1;
    }

    public virtual bool isBeforeNextPage() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isCurPage()) {
        name = "curPage";
      } else if (isBeforePage()) {
        name = "beforePage";
      } else if (isBeforeNextPage()) {
        name = "beforeNextPage";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FolioSumKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FolioSumKind && eq((FolioSumKind) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
