using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartTitle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1649516997;

    private int hash;

    private readonly bool visible;

    private readonly elmevio.reportschema.document.RSChartLabel title;

    private readonly elmevio.reportschema.document.RSAreaFill areaStyle;

    private RSChartTitle(bool visible, elmevio.reportschema.document.RSChartLabel title, elmevio.reportschema.document.RSAreaFill areaStyle) {
      hash = 0;
      this.visible = visible;
      this.title = title;
      this.areaStyle = areaStyle;
    }

    public static elmevio.reportschema.document.RSChartTitle create(bool visible, elmevio.reportschema.document.RSChartLabel title, elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.reportschema.document.RSChartLabel getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.RSAreaFill getAreaStyle() {
      return areaStyle;
    }

    public virtual elmevio.reportschema.document.RSChartTitle setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartTitle setTitle(elmevio.reportschema.document.RSChartLabel title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartTitle setAreaStyle(elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSChartTitle && eq((RSChartTitle) obj);
    }

    public virtual bool eq(RSChartTitle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqTitle(this, obj) && eqAreaStyle(this, obj);
    }

    private static bool eqVisible(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
      return o1.getVisible() == o2.getVisible();
    }

    private static bool eqTitle(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
      elmevio.reportschema.document.RSChartLabel title1 = o1.getTitle();
      elmevio.reportschema.document.RSChartLabel title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqAreaStyle(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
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
      buffer.append("title=");
      buffer.append((object) getTitle());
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
        h ^= title.GetHashCode() + -1594921208;
        h ^= areaStyle.GetHashCode() + 652026324;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
