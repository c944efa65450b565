/*
 * Holds an immutable chart record of seventeen object fields and three booleans. Instances come
 * from create, which checks every reference for null, or from setters that return a copy with one
 * field replaced. Equality compares field by field through each field type's eq, and the hash is
 * computed once and cached. Constr builds a record for the schema runtime: FieldConstr hands out
 * one sub-constructor per field in fixed order 0 to 19 and stores each finished value before
 * starting the next. done then dispose assemble the instance. FieldTraverser reads fields back by
 * the same indices.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVChart : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChart";

    static RSVChart() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 57098921;

    /// <summary>
    /// Caches the hash; 0 means not yet computed. GetHashCode never stores 0, so once filled this
    /// is never recomputed. That is valid only because every other field is readonly.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every reference field is non-null in any instance, because create and each setter check the
    /// value they supply. Copied fields came from an instance that already passed those checks.
    /// </summary>
    private readonly elmevio.fileformat.types.document.RSVChartTitle title;

    private readonly elmevio.fileformat.types.@base.Length width;

    private readonly elmevio.fileformat.types.@base.Length height;

    private readonly elmevio.fileformat.types.document.RSChartType type;

    private readonly elmevio.fileformat.types.document.IterRef baseRef;

    private readonly elmevio.fileformat.types.document.RSVChartSerieArray series;

    private readonly elmevio.fileformat.types.document.RSVChartLabels xLabels;

    private readonly elmevio.fileformat.types.document.RSAreaFill background;

    private readonly elmevio.fileformat.types.document.RSVChartDataArea dataArea;

    private readonly elmevio.fileformat.types.document.RSVChartLegend legend;

    private readonly elmevio.fileformat.types.document.RSVChartAxes axes;

    private readonly elmevio.fileformat.types.document.RSVRange valueRange;

    /// <summary>
    /// The three booleans need no null checks and are hashed and traversed differently from the
    /// object fields.
    /// </summary>
    private readonly bool autoscale;

    private readonly bool is3D;

    private readonly elmevio.fileformat.types.document.ChartDataSizeLimit limit;

    private readonly bool rotation;

    private readonly elmevio.fileformat.types.document.RSVGridWall vGridWall;

    private readonly elmevio.fileformat.types.document.RSVGridWall hGridWall;

    private readonly elmevio.fileformat.types.document.RSHAlign hAlign;

    private readonly elmevio.fileformat.types.@base.Length indent;

    /// <summary>
    /// Does no checking of its own and resets the hash cache, so a copy made by a setter never
    /// inherits the old hash. Callers must pass values that create or a setter has already checked.
    /// </summary>
    private RSVChart(elmevio.fileformat.types.document.RSVChartTitle title, elmevio.fileformat.types.@base.Length width, elmevio.fileformat.types.@base.Length height, elmevio.fileformat.types.document.RSChartType type, elmevio.fileformat.types.document.IterRef baseRef, elmevio.fileformat.types.document.RSVChartSerieArray series, elmevio.fileformat.types.document.RSVChartLabels xLabels, elmevio.fileformat.types.document.RSAreaFill background, elmevio.fileformat.types.document.RSVChartDataArea dataArea, elmevio.fileformat.types.document.RSVChartLegend legend, elmevio.fileformat.types.document.RSVChartAxes axes, elmevio.fileformat.types.document.RSVRange valueRange, bool autoscale, bool is3D, elmevio.fileformat.types.document.ChartDataSizeLimit limit, bool rotation, elmevio.fileformat.types.document.RSVGridWall vGridWall, elmevio.fileformat.types.document.RSVGridWall hGridWall, elmevio.fileformat.types.document.RSHAlign hAlign, elmevio.fileformat.types.@base.Length indent) {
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
    /// The only public way to build an instance directly. Each reference argument must be non-null,
    /// or SchemaException.ensure stops construction before the object exists.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChart create(elmevio.fileformat.types.document.RSVChartTitle title, elmevio.fileformat.types.@base.Length width, elmevio.fileformat.types.@base.Length height, elmevio.fileformat.types.document.RSChartType type, elmevio.fileformat.types.document.IterRef baseRef, elmevio.fileformat.types.document.RSVChartSerieArray series, elmevio.fileformat.types.document.RSVChartLabels xLabels, elmevio.fileformat.types.document.RSAreaFill background, elmevio.fileformat.types.document.RSVChartDataArea dataArea, elmevio.fileformat.types.document.RSVChartLegend legend, elmevio.fileformat.types.document.RSVChartAxes axes, elmevio.fileformat.types.document.RSVRange valueRange, bool autoscale, bool is3D, elmevio.fileformat.types.document.ChartDataSizeLimit limit, bool rotation, elmevio.fileformat.types.document.RSVGridWall vGridWall, elmevio.fileformat.types.document.RSVGridWall hGridWall, elmevio.fileformat.types.document.RSHAlign hAlign, elmevio.fileformat.types.@base.Length indent) {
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
      // A bool cannot be null, so the checks at the autoscale, is3D and rotation positions always
      // pass. They keep one check per parameter, in parameter order.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(limit != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(vGridWall != null);
      schema.runtime.err.SchemaException.ensure(hGridWall != null);
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// The getters return the stored objects themselves. Since the chart is immutable, changing a
    /// field means calling the matching setter and using the copy it returns.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartTitle getTitle() {
      return title;
    }

    public virtual elmevio.fileformat.types.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.fileformat.types.@base.Length getHeight() {
      return height;
    }

    public virtual elmevio.fileformat.types.document.RSChartType getType() {
      return type;
    }

    public virtual elmevio.fileformat.types.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerieArray getSeries() {
      return series;
    }

    public virtual elmevio.fileformat.types.document.RSVChartLabels getXLabels() {
      return xLabels;
    }

    public virtual elmevio.fileformat.types.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.fileformat.types.document.RSVChartDataArea getDataArea() {
      return dataArea;
    }

    public virtual elmevio.fileformat.types.document.RSVChartLegend getLegend() {
      return legend;
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxes getAxes() {
      return axes;
    }

    public virtual elmevio.fileformat.types.document.RSVRange getValueRange() {
      return valueRange;
    }

    public virtual bool getAutoscale() {
      return autoscale;
    }

    public virtual bool getIs3D() {
      return is3D;
    }

    public virtual elmevio.fileformat.types.document.ChartDataSizeLimit getLimit() {
      return limit;
    }

    public virtual bool getRotation() {
      return rotation;
    }

    public virtual elmevio.fileformat.types.document.RSVGridWall getVGridWall() {
      return vGridWall;
    }

    public virtual elmevio.fileformat.types.document.RSVGridWall getHGridWall() {
      return hGridWall;
    }

    public virtual elmevio.fileformat.types.document.RSHAlign getHAlign() {
      return hAlign;
    }

    public virtual elmevio.fileformat.types.@base.Length getIndent() {
      return indent;
    }

    /// <summary>
    /// Each setter returns a new chart that differs from this one only in the named field and
    /// leaves this instance unchanged. Only the new argument is checked, because the other nineteen
    /// values were checked when this instance was made.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChart setTitle(elmevio.fileformat.types.document.RSVChartTitle title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setWidth(elmevio.fileformat.types.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setHeight(elmevio.fileformat.types.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setType(elmevio.fileformat.types.document.RSChartType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setBaseRef(elmevio.fileformat.types.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setSeries(elmevio.fileformat.types.document.RSVChartSerieArray series) {
      schema.runtime.err.SchemaException.ensure(series != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setXLabels(elmevio.fileformat.types.document.RSVChartLabels xLabels) {
      schema.runtime.err.SchemaException.ensure(xLabels != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setBackground(elmevio.fileformat.types.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setDataArea(elmevio.fileformat.types.document.RSVChartDataArea dataArea) {
      schema.runtime.err.SchemaException.ensure(dataArea != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setLegend(elmevio.fileformat.types.document.RSVChartLegend legend) {
      schema.runtime.err.SchemaException.ensure(legend != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setAxes(elmevio.fileformat.types.document.RSVChartAxes axes) {
      schema.runtime.err.SchemaException.ensure(axes != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setValueRange(elmevio.fileformat.types.document.RSVRange valueRange) {
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// Like the other boolean setters, the check here always passes.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChart setAutoscale(bool autoscale) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setIs3D(bool is3D) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setLimit(elmevio.fileformat.types.document.ChartDataSizeLimit limit) {
      schema.runtime.err.SchemaException.ensure(limit != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setRotation(bool rotation) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setVGridWall(elmevio.fileformat.types.document.RSVGridWall vGridWall) {
      schema.runtime.err.SchemaException.ensure(vGridWall != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setHGridWall(elmevio.fileformat.types.document.RSVGridWall hGridWall) {
      schema.runtime.err.SchemaException.ensure(hGridWall != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setHAlign(elmevio.fileformat.types.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    public virtual elmevio.fileformat.types.document.RSVChart setIndent(elmevio.fileformat.types.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    }

    /// <summary>
    /// A null or non-chart argument fails the type test and yields false without reaching eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSVChart && eq((RSVChart) obj);
    }

    /// <summary>
    /// Compares two charts field by field and returns false for null.
    /// </summary>
    public virtual bool eq(RSVChart obj) {
      if (obj == null) {
        return false;
      }
      // The same reference is equal to itself, which skips the twenty field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      // The comparisons run in declaration order and stop at the first field that differs. Two
      // charts that differ only in indent therefore pay for nineteen equal comparisons before
      // returning false.
      return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj);
    }

    /// <summary>
    /// Two null fields count as equal and one null field as unequal; otherwise the field type's own
    /// eq decides. The same pattern repeats for every object field below.
    /// </summary>
    private static bool eqTitle(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartTitle title1 = o1.getTitle();
      elmevio.fileformat.types.document.RSVChartTitle title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqWidth(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.@base.Length width1 = o1.getWidth();
      elmevio.fileformat.types.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.@base.Length height1 = o1.getHeight();
      elmevio.fileformat.types.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    private static bool eqType(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSChartType type1 = o1.getType();
      elmevio.fileformat.types.document.RSChartType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqBaseRef(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.fileformat.types.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqSeries(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartSerieArray series1 = o1.getSeries();
      elmevio.fileformat.types.document.RSVChartSerieArray series2 = o2.getSeries();
      if (series1 == null) {
        return series2 == null;
      }
      return series2 != null && series1.eq(series2);
    }

    private static bool eqXLabels(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartLabels xLabels1 = o1.getXLabels();
      elmevio.fileformat.types.document.RSVChartLabels xLabels2 = o2.getXLabels();
      if (xLabels1 == null) {
        return xLabels2 == null;
      }
      return xLabels2 != null && xLabels1.eq(xLabels2);
    }

    private static bool eqBackground(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSAreaFill background1 = o1.getBackground();
      elmevio.fileformat.types.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqDataArea(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartDataArea dataArea1 = o1.getDataArea();
      elmevio.fileformat.types.document.RSVChartDataArea dataArea2 = o2.getDataArea();
      if (dataArea1 == null) {
        return dataArea2 == null;
      }
      return dataArea2 != null && dataArea1.eq(dataArea2);
    }

    private static bool eqLegend(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartLegend legend1 = o1.getLegend();
      elmevio.fileformat.types.document.RSVChartLegend legend2 = o2.getLegend();
      if (legend1 == null) {
        return legend2 == null;
      }
      return legend2 != null && legend1.eq(legend2);
    }

    private static bool eqAxes(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVChartAxes axes1 = o1.getAxes();
      elmevio.fileformat.types.document.RSVChartAxes axes2 = o2.getAxes();
      if (axes1 == null) {
        return axes2 == null;
      }
      return axes2 != null && axes1.eq(axes2);
    }

    private static bool eqValueRange(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVRange valueRange1 = o1.getValueRange();
      elmevio.fileformat.types.document.RSVRange valueRange2 = o2.getValueRange();
      if (valueRange1 == null) {
        return valueRange2 == null;
      }
      return valueRange2 != null && valueRange1.eq(valueRange2);
    }

    /// <summary>
    /// Boolean fields compare by value, with no null case.
    /// </summary>
    private static bool eqAutoscale(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      return o1.getAutoscale() == o2.getAutoscale();
    }

    private static bool eqIs3D(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      return o1.getIs3D() == o2.getIs3D();
    }

    private static bool eqLimit(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.ChartDataSizeLimit limit1 = o1.getLimit();
      elmevio.fileformat.types.document.ChartDataSizeLimit limit2 = o2.getLimit();
      if (limit1 == null) {
        return limit2 == null;
      }
      return limit2 != null && limit1.eq(limit2);
    }

    private static bool eqRotation(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      return o1.getRotation() == o2.getRotation();
    }

    private static bool eqVGridWall(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVGridWall vGridWall1 = o1.getVGridWall();
      elmevio.fileformat.types.document.RSVGridWall vGridWall2 = o2.getVGridWall();
      if (vGridWall1 == null) {
        return vGridWall2 == null;
      }
      return vGridWall2 != null && vGridWall1.eq(vGridWall2);
    }

    private static bool eqHGridWall(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSVGridWall hGridWall1 = o1.getHGridWall();
      elmevio.fileformat.types.document.RSVGridWall hGridWall2 = o2.getHGridWall();
      if (hGridWall1 == null) {
        return hGridWall2 == null;
      }
      return hGridWall2 != null && hGridWall1.eq(hGridWall2);
    }

    private static bool eqHAlign(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.fileformat.types.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.fileformat.types.document.RSVChart o1, elmevio.fileformat.types.document.RSVChart o2) {
      elmevio.fileformat.types.@base.Length indent1 = o1.getIndent();
      elmevio.fileformat.types.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    /// <summary>
    /// Writes the fields in declaration order as name=value pairs inside braces, for example
    /// "{title=..., width=..., ..., indent=...}". Each object field is shown through its own
    /// ToString.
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
      // The booleans go through StringBuffer's bool overload rather than the object cast used for
      // the other fields.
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
    /// Mixes all twenty fields into TYPE_HASH. Charts that are eq get equal hashes only as long as
    /// each field type's GetHashCode agrees with its eq.
    /// </summary>
    public override int GetHashCode() {
      // The first call computes the hash and later calls return the cached value. Calling
      // GetHashCode on each field here depends on the rule that no reference field is null.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant before the XOR. Two fields of the same
        // type holding the same value therefore still contribute differently. For example, width
        // and height both with hash H add H-1592165770 and H+1749473911, so swapping two Lengths
        // changes the total.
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
        // The true constant is the bitwise complement of the false one, because -1851992661 equals
        // ~1851992660. Flipping autoscale therefore flips every bit of this field's contribution.
        // is3D and rotation use the same scheme.
        h ^= !autoscale ? 1851992660 : -1851992661;
        h ^= !is3D ? 605958548 : -605958549;
        h ^= limit.GetHashCode() + -1602316181;
        h ^= !rotation ? 1539685169 : -1539685170;
        h ^= vGridWall.GetHashCode() + -1679720074;
        h ^= hGridWall.GetHashCode() + -2145161368;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        // A computed 0 would be mistaken for "not yet computed" on every call, so it is replaced
        // by TYPE_HASH and the cache always holds a non-zero value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav, not as a
    /// variant or a simple value.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// A fresh FieldTraverser wraps this instance on each call. The traverser holds no copy, so it
    /// reads the immutable fields directly.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChart.FieldTraverser(this);
    }

    /// <summary>
    /// Starts a new, empty builder; each builder is meant to produce one chart.
    /// </summary>
    public static RSVChart.Constr constructor() {
      return new RSVChart.Constr();
    }

    /// <summary>
    /// Builds a chart step by step for the schema runtime and holds all progress for its
    /// FieldConstr. Call asUntyped, then nextFieldConstr exactly twenty times, filling each
    /// returned sub-constructor before the next call. Then call done, and finally dispose to get
    /// the chart.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 20. The pending field, whose
      /// sub-constructor has not yet been collected, is next-1.
      /// </summary>
      private int next;

      /// <summary>
      /// Set only by FieldConstr.done after the last field is collected. dispose refuses to run
      /// until it is true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// The ...ConstrOrNull fields hold the sub-constructor of the field now being filled. At most
      /// one of them is non-null at a time, because disposePrevious clears each after collecting it
      /// and before the next is created.
      /// </summary>
      private elmevio.fileformat.types.document.RSVChartTitle.Constr titleConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr widthConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr heightConstrOrNull;

      private elmevio.fileformat.types.document.RSChartType.Constr typeConstrOrNull;

      private elmevio.fileformat.types.document.IterRef.Constr baseRefConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartSerieArray.Constr seriesConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartLabels.Constr xLabelsConstrOrNull;

      private elmevio.fileformat.types.document.RSAreaFill.Constr backgroundConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartDataArea.Constr dataAreaConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartLegend.Constr legendConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartAxes.Constr axesConstrOrNull;

      private elmevio.fileformat.types.document.RSVRange.Constr valueRangeConstrOrNull;

      /// <summary>
      /// The three boolean fields are built with a plain SimpleConstr, since bool has no Constr of
      /// its own; their value is read back with asBool.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr autoscaleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr is3DConstrOrNull;

      private elmevio.fileformat.types.document.ChartDataSizeLimit.Constr limitConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr rotationConstrOrNull;

      private elmevio.fileformat.types.document.RSVGridWall.Constr vGridWallConstrOrNull;

      private elmevio.fileformat.types.document.RSVGridWall.Constr hGridWallConstrOrNull;

      private elmevio.fileformat.types.document.RSHAlign.Constr hAlignConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr indentConstrOrNull;

      /// <summary>
      /// The ...Val fields receive each finished field value in turn and are passed to create by
      /// dispose.
      /// </summary>
      private elmevio.fileformat.types.document.RSVChartTitle titleVal;

      private elmevio.fileformat.types.@base.Length widthVal;

      private elmevio.fileformat.types.@base.Length heightVal;

      private elmevio.fileformat.types.document.RSChartType typeVal;

      private elmevio.fileformat.types.document.IterRef baseRefVal;

      private elmevio.fileformat.types.document.RSVChartSerieArray seriesVal;

      private elmevio.fileformat.types.document.RSVChartLabels xLabelsVal;

      private elmevio.fileformat.types.document.RSAreaFill backgroundVal;

      private elmevio.fileformat.types.document.RSVChartDataArea dataAreaVal;

      private elmevio.fileformat.types.document.RSVChartLegend legendVal;

      private elmevio.fileformat.types.document.RSVChartAxes axesVal;

      private elmevio.fileformat.types.document.RSVRange valueRangeVal;

      /// <summary>
      /// Until collected, the boolean values default to false and the object values to null. A
      /// premature create would reject those nulls, but dispose's isDone check comes first.
      /// </summary>
      private bool autoscaleVal;

      private bool is3DVal;

      private elmevio.fileformat.types.document.ChartDataSizeLimit limitVal;

      private bool rotationVal;

      private elmevio.fileformat.types.document.RSVGridWall vGridWallVal;

      private elmevio.fileformat.types.document.RSVGridWall hGridWallVal;

      private elmevio.fileformat.types.document.RSHAlign hAlignVal;

      private elmevio.fileformat.types.@base.Length indentVal;

      /// <summary>
      /// Sets next to 0 and clears every pending sub-constructor, so the first nextFieldConstr call
      /// starts at field 0 with nothing to collect.
      /// </summary>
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
      /// Each call creates a new FieldConstr over this same Constr, so several of them would share
      /// and advance one counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChart.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. The collected values then go through create, which checks them
      /// again for null. Because create makes a new object each time, a second dispose returns an
      /// equal but distinct chart.
      /// </summary>
      public virtual RSVChart dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, backgroundVal, dataAreaVal, legendVal, axesVal, valueRangeVal, autoscaleVal, is3DVal, limitVal, rotationVal, vGridWallVal, hGridWallVal, hAlignVal, indentVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChart.Constr owner;

        /// <summary>
        /// Collects the field handed out by the previous nextFieldConstr call: it disposes that
        /// sub-constructor, stores the result in the matching ...Val field and clears the
        /// sub-constructor reference.
        /// </summary>
        private void disposePrevious() {
          // Works on next-1, the field most recently handed out. For example, on the second
          // nextFieldConstr call next is 1, so case 0 collects the title.
          switch (owner.next - 1) {
            // next is 0, so no field has been handed out yet and there is nothing to collect.
            case -1 :
              break;
            case 0 :
              // errN is applied to the pending sub-constructor before it is disposed. The same
              // step repeats in every case below.
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              owner.titleVal = owner.titleConstrOrNull.dispose();
              // Clearing the reference keeps the rule that only the field being filled has a live
              // sub-constructor, and stops a finished sub-constructor from being disposed again.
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
            case 12 :
              schema.runtime.err.SchemaException.errN(owner.autoscaleConstrOrNull);
              // Disposing a SimpleConstr yields a simple value, and asBool turns it into the bool
              // that create expects.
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
            // Reached only when next-1 is outside 0 to 19, such as after a failed twenty-first
            // nextFieldConstr call has pushed next to 21.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Returns the sub-constructor for the next field in order. The caller must fill it
        /// completely before calling again, because the following call or done disposes it right
        /// away.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // Collecting the previous field comes first, so its value is stored before a new
          // sub-constructor takes its slot. If that disposal throws, next is not advanced.
          disposePrevious();
          int field = owner.next;
          // next is advanced before the switch, so a request beyond field 19 still moves next to
          // 21 before the default case throws. After that, done can no longer pass its next == 20
          // check.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          // The indices here must stay the same as those in disposePrevious, in
          // FieldTraverser.tryGetField, and in the parameter order of create. Moving or adding a
          // field means changing all of them together, along with the count of 20 in done.
          switch (field) {
            case 0 :
              owner.titleConstrOrNull = elmevio.fileformat.types.document.RSVChartTitle.constructor();
              result = owner.titleConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.widthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.widthConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.heightConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.heightConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.typeConstrOrNull = elmevio.fileformat.types.document.RSChartType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.baseRefConstrOrNull = elmevio.fileformat.types.document.IterRef.constructor();
              result = owner.baseRefConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.seriesConstrOrNull = elmevio.fileformat.types.document.RSVChartSerieArray.constructor();
              result = owner.seriesConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.xLabelsConstrOrNull = elmevio.fileformat.types.document.RSVChartLabels.constructor();
              result = owner.xLabelsConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.backgroundConstrOrNull = elmevio.fileformat.types.document.RSAreaFill.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.dataAreaConstrOrNull = elmevio.fileformat.types.document.RSVChartDataArea.constructor();
              result = owner.dataAreaConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.legendConstrOrNull = elmevio.fileformat.types.document.RSVChartLegend.constructor();
              result = owner.legendConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.axesConstrOrNull = elmevio.fileformat.types.document.RSVChartAxes.constructor();
              result = owner.axesConstrOrNull.asUntyped();
              break;
            case 11 :
              owner.valueRangeConstrOrNull = elmevio.fileformat.types.document.RSVRange.constructor();
              result = owner.valueRangeConstrOrNull.asUntyped();
              break;
            case 12 :
              // SimpleConstr is already an UntypedConstr, so it is returned as is instead of
              // through asUntyped.
              owner.autoscaleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.autoscaleConstrOrNull;
              break;
            case 13 :
              owner.is3DConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.is3DConstrOrNull;
              break;
            case 14 :
              owner.limitConstrOrNull = elmevio.fileformat.types.document.ChartDataSizeLimit.constructor();
              result = owner.limitConstrOrNull.asUntyped();
              break;
            case 15 :
              owner.rotationConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rotationConstrOrNull;
              break;
            case 16 :
              owner.vGridWallConstrOrNull = elmevio.fileformat.types.document.RSVGridWall.constructor();
              result = owner.vGridWallConstrOrNull.asUntyped();
              break;
            case 17 :
              owner.hGridWallConstrOrNull = elmevio.fileformat.types.document.RSVGridWall.constructor();
              result = owner.hGridWallConstrOrNull.asUntyped();
              break;
            case 18 :
              owner.hAlignConstrOrNull = elmevio.fileformat.types.document.RSHAlign.constructor();
              result = owner.hAlignConstrOrNull.asUntyped();
              break;
            case 19 :
              owner.indentConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            // Only 20 fields exist; any further request throws.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this struct is optional. The previous field is still collected and next
        /// advanced, then a SchemaException is always thrown.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, which matches FieldTraverser.isDefault returning false for
        /// every index, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Finishes building: it may succeed only once, and only after all twenty fields have been
        /// handed out. It collects field 19, the indent, and sets isDone so that dispose can run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // For example, after nineteen nextFieldConstr calls next is 19 and this check fails, so
          // a chart cannot be finished with fields missing.
          schema.runtime.err.SchemaException.ensure(owner.next == 20);
          // The last field handed out is collected here, since no further nextFieldConstr call
          // would collect it.
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChart.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes one chart's fields to the schema runtime by index. The indices match those
    /// FieldConstr uses to build a chart, so a traversal can feed a new build field by field.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChart obj;

      /// <summary>
      /// Object fields are returned as they are, since each field type is itself a SchemaTraverser.
      /// The three booleans are not, so each gets a small wrapper traverser. Any index outside 0 to
      /// 19 throws.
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
            // A new wrapper is made on each request. It reads the value through the owning
            // traverser when asked, and because the chart is immutable, that value stays fixed.
            result = new RSVChart.FieldTraverser.AutoscaleTraverser(this);
            break;
          case 13 :
            result = new RSVChart.FieldTraverser.Is3DTraverser(this);
            break;
          case 14 :
            result = obj.getLimit();
            break;
          case 15 :
            result = new RSVChart.FieldTraverser.RotationTraverser(this);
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
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is required and has no default, so the answer is false for any index, even one
      /// outside 0 to 19.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChart obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the autoscale flag as a simple boolean value, the same kind of value that
      /// FieldConstr's SimpleConstr turns back into a bool with asBool.
      /// </summary>
      public class AutoscaleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAutoscale());
        }

        /// <summary>
        /// Tells the runtime to read this traverser through schemaSimpleTrav, not as a struct or a
        /// variant.
        /// </summary>
        public override bool schemaIsSimple() {
          return true;
        }

        public AutoscaleTraverser(RSVChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Does for is3D what AutoscaleTraverser does for autoscale.
      /// </summary>
      public class Is3DTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIs3D());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Is3DTraverser(RSVChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Does for rotation what AutoscaleTraverser does for autoscale.
      /// </summary>
      public class RotationTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getRotation());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RotationTraverser(RSVChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
