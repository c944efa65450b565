using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartDataSizeLimit : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -331755374;

    private int hash;

    private static readonly ChartDataSizeLimit CONST_NOLIMIT = new ChartDataSizeLimit(0);

    private readonly int variant;

    private readonly object value;

    private ChartDataSizeLimit(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ChartDataSizeLimit(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ChartDataSizeLimit createNolimit() {
      return CONST_NOLIMIT;
    }

    public static elmevio.reportschema.document.ChartDataSizeLimit createLimit(int value) {
      return new ChartDataSizeLimit(1, new java.lang.Integer(value));
    }

    public virtual bool isNolimit() {
      return variant == 0;
    }

    public virtual bool isLimit() {
      return variant == 1;
    }

    public virtual int asLimit() {
      schema.runtime.err.SchemaException.ensure(isLimit());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isNolimit() && !isLimit()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNolimit()) {
      } else if (isLimit()) {
        asLimit();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNolimit()) {
        name = "nolimit";
      } else if (isLimit()) {
        name = new java.lang.StringBuffer().append("limit(").append(asLimit()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ChartDataSizeLimit obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ChartDataSizeLimit && eq((ChartDataSizeLimit) obj);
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
