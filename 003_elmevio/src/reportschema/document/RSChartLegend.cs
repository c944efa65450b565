using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLegend : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 171459722;

    private int hash;

    private readonly bool visible;

    private readonly elmevio.reportschema.document.RSChartLegendPos pos;

    private readonly elmevio.reportschema.document.RSAreaFill areaStyle;

    private RSChartLegend(bool visible, elmevio.reportschema.document.RSChartLegendPos pos, elmevio.reportschema.document.RSAreaFill areaStyle) {
      hash = 0;
      this.visible = visible;
      this.pos = pos;
      this.areaStyle = areaStyle;
    }

    public static elmevio.reportschema.document.RSChartLegend create(bool visible, elmevio.reportschema.document.RSChartLegendPos pos, elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(pos != null);
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartLegend(visible, pos, areaStyle);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.reportschema.document.RSChartLegendPos getPos() {
      return pos;
    }

    public virtual elmevio.reportschema.document.RSAreaFill getAreaStyle() {
      return areaStyle;
    }

    public virtual elmevio.reportschema.document.RSChartLegend setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartLegend(visible, pos, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartLegend setPos(elmevio.reportschema.document.RSChartLegendPos pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSChartLegend(visible, pos, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartLegend setAreaStyle(elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartLegend(visible, pos, areaStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLegend && eq((RSChartLegend) obj);
    }

    public virtual bool eq(RSChartLegend obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqPos(this, obj) && eqAreaStyle(this, obj);
    }

    private static bool eqVisible(elmevio.reportschema.document.RSChartLegend o1, elmevio.reportschema.document.RSChartLegend o2) {
      return o1.getVisible() == o2.getVisible();
    }

    private static bool eqPos(elmevio.reportschema.document.RSChartLegend o1, elmevio.reportschema.document.RSChartLegend o2) {
      elmevio.reportschema.document.RSChartLegendPos pos1 = o1.getPos();
      elmevio.reportschema.document.RSChartLegendPos pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    private static bool eqAreaStyle(elmevio.reportschema.document.RSChartLegend o1, elmevio.reportschema.document.RSChartLegend o2) {
      elmevio.reportschema.document.RSAreaFill areaStyle1 = o1.getAreaStyle();
      elmevio.reportschema.document.RSAreaFill areaStyle2 = o2.getAreaStyle();
      if (areaStyle1 == null) {
        return areaStyle2 == null;
      }
      return areaStyle2 != null && areaStyle1.eq(areaStyle2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append(", ");
      buffer.append("areaStyle=");
      buffer.append((object) getAreaStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= pos.GetHashCode() + 1227385604;
        h ^= areaStyle.GetHashCode() + 652026324;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
