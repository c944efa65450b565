using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartRangeValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1917362127;

    private int hash;

    private static readonly RSChartRangeValue CONST_AUTO = new RSChartRangeValue(0);

    private readonly int variant;

    private readonly object value;

    private RSChartRangeValue(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSChartRangeValue(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSChartRangeValue createAuto() {
      return CONST_AUTO;
    }

    public static elmevio.reportschema.document.RSChartRangeValue createValue(double value) {
      return new RSChartRangeValue(1, new java.lang.Double(value));
    }

    public virtual bool isAuto() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual double asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return ((java.lang.Double) value).doubleValue();
    }

    public virtual void match() {
      if (!isAuto() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isAuto()) {
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAuto()) {
        name = "auto";
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartRangeValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartRangeValue && eq((RSChartRangeValue) obj);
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
