using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartSerieColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -614574780;

    private int hash;

    private static readonly RSChartSerieColor CONST_DEFAULT = new RSChartSerieColor(0);

    private readonly int variant;

    private readonly object value;

    private RSChartSerieColor(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSChartSerieColor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSChartSerieColor createDefault() {
      return CONST_DEFAULT;
    }

    public static elmevio.reportschema.document.RSChartSerieColor createCustom(string value) {
      return new RSChartSerieColor(1, value);
    }

    public virtual bool isDefault() {
      return variant == 0;
    }

    public virtual bool isCustom() {
      return variant == 1;
    }

    public virtual string asCustom() {
      schema.runtime.err.SchemaException.ensure(isCustom());
      return (string) value;
    }

    public virtual void match() {
      if (!isDefault() && !isCustom()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDefault()) {
      } else if (isCustom()) {
        asCustom();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isDefault()) {
        name = "default";
      } else if (isCustom()) {
        name = new java.lang.StringBuffer().append("custom(").append(asCustom()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartSerieColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartSerieColor && eq((RSChartSerieColor) obj);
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
