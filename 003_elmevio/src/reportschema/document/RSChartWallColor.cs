using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartWallColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 460705308;

    private int hash;

    private readonly elmevio.reportschema.@base.Color color;

    private readonly bool isAlpha;

    private RSChartWallColor(elmevio.reportschema.@base.Color color, bool isAlpha) {
      hash = 0;
      this.color = color;
      this.isAlpha = isAlpha;
    }

    public static elmevio.reportschema.document.RSChartWallColor create(elmevio.reportschema.@base.Color color, bool isAlpha) {
      schema.runtime.err.SchemaException.ensure(color != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartWallColor(color, isAlpha);
    }

    public virtual elmevio.reportschema.@base.Color getColor() {
      return color;
    }

    public virtual bool getIsAlpha() {
      return isAlpha;
    }

    public virtual elmevio.reportschema.document.RSChartWallColor setColor(elmevio.reportschema.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSChartWallColor(color, isAlpha);
    }

    public virtual elmevio.reportschema.document.RSChartWallColor setIsAlpha(bool isAlpha) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartWallColor(color, isAlpha);
    }

    public override bool Equals(object obj) {
      return obj is RSChartWallColor && eq((RSChartWallColor) obj);
    }

    public virtual bool eq(RSChartWallColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColor(this, obj) && eqIsAlpha(this, obj);
    }

    private static bool eqColor(elmevio.reportschema.document.RSChartWallColor o1, elmevio.reportschema.document.RSChartWallColor o2) {
      elmevio.reportschema.@base.Color color1 = o1.getColor();
      elmevio.reportschema.@base.Color color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqIsAlpha(elmevio.reportschema.document.RSChartWallColor o1, elmevio.reportschema.document.RSChartWallColor o2) {
      return o1.getIsAlpha() == o2.getIsAlpha();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append(", ");
      buffer.append("isAlpha=");
      buffer.append(getIsAlpha());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= color.GetHashCode() + -1610449901;
        h ^= !isAlpha ? 349356283 : -349356284;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
