using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartDataArea : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1618568340;

    private int hash;

    private readonly elmevio.reportschema.document.RSAreaFill background;

    private readonly elmevio.reportschema.@base.RSBorderLine hGridStyle;

    private readonly elmevio.reportschema.@base.RSBorderLine vGridStyle;

    private readonly bool hGridVisible;

    private readonly bool vGridVisible;

    private RSChartDataArea(elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.@base.RSBorderLine hGridStyle, elmevio.reportschema.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      hash = 0;
      this.background = background;
      this.hGridStyle = hGridStyle;
      this.vGridStyle = vGridStyle;
      this.hGridVisible = hGridVisible;
      this.vGridVisible = vGridVisible;
    }

    public static elmevio.reportschema.document.RSChartDataArea create(elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.@base.RSBorderLine hGridStyle, elmevio.reportschema.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getHGridStyle() {
      return hGridStyle;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getVGridStyle() {
      return vGridStyle;
    }

    public virtual bool getHGridVisible() {
      return hGridVisible;
    }

    public virtual bool getVGridVisible() {
      return vGridVisible;
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setBackground(elmevio.reportschema.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setHGridStyle(elmevio.reportschema.@base.RSBorderLine hGridStyle) {
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setVGridStyle(elmevio.reportschema.@base.RSBorderLine vGridStyle) {
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setHGridVisible(bool hGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setVGridVisible(bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public override bool Equals(object obj) {
      return obj is RSChartDataArea && eq((RSChartDataArea) obj);
    }

    public virtual bool eq(RSChartDataArea obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBackground(this, obj) && eqHGridStyle(this, obj) && eqVGridStyle(this, obj) && eqHGridVisible(this, obj) && eqVGridVisible(this, obj);
    }

    private static bool eqBackground(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.document.RSAreaFill background1 = o1.getBackground();
      elmevio.reportschema.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqHGridStyle(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.@base.RSBorderLine hGridStyle1 = o1.getHGridStyle();
      elmevio.reportschema.@base.RSBorderLine hGridStyle2 = o2.getHGridStyle();
      if (hGridStyle1 == null) {
        return hGridStyle2 == null;
      }
      return hGridStyle2 != null && hGridStyle1.eq(hGridStyle2);
    }

    private static bool eqVGridStyle(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.@base.RSBorderLine vGridStyle1 = o1.getVGridStyle();
      elmevio.reportschema.@base.RSBorderLine vGridStyle2 = o2.getVGridStyle();
      if (vGridStyle1 == null) {
        return vGridStyle2 == null;
      }
      return vGridStyle2 != null && vGridStyle1.eq(vGridStyle2);
    }

    private static bool eqHGridVisible(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      return o1.getHGridVisible() == o2.getHGridVisible();
    }

    private static bool eqVGridVisible(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      return o1.getVGridVisible() == o2.getVGridVisible();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("hGridStyle=");
      buffer.append((object) getHGridStyle());
      buffer.append(", ");
      buffer.append("vGridStyle=");
      buffer.append((object) getVGridStyle());
      buffer.append(", ");
      buffer.append("hGridVisible=");
      buffer.append(getHGridVisible());
      buffer.append(", ");
      buffer.append("vGridVisible=");
      buffer.append(getVGridVisible());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= background.GetHashCode() + 868316798;
        h ^= hGridStyle.GetHashCode() + -2078608429;
        h ^= vGridStyle.GetHashCode() + -534830203;
        h ^= !hGridVisible ? -1959052821 : 1959052820;
        h ^= !vGridVisible ? 528756409 : -528756410;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
