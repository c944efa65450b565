using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartAxe : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1422961743;

    private int hash;

    private readonly bool visible;

    private readonly elmevio.reportschema.document.RSChartLabel label;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    private readonly elmevio.reportschema.document.RSFont valueLabelStyle;

    private readonly bool labelVisible;

    private RSChartAxe(bool visible, elmevio.reportschema.document.RSChartLabel label, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSFont valueLabelStyle, bool labelVisible) {
      hash = 0;
      this.visible = visible;
      this.label = label;
      this.lineStyle = lineStyle;
      this.valueLabelStyle = valueLabelStyle;
      this.labelVisible = labelVisible;
    }

    public static elmevio.reportschema.document.RSChartAxe create(bool visible, elmevio.reportschema.document.RSChartLabel label, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSFont valueLabelStyle, bool labelVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(label != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(valueLabelStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.reportschema.document.RSChartLabel getLabel() {
      return label;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.document.RSFont getValueLabelStyle() {
      return valueLabelStyle;
    }

    public virtual bool getLabelVisible() {
      return labelVisible;
    }

    public virtual elmevio.reportschema.document.RSChartAxe setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.reportschema.document.RSChartAxe setLabel(elmevio.reportschema.document.RSChartLabel label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.reportschema.document.RSChartAxe setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.reportschema.document.RSChartAxe setValueLabelStyle(elmevio.reportschema.document.RSFont valueLabelStyle) {
      schema.runtime.err.SchemaException.ensure(valueLabelStyle != null);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.reportschema.document.RSChartAxe setLabelVisible(bool labelVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public override bool Equals(object obj) {
      return obj is RSChartAxe && eq((RSChartAxe) obj);
    }

    public virtual bool eq(RSChartAxe obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqLabel(this, obj) && eqLineStyle(this, obj) && eqValueLabelStyle(this, obj) && eqLabelVisible(this, obj);
    }

    private static bool eqVisible(elmevio.reportschema.document.RSChartAxe o1, elmevio.reportschema.document.RSChartAxe o2) {
      return o1.getVisible() == o2.getVisible();
    }

    private static bool eqLabel(elmevio.reportschema.document.RSChartAxe o1, elmevio.reportschema.document.RSChartAxe o2) {
      elmevio.reportschema.document.RSChartLabel label1 = o1.getLabel();
      elmevio.reportschema.document.RSChartLabel label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && label1.eq(label2);
    }

    private static bool eqLineStyle(elmevio.reportschema.document.RSChartAxe o1, elmevio.reportschema.document.RSChartAxe o2) {
      elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqValueLabelStyle(elmevio.reportschema.document.RSChartAxe o1, elmevio.reportschema.document.RSChartAxe o2) {
      elmevio.reportschema.document.RSFont valueLabelStyle1 = o1.getValueLabelStyle();
      elmevio.reportschema.document.RSFont valueLabelStyle2 = o2.getValueLabelStyle();
      if (valueLabelStyle1 == null) {
        return valueLabelStyle2 == null;
      }
      return valueLabelStyle2 != null && valueLabelStyle1.eq(valueLabelStyle2);
    }

    private static bool eqLabelVisible(elmevio.reportschema.document.RSChartAxe o1, elmevio.reportschema.document.RSChartAxe o2) {
      return o1.getLabelVisible() == o2.getLabelVisible();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append((object) getLabel());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("valueLabelStyle=");
      buffer.append((object) getValueLabelStyle());
      buffer.append(", ");
      buffer.append("labelVisible=");
      buffer.append(getLabelVisible());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= label.GetHashCode() + -1602565212;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= valueLabelStyle.GetHashCode() + -593679330;
        h ^= !labelVisible ? -1546001455 : 1546001454;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
