/*
 * Describes a chart region as an immutable value: a position and size held as longs, an optional
 * title region, legend region and shadow, and a required chart region and background fill.
 * Instances come from create, which requires chartRgn and background to be non-null. Each set
 * method returns a copy with one field replaced and repeats those null checks, so the rule holds
 * for every instance built through them. eq compares field by field in declaration order and stops
 * at the first difference, and ToString prints every field in that same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.chart.intf.types.doc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VChartRgn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 678863505;

    private int hash;

    /// <summary>
    /// Position and size are plain longs, and nothing here limits their range, so zero or negative
    /// values are stored as given.
    /// </summary>
    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    /// <summary>
    /// May be null, because create and setTitleRgn both accept null.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCTitleRgn titleRgn;

    /// <summary>
    /// May be null, like titleRgn.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCLegendRgn legendRgn;

    /// <summary>
    /// Non-null in every instance built by create or the set methods.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCChartRgn chartRgn;

    /// <summary>
    /// Non-null under the same rule as chartRgn.
    /// </summary>
    private readonly elmevio.reportschema.document.RSAreaFill background;

    /// <summary>
    /// May be null, and setShadow accepts null to clear it.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCShadow shadow;

    /// <summary>
    /// Private, so callers must go through create or the set methods, which check the required
    /// fields; the constructor itself copies its arguments without checks.
    /// </summary>
    private VChartRgn(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCTitleRgn titleRgn, elmevio.sybelia.chart.types.VCLegendRgn legendRgn, elmevio.sybelia.chart.types.VCChartRgn chartRgn, elmevio.reportschema.document.RSAreaFill background, elmevio.sybelia.chart.types.VCShadow shadow) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.titleRgn = titleRgn;
      this.legendRgn = legendRgn;
      this.chartRgn = chartRgn;
      this.background = background;
      this.shadow = shadow;
    }

    /// <summary>
    /// Parameters ending in OrNull may be null, while chartRgn and background are required to be
    /// non-null through SchemaException.ensure before anything is built.
    /// </summary>
    public static elmevio.sybelia.chart.intf.types.doc.VChartRgn create(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCTitleRgn titleRgnOrNull, elmevio.sybelia.chart.types.VCLegendRgn legendRgnOrNull, elmevio.sybelia.chart.types.VCChartRgn chartRgn, elmevio.reportschema.document.RSAreaFill background, elmevio.sybelia.chart.types.VCShadow shadowOrNull) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(chartRgn != null);
      schema.runtime.err.SchemaException.ensure(background != null);
      return new VChartRgn(x, y, w, h, titleRgnOrNull, legendRgnOrNull, chartRgn, background, shadowOrNull);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual long getW() {
      return w;
    }

    public virtual long getH() {
      return h;
    }

    /// <summary>
    /// Returns null when no title region is set, so callers must check the result.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCTitleRgn tryGetTitleRgn() {
      return titleRgn;
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn tryGetLegendRgn() {
      return legendRgn;
    }

    public virtual elmevio.sybelia.chart.types.VCChartRgn getChartRgn() {
      return chartRgn;
    }

    /// <summary>
    /// Non-null for instances built by create or setBackground.
    /// </summary>
    public virtual elmevio.reportschema.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.sybelia.chart.types.VCShadow tryGetShadow() {
      return shadow;
    }

    /// <summary>
    /// The parameter x shadows the field, so the new value goes into the x slot while y, w, h and
    /// the other fields come from this instance; every set method below follows the same pattern
    /// and leaves this object unchanged.
    /// </summary>
    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    /// <summary>
    /// Passing null clears the title region, and no check is applied.
    /// </summary>
    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setTitleRgn(elmevio.sybelia.chart.types.VCTitleRgn titleRgnOrNull) {
      return new VChartRgn(x, y, w, h, titleRgnOrNull, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setLegendRgn(elmevio.sybelia.chart.types.VCLegendRgn legendRgnOrNull) {
      return new VChartRgn(x, y, w, h, titleRgn, legendRgnOrNull, chartRgn, background, shadow);
    }

    /// <summary>
    /// Keeps the non-null rule of create, so a null chart region is rejected here too.
    /// </summary>
    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setChartRgn(elmevio.sybelia.chart.types.VCChartRgn chartRgn) {
      schema.runtime.err.SchemaException.ensure(chartRgn != null);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setBackground(elmevio.reportschema.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadow);
    }

    public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn setShadow(elmevio.sybelia.chart.types.VCShadow shadowOrNull) {
      return new VChartRgn(x, y, w, h, titleRgn, legendRgn, chartRgn, background, shadowOrNull);
    }

    public override bool Equals(object obj) {
      return obj is VChartRgn && eq((VChartRgn) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true at once. Otherwise the field
    /// helpers run in turn and the &amp;&amp; chain stops at the first mismatch, so the cheap
    /// coordinate checks run before the nested regions are compared.
    /// </summary>
    public virtual bool eq(VChartRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqTitleRgn(this, obj) && eqLegendRgn(this, obj) && eqChartRgn(this, obj) && eqBackground(this, obj) && eqShadow(this, obj);
    }

    private static bool eqX(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Two nulls are equal and one null is not; two non-null title regions defer to their own eq.
    /// </summary>
    private static bool eqTitleRgn(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      elmevio.sybelia.chart.types.VCTitleRgn titleRgn1 = o1.tryGetTitleRgn();
      elmevio.sybelia.chart.types.VCTitleRgn titleRgn2 = o2.tryGetTitleRgn();
      if (titleRgn1 == null) {
        return titleRgn2 == null;
      }
      return titleRgn2 != null && titleRgn1.eq(titleRgn2);
    }

    private static bool eqLegendRgn(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      elmevio.sybelia.chart.types.VCLegendRgn legendRgn1 = o1.tryGetLegendRgn();
      elmevio.sybelia.chart.types.VCLegendRgn legendRgn2 = o2.tryGetLegendRgn();
      if (legendRgn1 == null) {
        return legendRgn2 == null;
      }
      return legendRgn2 != null && legendRgn1.eq(legendRgn2);
    }

    /// <summary>
    /// Handles null the same way as the optional fields, although create and the set methods keep
    /// chartRgn non-null.
    /// </summary>
    private static bool eqChartRgn(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      elmevio.sybelia.chart.types.VCChartRgn chartRgn1 = o1.getChartRgn();
      elmevio.sybelia.chart.types.VCChartRgn chartRgn2 = o2.getChartRgn();
      if (chartRgn1 == null) {
        return chartRgn2 == null;
      }
      return chartRgn2 != null && chartRgn1.eq(chartRgn2);
    }

    private static bool eqBackground(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      elmevio.reportschema.document.RSAreaFill background1 = o1.getBackground();
      elmevio.reportschema.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqShadow(elmevio.sybelia.chart.intf.types.doc.VChartRgn o1, elmevio.sybelia.chart.intf.types.doc.VChartRgn o2) {
      elmevio.sybelia.chart.types.VCShadow shadow1 = o1.tryGetShadow();
      elmevio.sybelia.chart.types.VCShadow shadow2 = o2.tryGetShadow();
      if (shadow1 == null) {
        return shadow2 == null;
      }
      return shadow2 != null && shadow1.eq(shadow2);
    }

    /// <summary>
    /// Prints fields in declaration order inside braces, for example {x=0, y=0, w=100, h=50,
    /// titleRgn=..., ..., shadow=...}, with each nested region shown through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append(", ");
      buffer.append("w=");
      buffer.append(getW());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append(", ");
      buffer.append("titleRgn=");
      buffer.append((object) tryGetTitleRgn());
      buffer.append(", ");
      buffer.append("legendRgn=");
      buffer.append((object) tryGetLegendRgn());
      buffer.append(", ");
      buffer.append("chartRgn=");
      buffer.append((object) getChartRgn());
      buffer.append(", ");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("shadow=");
      buffer.append((object) tryGetShadow());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
