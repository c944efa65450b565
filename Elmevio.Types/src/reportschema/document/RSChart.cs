/*
 * Holds an immutable chart description with twenty fields: seventeen nested schema values and
 * three booleans. The create method rejects null reference fields, and each setter returns a full
 * copy with one field replaced. Equality compares all twenty fields one by one, and the hash code
 * is computed once and then cached. Constr, through FieldConstr, builds a chart field by field in
 * the fixed order 0 to 19 from nested constructors and calls create at the end. FieldTraverser
 * exposes the same fields by the same indices, wrapping each boolean in a small traverser that
 * yields a simple value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// Reports itself to the schema runtime as a struct whose fields are reached through
  /// FieldTraverser.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChart : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChart";

    static RSChart() {
      // This is the shared clipboard meta-schema, the same one that RSCells uses.
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// This is the seed for the hash mix, and it is also the stored value whenever the mix comes
    /// out as zero.
    /// </summary>
    private const int TYPE_HASH = -2092818915;

    /// <summary>
    /// A lazy hash cache in which 0 means not yet computed; it is the only field that is not
    /// readonly.
    /// </summary>
    private int hash;

    /// <summary>
    /// The fields are declared in the order of field indices 0 (title) to 19 (indent), the same
    /// order used by create, Constr and FieldTraverser. When an instance is built through create or
    /// a setter, every reference field is non-null.
    /// </summary>
    private readonly elmevio.reportschema.document.RSChartTitle title;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.@base.Length height;

    private readonly elmevio.reportschema.document.RSChartType type;

    private readonly elmevio.reportschema.document.IterRef baseRef;

    private readonly elmevio.reportschema.document.RSChartSerieArray series;

    private readonly elmevio.reportschema.document.RSChartLabels xLabels;

    private readonly elmevio.reportschema.document.RSAreaFill background;

    private readonly elmevio.reportschema.document.RSChartDataArea dataArea;

    private readonly elmevio.reportschema.document.RSChartLegend legend;

    private readonly elmevio.reportschema.document.RSChartAxes axes;

    private readonly elmevio.reportschema.document.RSChartRange valueRange;

    /// <summary>
    /// The three booleans (autoscale at index 12, is3D at 13 and rotation at 15) have no null check
    /// and take part in hashing as plain flags.
    /// </summary>
    private readonly bool autoscale;

    private readonly bool is3D;

    private readonly elmevio.reportschema.document.ChartDataSizeLimit limit;

    private readonly bool rotation;

    private readonly elmevio.reportschema.document.RSChartGridWall vGridWall;

    private readonly elmevio.reportschema.document.RSChartGridWall hGridWall;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.@base.Length indent;

    /// <summary>
    /// Assigns the values without checking them; create and the setters do the checks before
    /// calling it. The hash starts at 0 so that the first GetHashCode call computes it.
    /// </summary>
    private RSChart(elmevio.reportschema.document.RSChartTitle title, elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, elmevio.reportschema.document.RSChartType type, elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSChartSerieArray series, elmevio.reportschema.document.RSChartLabels xLabels, elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.document.RSChartDataArea dataArea, elmevio.reportschema.document.RSChartLegend legend, elmevio.reportschema.document.RSChartAxes axes, elmevio.reportschema.document.RSChartRange valueRange, bool autoscale, bool is3D, elmevio.reportschema.document.ChartDataSizeLimit limit, bool rotation, elmevio.reportschema.document.RSChartGridWall vGridWall, elmevio.reportschema.document.RSChartGridWall hGridWall, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent) {
      hash = 0;
      this.title = title;
      this.width = width;
      this.height = height;
      this.type = type;
      this.baseRef = baseRef;
      this.series = series;
      this.xLabels = xLabels;
      this.background = background;
      this.dataArea = dataArea;
      this.legend = legend;
      this.axes = axes;
      this.valueRange = valueRange;
      this.autoscale = autoscale;
      this.is3D = is3D;
      this.limit = limit;
      this.rotation = rotation;
      this.vGridWall = vGridWall;
      this.hGridWall = hGridWall;
      this.hAlign = hAlign;
      this.indent = indent;
    }

    /// <summary>
    /// This is the public way to build a chart. Each reference argument must be non-null, or a
    /// SchemaException check fails before anything is allocated. Constr.dispose also ends here, so
    /// a built chart gets the same checks.
    /// </summary>
    public static elmevio.reportschema.document.RSChart create(elmevio.reportschema.document.RSChartTitle title, elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, elmevio.reportschema.document.RSChartType type, elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSChartSerieArray series, elmevio.reportschema.document.RSChartLabels xLabels, elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.document.RSChartDataArea dataArea, elmevio.reportschema.document.RSChartLegend legend, elmevio.reportschema.document.RSChartAxes axes, elmevio.reportschema.document.RSChartRange valueRange, bool autoscale, bool is3D, elmevio.reportschema.document.ChartDataSizeLimit limit, bool rotation, elmevio.reportschema.document.RSChartGridWall vGridWall, elmevio.reportschema.document.RSChartGridWall hGridWall, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(width != null);
      schema.runtime.err.SchemaException.ensure(height != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(series != null);
      schema.runtime.err.SchemaException.ensure(xLabels != null);
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(dataArea != null);
      schema.runtime.err.SchemaException.ensure(legend != null);
      schema.runtime.err.SchemaException.ensure(axes != null);
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(limit != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(vGridWall != null);
      schema.runtime.err.SchemaException.ensure(hGridWall != null);
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// The getters return the stored references themselves. That is safe to share only because
    /// every field is readonly and the nested values are schema types.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartTitle getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.reportschema.@base.Length getHeight() {
      return height;
    }

    public virtual elmevio.reportschema.document.RSChartType getType() {
      return type;
    }

    public virtual elmevio.reportschema.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray getSeries() {
      return series;
    }

    public virtual elmevio.reportschema.document.RSChartLabels getXLabels() {
      return xLabels;
    }

    public virtual elmevio.reportschema.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.reportschema.document.RSChartDataArea getDataArea() {
      return dataArea;
    }

    public virtual elmevio.reportschema.document.RSChartLegend getLegend() {
      return legend;
    }

    public virtual elmevio.reportschema.document.RSChartAxes getAxes() {
      return axes;
    }

    public virtual elmevio.reportschema.document.RSChartRange getValueRange() {
      return valueRange;
    }

    public virtual bool getAutoscale() {
      return autoscale;
    }

    public virtual bool getIs3D() {
      return is3D;
    }

    public virtual elmevio.reportschema.document.ChartDataSizeLimit getLimit() {
      return limit;
    }

    public virtual bool getRotation() {
      return rotation;
    }

    public virtual elmevio.reportschema.document.RSChartGridWall getVGridWall() {
      return vGridWall;
    }

    public virtual elmevio.reportschema.document.RSChartGridWall getHGridWall() {
      return hGridWall;
    }

    public virtual elmevio.reportschema.document.RSHAlign getHAlign() {
      return hAlign;
    }

    public virtual elmevio.reportschema.@base.Length getIndent() {
      return indent;
    }

    /// <summary>
    /// Each setter follows this pattern: it checks the new value, then copies the other nineteen
    /// fields into a new chart. The receiver is left unchanged and the new instance starts with an
    /// empty hash cache.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChart setTitle(elmevio.reportschema.document.RSChartTitle title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setWidth(elmevio.reportschema.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setHeight(elmevio.reportschema.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setType(elmevio.reportschema.document.RSChartType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setSeries(elmevio.reportschema.document.RSChartSerieArray series) {
      schema.runtime.err.SchemaException.ensure(series != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setXLabels(elmevio.reportschema.document.RSChartLabels xLabels) {
      schema.runtime.err.SchemaException.ensure(xLabels != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setBackground(elmevio.reportschema.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setDataArea(elmevio.reportschema.document.RSChartDataArea dataArea) {
      schema.runtime.err.SchemaException.ensure(dataArea != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setLegend(elmevio.reportschema.document.RSChartLegend legend) {
      schema.runtime.err.SchemaException.ensure(legend != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setAxes(elmevio.reportschema.document.RSChartAxes axes) {
      schema.runtime.err.SchemaException.ensure(axes != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setValueRange(elmevio.reportschema.document.RSChartRange valueRange) {
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// The boolean setters accept either value, so the new chart is made without any real check.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChart setAutoscale(bool autoscale) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setIs3D(bool is3D) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setLimit(elmevio.reportschema.document.ChartDataSizeLimit limit) {
      schema.runtime.err.SchemaException.ensure(limit != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setRotation(bool rotation) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setVGridWall(elmevio.reportschema.document.RSChartGridWall vGridWall) {
      schema.runtime.err.SchemaException.ensure(vGridWall != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setHGridWall(elmevio.reportschema.document.RSChartGridWall hGridWall) {
      schema.runtime.err.SchemaException.ensure(hGridWall != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setHAlign(elmevio.reportschema.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.reportschema.document.RSChart setIndent(elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// Only another RSChart can be equal; any other type, or null, gives false before eq is
    /// reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSChart && eq((RSChart) obj);
    }

    public virtual bool eq(RSChart obj) {
      if (obj == null) {
        return false;
      }
      // The same instance always equals itself, so the twenty field comparisons are skipped.
      if ((object) this == (object) obj) {
        return true;
      }
      // The comparisons run in field-index order and stop at the first difference. A chart that
      // differs only in title is therefore rejected after one comparison.
      return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj);
    }

    /// <summary>
    /// Two null titles count as equal, and a null on one side only counts as unequal; otherwise the
    /// title's own eq decides. Every reference-field helper below follows this same pattern.
    /// </summary>
    private static bool eqTitle(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartTitle title1 = o1.getTitle();
      elmevio.reportschema.document.RSChartTitle title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqWidth(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.@base.Length width1 = o1.getWidth();
      elmevio.reportschema.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.@base.Length height1 = o1.getHeight();
      elmevio.reportschema.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    private static bool eqType(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartType type1 = o1.getType();
      elmevio.reportschema.document.RSChartType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqBaseRef(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.reportschema.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqSeries(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartSerieArray series1 = o1.getSeries();
      elmevio.reportschema.document.RSChartSerieArray series2 = o2.getSeries();
      if (series1 == null) {
        return series2 == null;
      }
      return series2 != null && series1.eq(series2);
    }

    private static bool eqXLabels(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartLabels xLabels1 = o1.getXLabels();
      elmevio.reportschema.document.RSChartLabels xLabels2 = o2.getXLabels();
      if (xLabels1 == null) {
        return xLabels2 == null;
      }
      return xLabels2 != null && xLabels1.eq(xLabels2);
    }

    private static bool eqBackground(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSAreaFill background1 = o1.getBackground();
      elmevio.reportschema.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqDataArea(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartDataArea dataArea1 = o1.getDataArea();
      elmevio.reportschema.document.RSChartDataArea dataArea2 = o2.getDataArea();
      if (dataArea1 == null) {
        return dataArea2 == null;
      }
      return dataArea2 != null && dataArea1.eq(dataArea2);
    }

    private static bool eqLegend(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartLegend legend1 = o1.getLegend();
      elmevio.reportschema.document.RSChartLegend legend2 = o2.getLegend();
      if (legend1 == null) {
        return legend2 == null;
      }
      return legend2 != null && legend1.eq(legend2);
    }

    private static bool eqAxes(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartAxes axes1 = o1.getAxes();
      elmevio.reportschema.document.RSChartAxes axes2 = o2.getAxes();
      if (axes1 == null) {
        return axes2 == null;
      }
      return axes2 != null && axes1.eq(axes2);
    }

    private static bool eqValueRange(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartRange valueRange1 = o1.getValueRange();
      elmevio.reportschema.document.RSChartRange valueRange2 = o2.getValueRange();
      if (valueRange1 == null) {
        return valueRange2 == null;
      }
      return valueRange2 != null && valueRange1.eq(valueRange2);
    }

    /// <summary>
    /// Booleans compare by value, so no null handling is needed.
    /// </summary>
    private static bool eqAutoscale(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      return o1.getAutoscale() == o2.getAutoscale();
    }

    private static bool eqIs3D(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      return o1.getIs3D() == o2.getIs3D();
    }

    private static bool eqLimit(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.ChartDataSizeLimit limit1 = o1.getLimit();
      elmevio.reportschema.document.ChartDataSizeLimit limit2 = o2.getLimit();
      if (limit1 == null) {
        return limit2 == null;
      }
      return limit2 != null && limit1.eq(limit2);
    }

    private static bool eqRotation(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      return o1.getRotation() == o2.getRotation();
    }

    private static bool eqVGridWall(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartGridWall vGridWall1 = o1.getVGridWall();
      elmevio.reportschema.document.RSChartGridWall vGridWall2 = o2.getVGridWall();
      if (vGridWall1 == null) {
        return vGridWall2 == null;
      }
      return vGridWall2 != null && vGridWall1.eq(vGridWall2);
    }

    private static bool eqHGridWall(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSChartGridWall hGridWall1 = o1.getHGridWall();
      elmevio.reportschema.document.RSChartGridWall hGridWall2 = o2.getHGridWall();
      if (hGridWall1 == null) {
        return hGridWall2 == null;
      }
      return hGridWall2 != null && hGridWall1.eq(hGridWall2);
    }

    private static bool eqHAlign(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.reportschema.document.RSChart o1, elmevio.reportschema.document.RSChart o2) {
      elmevio.reportschema.@base.Length indent1 = o1.getIndent();
      elmevio.reportschema.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    /// <summary>
    /// Produces "{title=..., width=..., ..., indent=...}" with the fields in index order. Each
    /// nested value is printed through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append((object) getTitle());
      buffer.append(", ");
      buffer.append("width=");
      buffer.append((object) getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append((object) getHeight());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("baseRef=");
      buffer.append((object) getBaseRef());
      buffer.append(", ");
      buffer.append("series=");
      buffer.append((object) getSeries());
      buffer.append(", ");
      buffer.append("xLabels=");
      buffer.append((object) getXLabels());
      buffer.append(", ");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("dataArea=");
      buffer.append((object) getDataArea());
      buffer.append(", ");
      buffer.append("legend=");
      buffer.append((object) getLegend());
      buffer.append(", ");
      buffer.append("axes=");
      buffer.append((object) getAxes());
      buffer.append(", ");
      buffer.append("valueRange=");
      buffer.append((object) getValueRange());
      buffer.append(", ");
      buffer.append("autoscale=");
      // Booleans go through the non-object append overload, unlike the reference fields.
      buffer.append(getAutoscale());
      buffer.append(", ");
      buffer.append("is3D=");
      buffer.append(getIs3D());
      buffer.append(", ");
      buffer.append("limit=");
      buffer.append((object) getLimit());
      buffer.append(", ");
      buffer.append("rotation=");
      buffer.append(getRotation());
      buffer.append(", ");
      buffer.append("vGridWall=");
      buffer.append((object) getVGridWall());
      buffer.append(", ");
      buffer.append("hGridWall=");
      buffer.append((object) getHGridWall());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) getHAlign());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) getIndent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and then reused. This only works because the fields never change
    /// after construction. The result agrees with eq, since each field feeds in the hash of the
    /// same value that eq compares.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant before the XOR. Without the offsets, two
        // fields of the same type holding the same value, such as width and height, would cancel
        // each other out.
        h ^= title.GetHashCode() + -1594921208;
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        h ^= type.GetHashCode() + -605623158;
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= series.GetHashCode() + 2064664519;
        h ^= xLabels.GetHashCode() + -1008995513;
        h ^= background.GetHashCode() + 868316798;
        h ^= dataArea.GetHashCode() + 289113255;
        h ^= legend.GetHashCode() + 1863929181;
        h ^= axes.GetHashCode() + -606190475;
        h ^= valueRange.GetHashCode() + -63694948;
        // The two constants for each boolean are bitwise complements of each other. For example,
        // ~1851992660 is -1851992661, so changing a flag flips every bit of its contribution.
        h ^= !autoscale ? 1851992660 : -1851992661;
        h ^= !is3D ? 605958548 : -605958549;
        h ^= limit.GetHashCode() + -1602316181;
        h ^= !rotation ? 1539685169 : -1539685170;
        h ^= vGridWall.GetHashCode() + -1679720074;
        h ^= hGridWall.GetHashCode() + -2145161368;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        // A mix that ends at 0 would look uncomputed and be recomputed on every call, so TYPE_HASH
        // is stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// A new traverser is created for each call; it reads from this chart.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChart.FieldTraverser(this);
    }

    /// <summary>
    /// Returns a fresh builder. See Constr for the call order it expects.
    /// </summary>
    public static RSChart.Constr constructor() {
      return new RSChart.Constr();
    }

    /// <summary>
    /// Usage order: call asUntyped, then nextFieldConstr exactly twenty times, filling each
    /// returned constructor in turn, then done, then dispose. Values are only finalized one step
    /// later, when the next field is requested or when done is called.
    /// </summary>
    public class Constr {
      /// <summary>
      /// The number of fields requested so far, which is also the index of the next field. The
      /// field still open is next - 1.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by done. dispose refuses to run until it is true, and done refuses to run a second
      /// time.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull field holds the nested constructor of a field that has been requested
      /// but not yet finalized, and is null before and after that.
      /// </summary>
      private elmevio.reportschema.document.RSChartTitle.Constr titleConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr widthConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr heightConstrOrNull;

      private elmevio.reportschema.document.RSChartType.Constr typeConstrOrNull;

      private elmevio.reportschema.document.IterRef.Constr baseRefConstrOrNull;

      private elmevio.reportschema.document.RSChartSerieArray.Constr seriesConstrOrNull;

      private elmevio.reportschema.document.RSChartLabels.Constr xLabelsConstrOrNull;

      private elmevio.reportschema.document.RSAreaFill.Constr backgroundConstrOrNull;

      private elmevio.reportschema.document.RSChartDataArea.Constr dataAreaConstrOrNull;

      private elmevio.reportschema.document.RSChartLegend.Constr legendConstrOrNull;

      private elmevio.reportschema.document.RSChartAxes.Constr axesConstrOrNull;

      private elmevio.reportschema.document.RSChartRange.Constr valueRangeConstrOrNull;

      /// <summary>
      /// The boolean fields use the runtime's SimpleConstr directly instead of a typed Constr; the
      /// bool is taken from its result by asBool.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr autoscaleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr is3DConstrOrNull;

      private elmevio.reportschema.document.ChartDataSizeLimit.Constr limitConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr rotationConstrOrNull;

      private elmevio.reportschema.document.RSChartGridWall.Constr vGridWallConstrOrNull;

      private elmevio.reportschema.document.RSChartGridWall.Constr hGridWallConstrOrNull;

      private elmevio.reportschema.document.RSHAlign.Constr hAlignConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr indentConstrOrNull;

      /// <summary>
      /// Each ...Val field receives the finished value of its field when that field's constructor
      /// is disposed. Before that the reference fields are null and the booleans are false.
      /// </summary>
      private elmevio.reportschema.document.RSChartTitle titleVal;

      private elmevio.reportschema.@base.Length widthVal;

      private elmevio.reportschema.@base.Length heightVal;

      private elmevio.reportschema.document.RSChartType typeVal;

      private elmevio.reportschema.document.IterRef baseRefVal;

      private elmevio.reportschema.document.RSChartSerieArray seriesVal;

      private elmevio.reportschema.document.RSChartLabels xLabelsVal;

      private elmevio.reportschema.document.RSAreaFill backgroundVal;

      private elmevio.reportschema.document.RSChartDataArea dataAreaVal;

      private elmevio.reportschema.document.RSChartLegend legendVal;

      private elmevio.reportschema.document.RSChartAxes axesVal;

      private elmevio.reportschema.document.RSChartRange valueRangeVal;

      private bool autoscaleVal;

      private bool is3DVal;

      private elmevio.reportschema.document.ChartDataSizeLimit limitVal;

      private bool rotationVal;

      private elmevio.reportschema.document.RSChartGridWall vGridWallVal;

      private elmevio.reportschema.document.RSChartGridWall hGridWallVal;

      private elmevio.reportschema.document.RSHAlign hAlignVal;

      private elmevio.reportschema.@base.Length indentVal;

      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        widthConstrOrNull = null;
        heightConstrOrNull = null;
        typeConstrOrNull = null;
        baseRefConstrOrNull = null;
        seriesConstrOrNull = null;
        xLabelsConstrOrNull = null;
        backgroundConstrOrNull = null;
        dataAreaConstrOrNull = null;
        legendConstrOrNull = null;
        axesConstrOrNull = null;
        valueRangeConstrOrNull = null;
        autoscaleConstrOrNull = null;
        is3DConstrOrNull = null;
        limitConstrOrNull = null;
        rotationConstrOrNull = null;
        vGridWallConstrOrNull = null;
        hGridWallConstrOrNull = null;
        hAlignConstrOrNull = null;
        indentConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same builder, so every untyped view shares the field position and the
      /// collected values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChart.Constr.FieldConstr(this);
      }

      public virtual RSChart dispose() {
        // The values gathered by done go through create, so a reference field that came out null
        // fails the checks there.
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, backgroundVal, dataAreaVal, legendVal, axesVal, valueRangeVal, autoscaleVal, is3DVal, limitVal, rotationVal, vGridWallVal, hGridWallVal, hAlignVal, indentVal);
      }

      /// <summary>
      /// Adapts the typed builder to the runtime's StructConstr protocol, with all state kept in
      /// owner.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChart.Constr owner;

        /// <summary>
        /// Finalizes the field at index next - 1 by disposing its nested constructor into the
        /// matching ...Val field. It then clears the constructor so that nothing keeps it alive.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // When next is 0, no field has been requested yet, so there is nothing to finalize.
            case -1 :
              break;
            // This is the pattern for every reference field: check the pending constructor, store
            // its result, and then clear it.
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              owner.titleVal = owner.titleConstrOrNull.dispose();
              owner.titleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.widthConstrOrNull);
              owner.widthVal = owner.widthConstrOrNull.dispose();
              owner.widthConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.heightConstrOrNull);
              owner.heightVal = owner.heightConstrOrNull.dispose();
              owner.heightConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.baseRefConstrOrNull);
              owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
              owner.baseRefConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.seriesConstrOrNull);
              owner.seriesVal = owner.seriesConstrOrNull.dispose();
              owner.seriesConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.xLabelsConstrOrNull);
              owner.xLabelsVal = owner.xLabelsConstrOrNull.dispose();
              owner.xLabelsConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.backgroundConstrOrNull);
              owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
              owner.backgroundConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.dataAreaConstrOrNull);
              owner.dataAreaVal = owner.dataAreaConstrOrNull.dispose();
              owner.dataAreaConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.legendConstrOrNull);
              owner.legendVal = owner.legendConstrOrNull.dispose();
              owner.legendConstrOrNull = null;
              break;
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.axesConstrOrNull);
              owner.axesVal = owner.axesConstrOrNull.dispose();
              owner.axesConstrOrNull = null;
              break;
            case 11 :
              schema.runtime.err.SchemaException.errN(owner.valueRangeConstrOrNull);
              owner.valueRangeVal = owner.valueRangeConstrOrNull.dispose();
              owner.valueRangeConstrOrNull = null;
              break;
            // Booleans are disposed to a simple value and read as a bool.
            case 12 :
              schema.runtime.err.SchemaException.errN(owner.autoscaleConstrOrNull);
              owner.autoscaleVal = owner.autoscaleConstrOrNull.dispose().asBool();
              owner.autoscaleConstrOrNull = null;
              break;
            case 13 :
              schema.runtime.err.SchemaException.errN(owner.is3DConstrOrNull);
              owner.is3DVal = owner.is3DConstrOrNull.dispose().asBool();
              owner.is3DConstrOrNull = null;
              break;
            case 14 :
              schema.runtime.err.SchemaException.errN(owner.limitConstrOrNull);
              owner.limitVal = owner.limitConstrOrNull.dispose();
              owner.limitConstrOrNull = null;
              break;
            case 15 :
              schema.runtime.err.SchemaException.errN(owner.rotationConstrOrNull);
              owner.rotationVal = owner.rotationConstrOrNull.dispose().asBool();
              owner.rotationConstrOrNull = null;
              break;
            case 16 :
              schema.runtime.err.SchemaException.errN(owner.vGridWallConstrOrNull);
              owner.vGridWallVal = owner.vGridWallConstrOrNull.dispose();
              owner.vGridWallConstrOrNull = null;
              break;
            case 17 :
              schema.runtime.err.SchemaException.errN(owner.hGridWallConstrOrNull);
              owner.hGridWallVal = owner.hGridWallConstrOrNull.dispose();
              owner.hGridWallConstrOrNull = null;
              break;
            case 18 :
              schema.runtime.err.SchemaException.errN(owner.hAlignConstrOrNull);
              owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
              owner.hAlignConstrOrNull = null;
              break;
            case 19 :
              schema.runtime.err.SchemaException.errN(owner.indentConstrOrNull);
              owner.indentVal = owner.indentConstrOrNull.dispose();
              owner.indentConstrOrNull = null;
              break;
            default :
              // This is reached only when next is above 20, meaning more fields were requested
              // than the struct has.
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field before opening the next one, so only one nested constructor
        /// is ever pending. For example, on the third call next is 2: width (index 1) is disposed,
        /// a height constructor is returned, and next becomes 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next is advanced before the switch, so the pending field is next - 1 again on the
          // following call, which is the index that disposePrevious expects.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.titleConstrOrNull = elmevio.reportschema.document.RSChartTitle.constructor();
              result = owner.titleConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.widthConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.widthConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.heightConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.heightConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.typeConstrOrNull = elmevio.reportschema.document.RSChartType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.baseRefConstrOrNull = elmevio.reportschema.document.IterRef.constructor();
              result = owner.baseRefConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.seriesConstrOrNull = elmevio.reportschema.document.RSChartSerieArray.constructor();
              result = owner.seriesConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.xLabelsConstrOrNull = elmevio.reportschema.document.RSChartLabels.constructor();
              result = owner.xLabelsConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.backgroundConstrOrNull = elmevio.reportschema.document.RSAreaFill.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.dataAreaConstrOrNull = elmevio.reportschema.document.RSChartDataArea.constructor();
              result = owner.dataAreaConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.legendConstrOrNull = elmevio.reportschema.document.RSChartLegend.constructor();
              result = owner.legendConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.axesConstrOrNull = elmevio.reportschema.document.RSChartAxes.constructor();
              result = owner.axesConstrOrNull.asUntyped();
              break;
            case 11 :
              owner.valueRangeConstrOrNull = elmevio.reportschema.document.RSChartRange.constructor();
              result = owner.valueRangeConstrOrNull.asUntyped();
              break;
            case 12 :
              // A SimpleConstr is already an untyped constructor, so it is returned as is instead
              // of through asUntyped.
              owner.autoscaleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.autoscaleConstrOrNull;
              break;
            case 13 :
              owner.is3DConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.is3DConstrOrNull;
              break;
            case 14 :
              owner.limitConstrOrNull = elmevio.reportschema.document.ChartDataSizeLimit.constructor();
              result = owner.limitConstrOrNull.asUntyped();
              break;
            case 15 :
              owner.rotationConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rotationConstrOrNull;
              break;
            case 16 :
              owner.vGridWallConstrOrNull = elmevio.reportschema.document.RSChartGridWall.constructor();
              result = owner.vGridWallConstrOrNull.asUntyped();
              break;
            case 17 :
              owner.hGridWallConstrOrNull = elmevio.reportschema.document.RSChartGridWall.constructor();
              result = owner.hGridWallConstrOrNull.asUntyped();
              break;
            case 18 :
              owner.hAlignConstrOrNull = elmevio.reportschema.document.RSHAlign.constructor();
              result = owner.hAlignConstrOrNull.asUntyped();
              break;
            case 19 :
              owner.indentConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            default :
              // A 21st call lands here after next has already been raised to 21.
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // No field of this struct has a default, which matches isDefault returning false for
          // every index, so a request to skip a defaulted field raises a schema error.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // All twenty fields must have been requested. For example, calling done after only 19
          // fields fails here before anything is finalized.
          schema.runtime.err.SchemaException.ensure(owner.next == 20);
          // The last field, indent, is still pending at this point and is finalized here.
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChart.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Gives read access to a chart's fields by index, using the same numbering that FieldConstr
    /// uses to build them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChart obj;

      /// <summary>
      /// Reference fields are returned as they are, since each of those types is itself a
      /// traverser. The three booleans are wrapped in small traversers that present them as simple
      /// values.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTitle();
            break;
          case 1 :
            result = obj.getWidth();
            break;
          case 2 :
            result = obj.getHeight();
            break;
          case 3 :
            result = obj.getType();
            break;
          case 4 :
            result = obj.getBaseRef();
            break;
          case 5 :
            result = obj.getSeries();
            break;
          case 6 :
            result = obj.getXLabels();
            break;
          case 7 :
            result = obj.getBackground();
            break;
          case 8 :
            result = obj.getDataArea();
            break;
          case 9 :
            result = obj.getLegend();
            break;
          case 10 :
            result = obj.getAxes();
            break;
          case 11 :
            result = obj.getValueRange();
            break;
          case 12 :
            // A new wrapper is created for each call. It reads the flag through this traverser's
            // chart when it is asked for the value.
            result = new RSChart.FieldTraverser.AutoscaleTraverser(this);
            break;
          case 13 :
            result = new RSChart.FieldTraverser.Is3DTraverser(this);
            break;
          case 14 :
            result = obj.getLimit();
            break;
          case 15 :
            result = new RSChart.FieldTraverser.RotationTraverser(this);
            break;
          case 16 :
            result = obj.getVGridWall();
            break;
          case 17 :
            result = obj.getHGridWall();
            break;
          case 18 :
            result = obj.getHAlign();
            break;
          case 19 :
            result = obj.getIndent();
            break;
          default :
            // Any index outside 0 to 19 raises a schema error rather than returning null.
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // Every field is always present and none has a default, so the answer is false for every
        // index.
        return false;
      }

      public FieldTraverser(RSChart obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the autoscale flag as a simple boolean value. The flag is read from the owning
      /// traverser's chart.
      /// </summary>
      public class AutoscaleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the flag each time it is asked, which gives the same value on every call because
          // the chart never changes.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAutoscale());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AutoscaleTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same shape as AutoscaleTraverser, but for the is3D flag at index 13.
      /// </summary>
      public class Is3DTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIs3D());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Is3DTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same shape as AutoscaleTraverser, but for the rotation flag at index 15.
      /// </summary>
      public class RotationTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getRotation());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RotationTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
