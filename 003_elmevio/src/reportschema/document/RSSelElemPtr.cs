using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelElemPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1123466310;

    private int hash;

    private static readonly RSSelElemPtr CONST_PAGEBR = new RSSelElemPtr(4);

    private static readonly RSSelElemPtr CONST_CHART = new RSSelElemPtr(5);

    private readonly int variant;

    private readonly object value;

    private RSSelElemPtr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSSelElemPtr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSSelElemPtr createPar(elmevio.reportschema.document.RSSelParPtr value) {
      return new RSSelElemPtr(0, value);
    }

    public static elmevio.reportschema.document.RSSelElemPtr createTableRow(int value) {
      return new RSSelElemPtr(1, new java.lang.Integer(value));
    }

    public static elmevio.reportschema.document.RSSelElemPtr createGridRow(elmevio.reportschema.document.RSIterRow value) {
      return new RSSelElemPtr(2, value);
    }

    public static elmevio.reportschema.document.RSSelElemPtr createIter(elmevio.reportschema.document.RSIterRow value) {
      return new RSSelElemPtr(3, value);
    }

    public static elmevio.reportschema.document.RSSelElemPtr createPageBr() {
      return CONST_PAGEBR;
    }

    public static elmevio.reportschema.document.RSSelElemPtr createChart() {
      return CONST_CHART;
    }

    public virtual bool isPar() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.RSSelParPtr asPar() {
      schema.runtime.err.SchemaException.ensure(isPar());
      return (elmevio.reportschema.document.RSSelParPtr) value;
    }

    public virtual bool isTableRow() {
      return variant == 1;
    }

    public virtual int asTableRow() {
      schema.runtime.err.SchemaException.ensure(isTableRow());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isGridRow() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.document.RSIterRow asGridRow() {
      schema.runtime.err.SchemaException.ensure(isGridRow());
      return (elmevio.reportschema.document.RSIterRow) value;
    }

    public virtual bool isIter() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.document.RSIterRow asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (elmevio.reportschema.document.RSIterRow) value;
    }

    public virtual bool isPageBr() {
      return variant == 4;
    }

    public virtual bool isChart() {
      return variant == 5;
    }

    public virtual void match() {
      if (!isPar() && !isTableRow() && !isGridRow() && !isIter() && !isPageBr() && !isChart()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isPar()) {
        asPar();
      } else if (isTableRow()) {
        asTableRow();
      } else if (isGridRow()) {
        asGridRow();
      } else if (isIter()) {
        asIter();
      } else if (isPageBr()) {
      } else if (isChart()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isPar()) {
        name = new java.lang.StringBuffer().append("par(").append((object) asPar()).append(")").ToString();
      } else if (isTableRow()) {
        name = new java.lang.StringBuffer().append("tableRow(").append(asTableRow()).append(")").ToString();
      } else if (isGridRow()) {
        name = new java.lang.StringBuffer().append("gridRow(").append((object) asGridRow()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else if (isPageBr()) {
        name = "pageBr";
      } else if (isChart()) {
        name = "chart";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSSelElemPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSSelElemPtr && eq((RSSelElemPtr) obj);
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
