using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartBackground : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1425600725;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RSChartBackground(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSChartBackground createColor(elmevio.reportschema.@base.Color value) {
      return new RSChartBackground(0, value);
    }

    public static elmevio.reportschema.document.RSChartBackground createGradient(elmevio.reportschema.document.Gradient value) {
      return new RSChartBackground(1, value);
    }

    public static elmevio.reportschema.document.RSChartBackground createImage(elmevio.reportschema.document.RSChartImage value) {
      return new RSChartBackground(2, value);
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.@base.Color asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (elmevio.reportschema.@base.Color) value;
    }

    public virtual bool isGradient() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.Gradient asGradient() {
      schema.runtime.err.SchemaException.ensure(isGradient());
      return (elmevio.reportschema.document.Gradient) value;
    }

    public virtual bool isImage() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.document.RSChartImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.reportschema.document.RSChartImage) value;
    }

    public virtual void match() {
      if (!isColor() && !isGradient() && !isImage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isColor()) {
        asColor();
      } else if (isGradient()) {
        asGradient();
      } else if (isImage()) {
        asImage();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append((object) asColor()).append(")").ToString();
      } else if (isGradient()) {
        name = new java.lang.StringBuffer().append("gradient(").append((object) asGradient()).append(")").ToString();
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartBackground obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartBackground && eq((RSChartBackground) obj);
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
