/*
 * Describes an immutable title area of a chart: its box as x, y, w and h, its background, its
 * border line style and the label shown in it. create requires the background, line style and
 * label and accepts any coordinates. Each set method returns a new copy with one part replaced and
 * keeps the same non-null rules. Equality compares all seven parts in declaration order and stops
 * at the first difference, and ToString lists them in that same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCTitleRgn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1928941870;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    private readonly elmevio.reportschema.document.RSChartBackground background;

    private readonly RSBorderLine lineStyle;

    /// <summary>
    /// Required; a title, unlike a legend with its optional shadow, has no optional part.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCLabel label;

    private VCTitleRgn(long x, long y, long w, long h, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCLabel label) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.background = background;
      this.lineStyle = lineStyle;
      this.label = label;
    }

    /// <summary>
    /// Checks background, line style and label for null in that order; x, y, w and h may be any
    /// long, zero or negative included.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCTitleRgn create(long x, long y, long w, long h, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCLabel label) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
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

    public virtual elmevio.reportschema.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.sybelia.chart.types.VCLabel getLabel() {
      return label;
    }

    /// <summary>
    /// Returns a new title with only x replaced; the background, line style and label objects are
    /// shared with this one rather than copied.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCTitleRgn setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual elmevio.sybelia.chart.types.VCTitleRgn setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual elmevio.sybelia.chart.types.VCTitleRgn setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual elmevio.sybelia.chart.types.VCTitleRgn setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    /// <summary>
    /// Keeps the rule of create, so a null background is rejected here too rather than stored in
    /// the copy.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCTitleRgn setBackground(elmevio.reportschema.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual elmevio.sybelia.chart.types.VCTitleRgn setLineStyle(RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual elmevio.sybelia.chart.types.VCTitleRgn setLabel(elmevio.sybelia.chart.types.VCLabel label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public override bool Equals(object obj) {
      return obj is VCTitleRgn && eq((VCTitleRgn) obj);
    }

    /// <summary>
    /// Reference-equal titles return true without comparing parts; otherwise the numeric fields are
    /// compared first, then the nested parts through their own eq.
    /// </summary>
    public virtual bool eq(VCTitleRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqBackground(this, obj) && eqLineStyle(this, obj) && eqLabel(this, obj);
    }

    private static bool eqX(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Null-aware compare: both null counts as equal, one null as unequal, and otherwise
    /// RSChartBackground.eq decides. The line style and label helpers below follow the same
    /// pattern.
    /// </summary>
    private static bool eqBackground(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      elmevio.reportschema.document.RSChartBackground background1 = o1.getBackground();
      elmevio.reportschema.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqLineStyle(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      RSBorderLine lineStyle1 = o1.getLineStyle();
      RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqLabel(elmevio.sybelia.chart.types.VCTitleRgn o1, elmevio.sybelia.chart.types.VCTitleRgn o2) {
      elmevio.sybelia.chart.types.VCLabel label1 = o1.getLabel();
      elmevio.sybelia.chart.types.VCLabel label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && label1.eq(label2);
    }

    /// <summary>
    /// Gives text such as {x=0, y=0, w=200, h=30, background=..., lineStyle=..., label=...}, with
    /// each nested part shown through its own ToString.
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
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append((object) getLabel());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
