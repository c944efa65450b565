/*
 * Describes an immutable legend area of a chart: its box as x, y, w and h, the element regions
 * inside it, its background, its border line style and an optional shadow. Instances come only
 * from create, which requires the three object parts but accepts null for the shadow. Each set
 * method returns a new copy with one part replaced and leaves the receiver unchanged. Equality
 * compares all eight parts one by one, and ToString writes them in the same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCLegendRgn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -278106785;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    private readonly elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns;

    private readonly elmevio.reportschema.document.RSChartBackground background;

    private readonly RSBorderLine lineStyle;

    /// <summary>
    /// May be null, because create and setShadow both accept null; readers go through tryGetShadow
    /// and must check the result.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCShadow shadow;

    private VCLegendRgn(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCShadow shadow) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.elemRgns = elemRgns;
      this.background = background;
      this.lineStyle = lineStyle;
      this.shadow = shadow;
    }

    /// <summary>
    /// Checks elemRgns, background and lineStyle for null in that order, so the first null one
    /// stops creation. The four coordinates are taken as given, zero or negative included.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCLegendRgn create(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCShadow shadowOrNull) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(elemRgns != null);
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadowOrNull);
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

    public virtual elmevio.sybelia.chart.types.VCLegendElemRgns getElemRgns() {
      return elemRgns;
    }

    public virtual elmevio.reportschema.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual RSBorderLine getLineStyle() {
      return lineStyle;
    }

    /// <summary>
    /// Returns null when the legend has no shadow.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCShadow tryGetShadow() {
      return shadow;
    }

    /// <summary>
    /// Copy-on-write: builds a new legend with only x changed, while all other parts, the shadow
    /// included, are shared with this one. The other set methods work the same way.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCLegendRgn setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    /// <summary>
    /// Keeps the non-null rule of create, so a copy can never lose its element regions.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCLegendRgn setElemRgns(elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns) {
      schema.runtime.err.SchemaException.ensure(elemRgns != null);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn setBackground(elmevio.reportschema.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    public virtual elmevio.sybelia.chart.types.VCLegendRgn setLineStyle(RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadow);
    }

    /// <summary>
    /// The only setter without a null check; passing null gives a copy with the shadow removed.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCLegendRgn setShadow(elmevio.sybelia.chart.types.VCShadow shadowOrNull) {
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadowOrNull);
    }

    public override bool Equals(object obj) {
      return obj is VCLegendRgn && eq((VCLegendRgn) obj);
    }

    /// <summary>
    /// Checks x, y, w and h first, then the four object parts, and stops at the first difference,
    /// so the cheap numeric fields are compared before the nested eq calls.
    /// </summary>
    public virtual bool eq(VCLegendRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqElemRgns(this, obj) && eqBackground(this, obj) && eqLineStyle(this, obj) && eqShadow(this, obj);
    }

    private static bool eqX(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Null-aware compare: two nulls are equal, one null is not, and otherwise VCLegendElemRgns.eq
    /// decides. The background, line style and shadow helpers below follow the same pattern.
    /// </summary>
    private static bool eqElemRgns(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns1 = o1.getElemRgns();
      elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns2 = o2.getElemRgns();
      if (elemRgns1 == null) {
        return elemRgns2 == null;
      }
      return elemRgns2 != null && elemRgns1.eq(elemRgns2);
    }

    private static bool eqBackground(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      elmevio.reportschema.document.RSChartBackground background1 = o1.getBackground();
      elmevio.reportschema.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqLineStyle(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      RSBorderLine lineStyle1 = o1.getLineStyle();
      RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    /// <summary>
    /// Both sides being null is the normal case of two legends without a shadow, and it counts as
    /// equal.
    /// </summary>
    private static bool eqShadow(elmevio.sybelia.chart.types.VCLegendRgn o1, elmevio.sybelia.chart.types.VCLegendRgn o2) {
      elmevio.sybelia.chart.types.VCShadow shadow1 = o1.tryGetShadow();
      elmevio.sybelia.chart.types.VCShadow shadow2 = o2.tryGetShadow();
      if (shadow1 == null) {
        return shadow2 == null;
      }
      return shadow2 != null && shadow1.eq(shadow2);
    }

    /// <summary>
    /// Produces text such as {x=10, y=20, w=100, h=40, elemRgns=..., background=..., lineStyle=...,
    /// shadow=null}, where StringBuffer.append prints a missing shadow as null.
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
      buffer.append("elemRgns=");
      buffer.append((object) getElemRgns());
      buffer.append(", ");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("shadow=");
      buffer.append((object) tryGetShadow());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
