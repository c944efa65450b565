using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartGridWall : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 148214637;

    private int hash;

    private readonly elmevio.reportschema.document.RSChartWallColor fillColor;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    private RSChartGridWall(elmevio.reportschema.document.RSChartWallColor fillColor, elmevio.reportschema.@base.RSBorderLine lineStyle) {
      hash = 0;
      this.fillColor = fillColor;
      this.lineStyle = lineStyle;
    }

    public static elmevio.reportschema.document.RSChartGridWall create(elmevio.reportschema.document.RSChartWallColor fillColor, elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    public virtual elmevio.reportschema.document.RSChartWallColor getFillColor() {
      return fillColor;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.document.RSChartGridWall setFillColor(elmevio.reportschema.document.RSChartWallColor fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    public virtual elmevio.reportschema.document.RSChartGridWall setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSChartGridWall && eq((RSChartGridWall) obj);
    }

    public virtual bool eq(RSChartGridWall obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFillColor(this, obj) && eqLineStyle(this, obj);
    }

    private static bool eqFillColor(elmevio.reportschema.document.RSChartGridWall o1, elmevio.reportschema.document.RSChartGridWall o2) {
      elmevio.reportschema.document.RSChartWallColor fillColor1 = o1.getFillColor();
      elmevio.reportschema.document.RSChartWallColor fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqLineStyle(elmevio.reportschema.document.RSChartGridWall o1, elmevio.reportschema.document.RSChartGridWall o2) {
      elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fillColor=");
      buffer.append((object) getFillColor());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= lineStyle.GetHashCode() + -1043412275;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
