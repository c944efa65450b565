/*
 * Holds a chart's settings as one value: twenty-three properties covering kind, title, size,
 * labels, series, fills, legend, axes, grid walls, alignment and sort order. Callers build an
 * instance through create, which checks every reference argument with SchemaException.ensure and
 * then calls the private constructor. Each set method does the same check for its one argument and
 * returns a new ChartDesc that shares every other field with the receiver, so existing instances
 * are never modified. Equality compares the properties one at a time, in declaration order.
 * GetHashCode combines all fields once and caches the result in the only non-readonly field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// The attribute lists ImmObject, in slash-separated form, as the one interface this class
  /// implements.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartDesc : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seeds every hash and replaces a computed hash of 0, so the cached value is never 0 once it
    /// has been computed.
    /// </summary>
    private const int TYPE_HASH = -710194321;

    /// <summary>
    /// Lazily filled hash cache: 0 means not yet computed. It is the only field that changes after
    /// construction.
    /// </summary>
    private int hash;

    /// <summary>
    /// The fields below follow the parameter order of the constructor, create and every set method.
    /// eq, ToString and GetHashCode visit them in that same order.
    /// </summary>
    private readonly elmevio.reportschema.document.RSChartType type;

    private readonly elmevio.reportschema.document.RSChartTitle title;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.@base.Length height;

    private readonly string @base;

    /// <summary>
    /// One of four boolean fields, with autoscale, is3D and rotation. These have no null state, so
    /// no ensure call tests them.
    /// </summary>
    private readonly bool baseChanged;

    private readonly elmevio.reportschema.document.ChartLabels labels;

    private readonly elmevio.reportschema.document.ExprFormat labelsFormat;

    private readonly elmevio.reportschema.document.Series series;

    private readonly elmevio.reportschema.document.RSAreaFill background;

    private readonly elmevio.reportschema.document.RSChartDataArea dataArea;

    private readonly elmevio.reportschema.document.RSChartLegend legend;

    private readonly elmevio.reportschema.document.RSChartAxes axes;

    private readonly elmevio.reportschema.document.RSChartRange valueRange;

    private readonly bool autoscale;

    private readonly bool is3D;

    private readonly elmevio.reportschema.document.ChartDataSizeLimit limit;

    private readonly bool rotation;

    private readonly elmevio.reportschema.document.RSChartGridWall vGridWall;

    private readonly elmevio.reportschema.document.RSChartGridWall hGridWall;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.@base.Length indent;

    private readonly elmevio.odl.intf.types.query.SortOrder sortOrder;

    /// <summary>
    /// Stores its arguments without any checks. Every call in this class comes from create or a set
    /// method, which check their reference arguments first. The arguments are positional, and
    /// several neighbours share a type (width, height and indent are all Length; vGridWall and
    /// hGridWall are both RSChartGridWall), so a swap still compiles.
    /// </summary>
    private ChartDesc(elmevio.reportschema.document.RSChartType type, elmevio.reportschema.document.RSChartTitle title, elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, string @base, bool baseChanged, elmevio.reportschema.document.ChartLabels labels, elmevio.reportschema.document.ExprFormat labelsFormat, elmevio.reportschema.document.Series series, elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.document.RSChartDataArea dataArea, elmevio.reportschema.document.RSChartLegend legend, elmevio.reportschema.document.RSChartAxes axes, elmevio.reportschema.document.RSChartRange valueRange, bool autoscale, bool is3D, elmevio.reportschema.document.ChartDataSizeLimit limit, bool rotation, elmevio.reportschema.document.RSChartGridWall vGridWall, elmevio.reportschema.document.RSChartGridWall hGridWall, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.odl.intf.types.query.SortOrder sortOrder) {
      // A zero hash makes the first GetHashCode call compute and cache the value.
      hash = 0;
      this.type = type;
      this.title = title;
      this.width = width;
      this.height = height;
      this.@base = @base;
      this.baseChanged = baseChanged;
      this.labels = labels;
      this.labelsFormat = labelsFormat;
      this.series = series;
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
      this.sortOrder = sortOrder;
    }

    /// <summary>
    /// The public entry point for a new ChartDesc. Each reference argument is passed to
    /// SchemaException.ensure as a non-null condition before construction, so a built instance
    /// holds no null references. GetHashCode relies on that because it dereferences every field
    /// without checking.
    /// </summary>
    public static elmevio.reportschema.document.ChartDesc create(elmevio.reportschema.document.RSChartType type, elmevio.reportschema.document.RSChartTitle title, elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, string @base, bool baseChanged, elmevio.reportschema.document.ChartLabels labels, elmevio.reportschema.document.ExprFormat labelsFormat, elmevio.reportschema.document.Series series, elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.document.RSChartDataArea dataArea, elmevio.reportschema.document.RSChartLegend legend, elmevio.reportschema.document.RSChartAxes axes, elmevio.reportschema.document.RSChartRange valueRange, bool autoscale, bool is3D, elmevio.reportschema.document.ChartDataSizeLimit limit, bool rotation, elmevio.reportschema.document.RSChartGridWall vGridWall, elmevio.reportschema.document.RSChartGridWall hGridWall, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.odl.intf.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(width != null);
      schema.runtime.err.SchemaException.ensure(height != null);
      schema.runtime.err.SchemaException.ensure(@base != null);
      // Boolean parameters cannot be null, so their slots pass the constant true and any value is
      // accepted.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(labels != null);
      schema.runtime.err.SchemaException.ensure(labelsFormat != null);
      schema.runtime.err.SchemaException.ensure(series != null);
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
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    /// <summary>
    /// The getters return the stored fields directly. They are virtual, and eq reads fields only
    /// through them, so an overriding subclass changes what eq compares.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartType getType() {
      return type;
    }

    public virtual elmevio.reportschema.document.RSChartTitle getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.reportschema.@base.Length getHeight() {
      return height;
    }

    /// <summary>
    /// The base value is a string. It is compared and hashed through StringImpl rather than through
    /// an eq method.
    /// </summary>
    public virtual string getBase() {
      return @base;
    }

    public virtual bool getBaseChanged() {
      return baseChanged;
    }

    public virtual elmevio.reportschema.document.ChartLabels getLabels() {
      return labels;
    }

    public virtual elmevio.reportschema.document.ExprFormat getLabelsFormat() {
      return labelsFormat;
    }

    public virtual elmevio.reportschema.document.Series getSeries() {
      return series;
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

    public virtual elmevio.odl.intf.types.query.SortOrder getSortOrder() {
      return sortOrder;
    }

    /// <summary>
    /// Every set method follows this pattern: check the one new value, then build a new ChartDesc
    /// from the receiver's other twenty-two fields. The receiver is left unchanged and the
    /// untouched fields are shared by reference. For example, desc.setWidth(w).setHeight(h) creates
    /// two new objects, and desc still holds its old width and height.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartDesc setType(elmevio.reportschema.document.RSChartType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setTitle(elmevio.reportschema.document.RSChartTitle title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setWidth(elmevio.reportschema.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setHeight(elmevio.reportschema.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setBase(string @base) {
      schema.runtime.err.SchemaException.ensure(@base != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    /// <summary>
    /// No real check is needed for a boolean, so ensure(true) stands in the usual place. The copy
    /// still rebuilds the whole object, and its hash cache starts at 0.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartDesc setBaseChanged(bool baseChanged) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setLabels(elmevio.reportschema.document.ChartLabels labels) {
      schema.runtime.err.SchemaException.ensure(labels != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setLabelsFormat(elmevio.reportschema.document.ExprFormat labelsFormat) {
      schema.runtime.err.SchemaException.ensure(labelsFormat != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setSeries(elmevio.reportschema.document.Series series) {
      schema.runtime.err.SchemaException.ensure(series != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setBackground(elmevio.reportschema.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setDataArea(elmevio.reportschema.document.RSChartDataArea dataArea) {
      schema.runtime.err.SchemaException.ensure(dataArea != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setLegend(elmevio.reportschema.document.RSChartLegend legend) {
      schema.runtime.err.SchemaException.ensure(legend != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setAxes(elmevio.reportschema.document.RSChartAxes axes) {
      schema.runtime.err.SchemaException.ensure(axes != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setValueRange(elmevio.reportschema.document.RSChartRange valueRange) {
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    /// <summary>
    /// The autoscale, is3D and rotation setters work like setBaseChanged: any boolean is accepted
    /// and a fresh copy is returned.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartDesc setAutoscale(bool autoscale) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setIs3D(bool is3D) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setLimit(elmevio.reportschema.document.ChartDataSizeLimit limit) {
      schema.runtime.err.SchemaException.ensure(limit != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setRotation(bool rotation) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setVGridWall(elmevio.reportschema.document.RSChartGridWall vGridWall) {
      schema.runtime.err.SchemaException.ensure(vGridWall != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setHGridWall(elmevio.reportschema.document.RSChartGridWall hGridWall) {
      schema.runtime.err.SchemaException.ensure(hGridWall != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setHAlign(elmevio.reportschema.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setIndent(elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    public virtual elmevio.reportschema.document.ChartDesc setSortOrder(elmevio.odl.intf.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new ChartDesc(type, title, width, height, @base, baseChanged, labels, labelsFormat, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
    }

    /// <summary>
    /// Returns false for null or any non-ChartDesc object. Other objects go on to the
    /// field-by-field comparison in eq. A subclass instance passes the type test.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ChartDesc && eq((ChartDesc) obj);
    }

    /// <summary>
    /// Structural equality on all twenty-three properties. It returns false for null and true at
    /// once for the same reference.
    /// </summary>
    public virtual bool eq(ChartDesc obj) {
      if (obj == null) {
        return false;
      }
      // The reference check skips the twenty-three comparisons when an instance is compared with
      // itself.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first property that differs, in declaration order. A type
      // mismatch is found after one comparison, while a sortOrder mismatch is found only after all
      // others match.
      return eqType(this, obj) && eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqBase(this, obj) && eqBaseChanged(this, obj) && eqLabels(this, obj) && eqLabelsFormat(this, obj) && eqSeries(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqSortOrder(this, obj);
    }

    /// <summary>
    /// Every eqX helper for a reference field works the same way: two nulls are equal, a null
    /// against a non-null is unequal, and otherwise the first value's eq method decides. After
    /// create no field is null, so the null branches matter only when an overriding getter returns
    /// null.
    /// </summary>
    private static bool eqType(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartType type1 = o1.getType();
      elmevio.reportschema.document.RSChartType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqTitle(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartTitle title1 = o1.getTitle();
      elmevio.reportschema.document.RSChartTitle title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqWidth(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.@base.Length width1 = o1.getWidth();
      elmevio.reportschema.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.@base.Length height1 = o1.getHeight();
      elmevio.reportschema.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    /// <summary>
    /// Strings use StringImpl.equals rather than an eq method. The same library's hashCode is used
    /// for this field in GetHashCode, which keeps equal bases hashing alike.
    /// </summary>
    private static bool eqBase(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      string base1 = o1.getBase();
      string base2 = o2.getBase();
      if (base1 == null) {
        return base2 == null;
      }
      return base2 != null && com.ms.vjsharp.lang.StringImpl.equals(base1, (object) base2);
    }

    /// <summary>
    /// Boolean properties compare directly with == and need no null handling. eqAutoscale, eqIs3D
    /// and eqRotation follow the same pattern.
    /// </summary>
    private static bool eqBaseChanged(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      return o1.getBaseChanged() == o2.getBaseChanged();
    }

    private static bool eqLabels(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.ChartLabels labels1 = o1.getLabels();
      elmevio.reportschema.document.ChartLabels labels2 = o2.getLabels();
      if (labels1 == null) {
        return labels2 == null;
      }
      return labels2 != null && labels1.eq(labels2);
    }

    private static bool eqLabelsFormat(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.ExprFormat labelsFormat1 = o1.getLabelsFormat();
      elmevio.reportschema.document.ExprFormat labelsFormat2 = o2.getLabelsFormat();
      if (labelsFormat1 == null) {
        return labelsFormat2 == null;
      }
      return labelsFormat2 != null && labelsFormat1.eq(labelsFormat2);
    }

    private static bool eqSeries(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.Series series1 = o1.getSeries();
      elmevio.reportschema.document.Series series2 = o2.getSeries();
      if (series1 == null) {
        return series2 == null;
      }
      return series2 != null && series1.eq(series2);
    }

    private static bool eqBackground(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSAreaFill background1 = o1.getBackground();
      elmevio.reportschema.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqDataArea(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartDataArea dataArea1 = o1.getDataArea();
      elmevio.reportschema.document.RSChartDataArea dataArea2 = o2.getDataArea();
      if (dataArea1 == null) {
        return dataArea2 == null;
      }
      return dataArea2 != null && dataArea1.eq(dataArea2);
    }

    private static bool eqLegend(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartLegend legend1 = o1.getLegend();
      elmevio.reportschema.document.RSChartLegend legend2 = o2.getLegend();
      if (legend1 == null) {
        return legend2 == null;
      }
      return legend2 != null && legend1.eq(legend2);
    }

    private static bool eqAxes(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartAxes axes1 = o1.getAxes();
      elmevio.reportschema.document.RSChartAxes axes2 = o2.getAxes();
      if (axes1 == null) {
        return axes2 == null;
      }
      return axes2 != null && axes1.eq(axes2);
    }

    private static bool eqValueRange(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartRange valueRange1 = o1.getValueRange();
      elmevio.reportschema.document.RSChartRange valueRange2 = o2.getValueRange();
      if (valueRange1 == null) {
        return valueRange2 == null;
      }
      return valueRange2 != null && valueRange1.eq(valueRange2);
    }

    private static bool eqAutoscale(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      return o1.getAutoscale() == o2.getAutoscale();
    }

    private static bool eqIs3D(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      return o1.getIs3D() == o2.getIs3D();
    }

    private static bool eqLimit(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.ChartDataSizeLimit limit1 = o1.getLimit();
      elmevio.reportschema.document.ChartDataSizeLimit limit2 = o2.getLimit();
      if (limit1 == null) {
        return limit2 == null;
      }
      return limit2 != null && limit1.eq(limit2);
    }

    private static bool eqRotation(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      return o1.getRotation() == o2.getRotation();
    }

    private static bool eqVGridWall(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartGridWall vGridWall1 = o1.getVGridWall();
      elmevio.reportschema.document.RSChartGridWall vGridWall2 = o2.getVGridWall();
      if (vGridWall1 == null) {
        return vGridWall2 == null;
      }
      return vGridWall2 != null && vGridWall1.eq(vGridWall2);
    }

    private static bool eqHGridWall(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSChartGridWall hGridWall1 = o1.getHGridWall();
      elmevio.reportschema.document.RSChartGridWall hGridWall2 = o2.getHGridWall();
      if (hGridWall1 == null) {
        return hGridWall2 == null;
      }
      return hGridWall2 != null && hGridWall1.eq(hGridWall2);
    }

    private static bool eqHAlign(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.reportschema.@base.Length indent1 = o1.getIndent();
      elmevio.reportschema.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqSortOrder(elmevio.reportschema.document.ChartDesc o1, elmevio.reportschema.document.ChartDesc o2) {
      elmevio.odl.intf.types.query.SortOrder sortOrder1 = o1.getSortOrder();
      elmevio.odl.intf.types.query.SortOrder sortOrder2 = o2.getSortOrder();
      if (sortOrder1 == null) {
        return sortOrder2 == null;
      }
      return sortOrder2 != null && sortOrder1.eq(sortOrder2);
    }

    /// <summary>
    /// Builds "{type=..., title=..., ..., sortOrder=...}" with the properties in declaration order
    /// and ", " between entries. Each part is appended to one StringBuffer and converted to a
    /// string once at the end.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      // The object cast selects the append(object) overload, so the nested value's own text form
      // is used.
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("title=");
      buffer.append((object) getTitle());
      buffer.append(", ");
      buffer.append("width=");
      buffer.append((object) getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append((object) getHeight());
      buffer.append(", ");
      buffer.append("base=");
      // The base string is appended as is, with no quoting, so commas or braces inside it are not
      // escaped.
      buffer.append(getBase());
      buffer.append(", ");
      buffer.append("baseChanged=");
      // Booleans use the bool overload of append. The other three boolean properties below are
      // handled the same way.
      buffer.append(getBaseChanged());
      buffer.append(", ");
      buffer.append("labels=");
      buffer.append((object) getLabels());
      buffer.append(", ");
      buffer.append("labelsFormat=");
      buffer.append((object) getLabelsFormat());
      buffer.append(", ");
      buffer.append("series=");
      buffer.append((object) getSeries());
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
      buffer.append(", ");
      buffer.append("sortOrder=");
      buffer.append((object) getSortOrder());
      // The closing brace follows sortOrder directly, with no trailing separator.
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash once and then returns the cached value. The cached value is safe to keep
    /// only because all other fields are readonly.
    /// </summary>
    public override int GetHashCode() {
      // A stored 0 means the hash has not been computed. Because of the replacement at the end, a
      // computed value is never stored as 0.
      if (hash == 0) {
        // The fold starts from the type constant. Each property then XORs in its own hash offset
        // by a constant for that field, so equal hashes in different fields do not simply cancel.
        int h = TYPE_HASH;
        // Fields are dereferenced without null checks, which relies on the non-null checks in
        // create and the set methods. The additions can overflow int; in an unchecked context they
        // wrap.
        h ^= type.GetHashCode() + -605623158;
        h ^= title.GetHashCode() + -1594921208;
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        // The string hash comes from StringImpl.hashCode, to match the StringImpl.equals
        // comparison in eqBase.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(@base) + -606182367;
        // Each boolean contributes one of a pair of constants. The true value is the bitwise
        // complement of the false value (-1758208173 equals ~1758208172), so flipping the flag
        // inverts every bit of its contribution.
        h ^= !baseChanged ? 1758208172 : -1758208173;
        h ^= labels.GetHashCode() + 1860086095;
        h ^= labelsFormat.GetHashCode() + 508368422;
        h ^= series.GetHashCode() + 2064664519;
        h ^= background.GetHashCode() + 868316798;
        h ^= dataArea.GetHashCode() + 289113255;
        h ^= legend.GetHashCode() + 1863929181;
        h ^= axes.GetHashCode() + -606190475;
        h ^= valueRange.GetHashCode() + -63694948;
        // autoscale and is3D each use their own complement pair, so changing one flag moves the
        // hash differently from changing the other.
        h ^= !autoscale ? 1851992660 : -1851992661;
        h ^= !is3D ? 605958548 : -605958549;
        h ^= limit.GetHashCode() + -1602316181;
        // The rotation flag uses the same complement pairing as the other boolean fields.
        h ^= !rotation ? 1539685169 : -1539685170;
        h ^= vGridWall.GetHashCode() + -1679720074;
        h ^= hGridWall.GetHashCode() + -2145161368;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= sortOrder.GetHashCode() + 736946432;
        // If the fold happens to give 0, TYPE_HASH is stored instead. This keeps the cache from
        // looking unset and avoids recomputing on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
