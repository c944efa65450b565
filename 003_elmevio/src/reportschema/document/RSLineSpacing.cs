using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSLineSpacing : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -417526610;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RSLineSpacing(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSLineSpacing createMultiple(double value) {
      return new RSLineSpacing(0, new java.lang.Double(value));
    }

    public static elmevio.reportschema.document.RSLineSpacing createAccurate(elmevio.reportschema.@base.Length value) {
      return new RSLineSpacing(1, value);
    }

    public static elmevio.reportschema.document.RSLineSpacing createAtLeast(elmevio.reportschema.@base.Length value) {
      return new RSLineSpacing(2, value);
    }

    public virtual bool isMultiple() {
      return variant == 0;
    }

    public virtual double asMultiple() {
      schema.runtime.err.SchemaException.ensure(isMultiple());
      return ((java.lang.Double) value).doubleValue();
    }

    public virtual bool isAccurate() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.@base.Length asAccurate() {
      schema.runtime.err.SchemaException.ensure(isAccurate());
      return (elmevio.reportschema.@base.Length) value;
    }

    public virtual bool isAtLeast() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.@base.Length asAtLeast() {
      schema.runtime.err.SchemaException.ensure(isAtLeast());
      return (elmevio.reportschema.@base.Length) value;
    }

    public virtual void match() {
      if (!isMultiple() && !isAccurate() && !isAtLeast()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isMultiple()) {
        asMultiple();
      } else if (isAccurate()) {
        asAccurate();
      } else if (isAtLeast()) {
        asAtLeast();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isMultiple()) {
        name = new java.lang.StringBuffer().append("multiple(").append(asMultiple()).append(")").ToString();
      } else if (isAccurate()) {
        name = new java.lang.StringBuffer().append("accurate(").append((object) asAccurate()).append(")").ToString();
      } else if (isAtLeast()) {
        name = new java.lang.StringBuffer().append("atLeast(").append((object) asAtLeast()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSLineSpacing obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSLineSpacing && eq((RSLineSpacing) obj);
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
