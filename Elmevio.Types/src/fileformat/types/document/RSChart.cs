/*
 * Holds an immutable record of sixteen required fields: a title string, integer width and height,
 * and nested schema values for series, labels, axes, alignment and lengths. Instances come from
 * create, which rejects null references, or from the setters, each of which rebuilds the record
 * with one field replaced. The schema runtime fills a record through Constr and FieldConstr
 * strictly in field order 0 to 15, parking finished values in the ...Val fields until dispose
 * calls create. It reads a record back through FieldTraverser, which uses the same numbering and
 * wraps the three plain fields as simple values.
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
  public class RSChart : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Refers to the schema object obtained from MetaSchemaElmevioGrs.SCHEMA, which the other types
    /// here use as well; it is assigned in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChart";

    static RSChart() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -2092818915;

    /// <summary>
    /// Cached hash, where 0 means not yet computed. It is not readonly because GetHashCode fills it
    /// on first use.
    /// </summary>
    private int hash;

    /// <summary>
    /// Plain string, held apart from extendedTitle. It is compared with StringImpl.equals, hashed
    /// with StringImpl.hashCode, built through a SimpleConstr and read through TitleTraverser,
    /// instead of having a Constr of its own.
    /// </summary>
    private readonly string title;

    private readonly elmevio.fileformat.types.document.RSChartTitle extendedTitle;

    /// <summary>
    /// Plain int kept alongside widthLength. It is compared with ==, mixed into the hash as a raw
    /// value, and built and read as a simple int. Neither create nor setWidth puts any range on it.
    /// </summary>
    private readonly int width;

    private readonly elmevio.fileformat.types.@base.Length widthLength;

    /// <summary>
    /// Handled like width: a raw int paired with heightLength, accepted as given.
    /// </summary>
    private readonly int height;

    private readonly elmevio.fileformat.types.@base.Length heightLength;

    private readonly elmevio.fileformat.types.document.RSChartType type;

    private readonly elmevio.fileformat.types.document.IterRef baseRef;

    private readonly elmevio.fileformat.types.document.RSChartSerieArray series;

    private readonly elmevio.fileformat.types.document.RSChartLabels xLabels;

    private readonly elmevio.fileformat.types.document.RSChartBackground background;

    private readonly elmevio.fileformat.types.document.RSChartLegend legend;

    private readonly elmevio.fileformat.types.document.RSChartAxes axes;

    private readonly elmevio.fileformat.types.document.RSValueRange valueRange;

    private readonly elmevio.fileformat.types.document.RSHAlign hAlign;

    private readonly elmevio.fileformat.types.@base.Length indentLength;

    /// <summary>
    /// Stores its arguments without checks and starts the hash cache at 0. The only callers, create
    /// and the setters, have already rejected nulls. The parameter order here must match create,
    /// Constr.dispose and every setter, because all of them pass the sixteen values positionally.
    /// </summary>
    private RSChart(string title, elmevio.fileformat.types.document.RSChartTitle extendedTitle, int width, elmevio.fileformat.types.@base.Length widthLength, int height, elmevio.fileformat.types.@base.Length heightLength, elmevio.fileformat.types.document.RSChartType type, elmevio.fileformat.types.document.IterRef baseRef, elmevio.fileformat.types.document.RSChartSerieArray series, elmevio.fileformat.types.document.RSChartLabels xLabels, elmevio.fileformat.types.document.RSChartBackground background, elmevio.fileformat.types.document.RSChartLegend legend, elmevio.fileformat.types.document.RSChartAxes axes, elmevio.fileformat.types.document.RSValueRange valueRange, elmevio.fileformat.types.document.RSHAlign hAlign, elmevio.fileformat.types.@base.Length indentLength) {
      hash = 0;
      this.title = title;
      this.extendedTitle = extendedTitle;
      this.width = width;
      this.widthLength = widthLength;
      this.height = height;
      this.heightLength = heightLength;
      this.type = type;
      this.baseRef = baseRef;
      this.series = series;
      this.xLabels = xLabels;
      this.background = background;
      this.legend = legend;
      this.axes = axes;
      this.valueRange = valueRange;
      this.hAlign = hAlign;
      this.indentLength = indentLength;
    }

    /// <summary>
    /// Validated entry point: each reference argument must be non-null or its ensure check fails
    /// before anything is built. width and height are ints and pass as given, zero or negative
    /// included.
    /// </summary>
    public static elmevio.fileformat.types.document.RSChart create(string title, elmevio.fileformat.types.document.RSChartTitle extendedTitle, int width, elmevio.fileformat.types.@base.Length widthLength, int height, elmevio.fileformat.types.@base.Length heightLength, elmevio.fileformat.types.document.RSChartType type, elmevio.fileformat.types.document.IterRef baseRef, elmevio.fileformat.types.document.RSChartSerieArray series, elmevio.fileformat.types.document.RSChartLabels xLabels, elmevio.fileformat.types.document.RSChartBackground background, elmevio.fileformat.types.document.RSChartLegend legend, elmevio.fileformat.types.document.RSChartAxes axes, elmevio.fileformat.types.document.RSValueRange valueRange, elmevio.fileformat.types.document.RSHAlign hAlign, elmevio.fileformat.types.@base.Length indentLength) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(extendedTitle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(widthLength != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(heightLength != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(series != null);
      schema.runtime.err.SchemaException.ensure(xLabels != null);
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(legend != null);
      schema.runtime.err.SchemaException.ensure(axes != null);
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indentLength != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    /// <summary>
    /// The getters hand out the stored values directly. The fields are readonly and never change
    /// after construction, so repeated calls return the same references.
    /// </summary>
    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.fileformat.types.document.RSChartTitle getExtendedTitle() {
      return extendedTitle;
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual elmevio.fileformat.types.@base.Length getWidthLength() {
      return widthLength;
    }

    public virtual int getHeight() {
      return height;
    }

    public virtual elmevio.fileformat.types.@base.Length getHeightLength() {
      return heightLength;
    }

    public virtual elmevio.fileformat.types.document.RSChartType getType() {
      return type;
    }

    public virtual elmevio.fileformat.types.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.fileformat.types.document.RSChartSerieArray getSeries() {
      return series;
    }

    public virtual elmevio.fileformat.types.document.RSChartLabels getXLabels() {
      return xLabels;
    }

    public virtual elmevio.fileformat.types.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual elmevio.fileformat.types.document.RSChartLegend getLegend() {
      return legend;
    }

    public virtual elmevio.fileformat.types.document.RSChartAxes getAxes() {
      return axes;
    }

    public virtual elmevio.fileformat.types.document.RSValueRange getValueRange() {
      return valueRange;
    }

    public virtual elmevio.fileformat.types.document.RSHAlign getHAlign() {
      return hAlign;
    }

    public virtual elmevio.fileformat.types.@base.Length getIndentLength() {
      return indentLength;
    }

    /// <summary>
    /// Each setter checks its argument as create does, then builds a new record that copies the
    /// other fifteen fields. The receiver is left as it was, and the new record starts with an
    /// empty hash cache. For example, c.setWidth(200).getWidth() is 200 while c.getWidth() keeps
    /// its old value.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChart setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setExtendedTitle(elmevio.fileformat.types.document.RSChartTitle extendedTitle) {
      schema.runtime.err.SchemaException.ensure(extendedTitle != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    /// <summary>
    /// Any int is accepted, including zero and negatives; only the width changes.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChart setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setWidthLength(elmevio.fileformat.types.@base.Length widthLength) {
      schema.runtime.err.SchemaException.ensure(widthLength != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setHeight(int height) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setHeightLength(elmevio.fileformat.types.@base.Length heightLength) {
      schema.runtime.err.SchemaException.ensure(heightLength != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setType(elmevio.fileformat.types.document.RSChartType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setBaseRef(elmevio.fileformat.types.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setSeries(elmevio.fileformat.types.document.RSChartSerieArray series) {
      schema.runtime.err.SchemaException.ensure(series != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setXLabels(elmevio.fileformat.types.document.RSChartLabels xLabels) {
      schema.runtime.err.SchemaException.ensure(xLabels != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setBackground(elmevio.fileformat.types.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setLegend(elmevio.fileformat.types.document.RSChartLegend legend) {
      schema.runtime.err.SchemaException.ensure(legend != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setAxes(elmevio.fileformat.types.document.RSChartAxes axes) {
      schema.runtime.err.SchemaException.ensure(axes != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setValueRange(elmevio.fileformat.types.document.RSValueRange valueRange) {
      schema.runtime.err.SchemaException.ensure(valueRange != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setHAlign(elmevio.fileformat.types.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public virtual elmevio.fileformat.types.document.RSChart setIndentLength(elmevio.fileformat.types.@base.Length indentLength) {
      schema.runtime.err.SchemaException.ensure(indentLength != null);
      return new RSChart(title, extendedTitle, width, widthLength, height, heightLength, type, baseRef, series, xLabels, background, legend, axes, valueRange, hAlign, indentLength);
    }

    public override bool Equals(object obj) {
      return obj is RSChart && eq((RSChart) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true, without any field comparison.
    /// Otherwise the sixteen helpers run in field order and &amp;&amp; stops at the first mismatch,
    /// so charts whose titles differ never reach the remaining fifteen checks.
    /// </summary>
    public virtual bool eq(RSChart obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqExtendedTitle(this, obj) && eqWidth(this, obj) && eqWidthLength(this, obj) && eqHeight(this, obj) && eqHeightLength(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqBackground(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqHAlign(this, obj) && eqIndentLength(this, obj);
    }

    /// <summary>
    /// Titles are compared by content through StringImpl.equals, so two separately built strings
    /// with the same characters are equal.
    /// </summary>
    private static bool eqTitle(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    /// <summary>
    /// The reference-typed helpers share one pattern: two nulls are equal, one null is unequal, and
    /// otherwise the field type's own eq decides.
    /// </summary>
    private static bool eqExtendedTitle(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartTitle extendedTitle1 = o1.getExtendedTitle();
      elmevio.fileformat.types.document.RSChartTitle extendedTitle2 = o2.getExtendedTitle();
      if (extendedTitle1 == null) {
        return extendedTitle2 == null;
      }
      return extendedTitle2 != null && extendedTitle1.eq(extendedTitle2);
    }

    /// <summary>
    /// width and height are plain ints, so there is no null case; they are compared by value.
    /// </summary>
    private static bool eqWidth(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqWidthLength(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.@base.Length widthLength1 = o1.getWidthLength();
      elmevio.fileformat.types.@base.Length widthLength2 = o2.getWidthLength();
      if (widthLength1 == null) {
        return widthLength2 == null;
      }
      return widthLength2 != null && widthLength1.eq(widthLength2);
    }

    private static bool eqHeight(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      return o1.getHeight() == o2.getHeight();
    }

    private static bool eqHeightLength(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.@base.Length heightLength1 = o1.getHeightLength();
      elmevio.fileformat.types.@base.Length heightLength2 = o2.getHeightLength();
      if (heightLength1 == null) {
        return heightLength2 == null;
      }
      return heightLength2 != null && heightLength1.eq(heightLength2);
    }

    private static bool eqType(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartType type1 = o1.getType();
      elmevio.fileformat.types.document.RSChartType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqBaseRef(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.fileformat.types.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqSeries(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartSerieArray series1 = o1.getSeries();
      elmevio.fileformat.types.document.RSChartSerieArray series2 = o2.getSeries();
      if (series1 == null) {
        return series2 == null;
      }
      return series2 != null && series1.eq(series2);
    }

    private static bool eqXLabels(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartLabels xLabels1 = o1.getXLabels();
      elmevio.fileformat.types.document.RSChartLabels xLabels2 = o2.getXLabels();
      if (xLabels1 == null) {
        return xLabels2 == null;
      }
      return xLabels2 != null && xLabels1.eq(xLabels2);
    }

    private static bool eqBackground(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartBackground background1 = o1.getBackground();
      elmevio.fileformat.types.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqLegend(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartLegend legend1 = o1.getLegend();
      elmevio.fileformat.types.document.RSChartLegend legend2 = o2.getLegend();
      if (legend1 == null) {
        return legend2 == null;
      }
      return legend2 != null && legend1.eq(legend2);
    }

    private static bool eqAxes(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSChartAxes axes1 = o1.getAxes();
      elmevio.fileformat.types.document.RSChartAxes axes2 = o2.getAxes();
      if (axes1 == null) {
        return axes2 == null;
      }
      return axes2 != null && axes1.eq(axes2);
    }

    private static bool eqValueRange(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSValueRange valueRange1 = o1.getValueRange();
      elmevio.fileformat.types.document.RSValueRange valueRange2 = o2.getValueRange();
      if (valueRange1 == null) {
        return valueRange2 == null;
      }
      return valueRange2 != null && valueRange1.eq(valueRange2);
    }

    private static bool eqHAlign(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.fileformat.types.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndentLength(elmevio.fileformat.types.document.RSChart o1, elmevio.fileformat.types.document.RSChart o2) {
      elmevio.fileformat.types.@base.Length indentLength1 = o1.getIndentLength();
      elmevio.fileformat.types.@base.Length indentLength2 = o2.getIndentLength();
      if (indentLength1 == null) {
        return indentLength2 == null;
      }
      return indentLength2 != null && indentLength1.eq(indentLength2);
    }

    /// <summary>
    /// Lists all sixteen fields as name=value pairs inside braces, in field order, as "{title=...,
    /// extendedTitle=..., width=100, ...}". width and height use the int append overload, and the
    /// other fields use their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("extendedTitle=");
      buffer.append((object) getExtendedTitle());
      buffer.append(", ");
      buffer.append("width=");
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("widthLength=");
      buffer.append((object) getWidthLength());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append(getHeight());
      buffer.append(", ");
      buffer.append("heightLength=");
      buffer.append((object) getHeightLength());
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
      buffer.append("legend=");
      buffer.append((object) getLegend());
      buffer.append(", ");
      buffer.append("axes=");
      buffer.append((object) getAxes());
      buffer.append(", ");
      buffer.append("valueRange=");
      buffer.append((object) getValueRange());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) getHAlign());
      buffer.append(", ");
      buffer.append("indentLength=");
      buffer.append((object) getIndentLength());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. Starting from TYPE_HASH, each field's hash plus a per-field
    /// constant is XORed in, with the title hashed by StringImpl.hashCode and width and height used
    /// as raw ints. If the final value is 0, TYPE_HASH is stored instead, which keeps 0 free as the
    /// not-yet-computed marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= extendedTitle.GetHashCode() + -1265255089;
        // For a width of 100, this step XORs in 100 + -1592165770 = -1592165670.
        h ^= width + -1592165770;
        h ^= widthLength.GetHashCode() + 1277718780;
        h ^= height + 1749473911;
        h ^= heightLength.GetHashCode() + -927724483;
        h ^= type.GetHashCode() + -605623158;
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= series.GetHashCode() + 2064664519;
        h ^= xLabels.GetHashCode() + -1008995513;
        h ^= background.GetHashCode() + 868316798;
        h ^= legend.GetHashCode() + 1863929181;
        h ^= axes.GetHashCode() + -606190475;
        h ^= valueRange.GetHashCode() + -63694948;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indentLength.GetHashCode() + -1916865534;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new FieldTraverser that holds only this record, so several traversals
    /// can run side by side.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChart.FieldTraverser(this);
    }

    public static RSChart.Constr constructor() {
      return new RSChart.Constr();
    }

    /// <summary>
    /// Holds the state of one incremental build. next counts the fields started so far. Each
    /// ...ConstrOrNull field holds the sub-constructor of a field while it is being built, and each
    /// ...Val field keeps that field's finished value until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// title, width and height are built with the generic SimpleConstr, whose disposed result is
      /// converted with asString or asInt. All other fields use their own type's Constr.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.fileformat.types.document.RSChartTitle.Constr extendedTitleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr widthConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr widthLengthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr heightConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr heightLengthConstrOrNull;

      private elmevio.fileformat.types.document.RSChartType.Constr typeConstrOrNull;

      private elmevio.fileformat.types.document.IterRef.Constr baseRefConstrOrNull;

      private elmevio.fileformat.types.document.RSChartSerieArray.Constr seriesConstrOrNull;

      private elmevio.fileformat.types.document.RSChartLabels.Constr xLabelsConstrOrNull;

      private elmevio.fileformat.types.document.RSChartBackground.Constr backgroundConstrOrNull;

      private elmevio.fileformat.types.document.RSChartLegend.Constr legendConstrOrNull;

      private elmevio.fileformat.types.document.RSChartAxes.Constr axesConstrOrNull;

      private elmevio.fileformat.types.document.RSValueRange.Constr valueRangeConstrOrNull;

      private elmevio.fileformat.types.document.RSHAlign.Constr hAlignConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr indentLengthConstrOrNull;

      /// <summary>
      /// Finished values wait here for dispose. Each one keeps its default of null or 0 until
      /// disposePrevious folds its field in, and dispose reads them only after done has confirmed
      /// all sixteen were started.
      /// </summary>
      private string titleVal;

      private elmevio.fileformat.types.document.RSChartTitle extendedTitleVal;

      private int widthVal;

      private elmevio.fileformat.types.@base.Length widthLengthVal;

      private int heightVal;

      private elmevio.fileformat.types.@base.Length heightLengthVal;

      private elmevio.fileformat.types.document.RSChartType typeVal;

      private elmevio.fileformat.types.document.IterRef baseRefVal;

      private elmevio.fileformat.types.document.RSChartSerieArray seriesVal;

      private elmevio.fileformat.types.document.RSChartLabels xLabelsVal;

      private elmevio.fileformat.types.document.RSChartBackground backgroundVal;

      private elmevio.fileformat.types.document.RSChartLegend legendVal;

      private elmevio.fileformat.types.document.RSChartAxes axesVal;

      private elmevio.fileformat.types.document.RSValueRange valueRangeVal;

      private elmevio.fileformat.types.document.RSHAlign hAlignVal;

      private elmevio.fileformat.types.@base.Length indentLengthVal;

      /// <summary>
      /// The sixteen sub-constructor slots are set to null explicitly; the ...Val fields keep their
      /// defaults until filled.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        extendedTitleConstrOrNull = null;
        widthConstrOrNull = null;
        widthLengthConstrOrNull = null;
        heightConstrOrNull = null;
        heightLengthConstrOrNull = null;
        typeConstrOrNull = null;
        baseRefConstrOrNull = null;
        seriesConstrOrNull = null;
        xLabelsConstrOrNull = null;
        backgroundConstrOrNull = null;
        legendConstrOrNull = null;
        axesConstrOrNull = null;
        valueRangeConstrOrNull = null;
        hAlignConstrOrNull = null;
        indentLengthConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChart.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. The collected values then go through create, which repeats the
      /// null checks, so each call returns a new RSChart built from the same values.
      /// </summary>
      public virtual RSChart dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChart.create(titleVal, extendedTitleVal, widthVal, widthLengthVal, heightVal, heightLengthVal, typeVal, baseRefVal, seriesVal, xLabelsVal, backgroundVal, legendVal, axesVal, valueRangeVal, hAlignVal, indentLengthVal);
      }

      /// <summary>
      /// Drives Constr through the StructConstr protocol. It keeps no state of its own, so every
      /// step updates the owner's next counter and slots.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChart.Constr owner;

        /// <summary>
        /// Finishes the field started by the most recent nextFieldConstr call, whose index is next
        /// - 1. When next is 0, the switch takes case -1 because nothing has started yet. Every
        /// other case disposes the pending sub-constructor into its ...Val slot and clears the
        /// slot, so each started field is stored once.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              // The title arrives as a generic simple value and is turned into a string with
              // asString.
              owner.titleVal = owner.titleConstrOrNull.dispose().asString();
              owner.titleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.extendedTitleConstrOrNull);
              owner.extendedTitleVal = owner.extendedTitleConstrOrNull.dispose();
              owner.extendedTitleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.widthConstrOrNull);
              // asInt turns the SimpleConstr result into the width; case 4 does the same for
              // height.
              owner.widthVal = owner.widthConstrOrNull.dispose().asInt();
              owner.widthConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.widthLengthConstrOrNull);
              owner.widthLengthVal = owner.widthLengthConstrOrNull.dispose();
              owner.widthLengthConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.heightConstrOrNull);
              owner.heightVal = owner.heightConstrOrNull.dispose().asInt();
              owner.heightConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.heightLengthConstrOrNull);
              owner.heightLengthVal = owner.heightLengthConstrOrNull.dispose();
              owner.heightLengthConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.baseRefConstrOrNull);
              owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
              owner.baseRefConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.seriesConstrOrNull);
              owner.seriesVal = owner.seriesConstrOrNull.dispose();
              owner.seriesConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.xLabelsConstrOrNull);
              owner.xLabelsVal = owner.xLabelsConstrOrNull.dispose();
              owner.xLabelsConstrOrNull = null;
              break;
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.backgroundConstrOrNull);
              owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
              owner.backgroundConstrOrNull = null;
              break;
            case 11 :
              schema.runtime.err.SchemaException.errN(owner.legendConstrOrNull);
              owner.legendVal = owner.legendConstrOrNull.dispose();
              owner.legendConstrOrNull = null;
              break;
            case 12 :
              schema.runtime.err.SchemaException.errN(owner.axesConstrOrNull);
              owner.axesVal = owner.axesConstrOrNull.dispose();
              owner.axesConstrOrNull = null;
              break;
            case 13 :
              schema.runtime.err.SchemaException.errN(owner.valueRangeConstrOrNull);
              owner.valueRangeVal = owner.valueRangeConstrOrNull.dispose();
              owner.valueRangeConstrOrNull = null;
              break;
            case 14 :
              schema.runtime.err.SchemaException.errN(owner.hAlignConstrOrNull);
              owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
              owner.hAlignConstrOrNull = null;
              break;
            case 15 :
              schema.runtime.err.SchemaException.errN(owner.indentLengthConstrOrNull);
              owner.indentLengthVal = owner.indentLengthConstrOrNull.dispose();
              owner.indentLengthConstrOrNull = null;
              break;
            // Reached when next has passed 16, for example after a seventeenth nextFieldConstr
            // call raised next to 17 before throwing.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The order of steps matters: the previous field is finished first, then next is raised,
        /// then a sub-constructor for the new index is returned for the caller to fill. On the
        /// first call, with next at 0, nothing is finished and a title SimpleConstr is returned.
        /// The second call stores titleVal and returns an RSChartTitle constructor, and so on up to
        /// index 15.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // A SimpleConstr is already an UntypedConstr and is returned as it is; the typed
              // constructors go through asUntyped instead.
              owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleConstrOrNull;
              break;
            case 1 :
              owner.extendedTitleConstrOrNull = elmevio.fileformat.types.document.RSChartTitle.constructor();
              result = owner.extendedTitleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.widthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.widthConstrOrNull;
              break;
            case 3 :
              owner.widthLengthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.widthLengthConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.heightConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.heightConstrOrNull;
              break;
            case 5 :
              owner.heightLengthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.heightLengthConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.typeConstrOrNull = elmevio.fileformat.types.document.RSChartType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.baseRefConstrOrNull = elmevio.fileformat.types.document.IterRef.constructor();
              result = owner.baseRefConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.seriesConstrOrNull = elmevio.fileformat.types.document.RSChartSerieArray.constructor();
              result = owner.seriesConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.xLabelsConstrOrNull = elmevio.fileformat.types.document.RSChartLabels.constructor();
              result = owner.xLabelsConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.backgroundConstrOrNull = elmevio.fileformat.types.document.RSChartBackground.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 11 :
              owner.legendConstrOrNull = elmevio.fileformat.types.document.RSChartLegend.constructor();
              result = owner.legendConstrOrNull.asUntyped();
              break;
            case 12 :
              owner.axesConstrOrNull = elmevio.fileformat.types.document.RSChartAxes.constructor();
              result = owner.axesConstrOrNull.asUntyped();
              break;
            case 13 :
              owner.valueRangeConstrOrNull = elmevio.fileformat.types.document.RSValueRange.constructor();
              result = owner.valueRangeConstrOrNull.asUntyped();
              break;
            case 14 :
              owner.hAlignConstrOrNull = elmevio.fileformat.types.document.RSHAlign.constructor();
              result = owner.hAlignConstrOrNull.asUntyped();
              break;
            case 15 :
              owner.indentLengthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.indentLengthConstrOrNull.asUntyped();
              break;
            // Indexes from 16 upward have no field. By this point next has already been raised,
            // which is what later sends disposePrevious to its default case.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required. After the previous field is folded in and next is raised, this
        /// still ends with the exception built by SchemaException.err.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Skipping a field with a default is refused outright by throwing.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once, and only after exactly sixteen fields have been started. It then folds in
        /// indentLength, index 15, so dispose sees every value. Calling it after fifteen fields
        /// fails the next == 16 check, and a second call fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 16);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChart.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the same numbering that FieldConstr uses. Changing the field set means keeping
    /// these indexes, the Constr cases, the count of 16 in done and the argument order of create
    /// all in step.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChart obj;

      /// <summary>
      /// Structured fields are returned directly, because their types are themselves
      /// SchemaTraversers. The plain title, width and height are wrapped in small traverser objects
      /// that expose them as simple values. Any index outside 0 to 15 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChart.FieldTraverser.TitleTraverser(this);
            break;
          case 1 :
            result = obj.getExtendedTitle();
            break;
          case 2 :
            result = new RSChart.FieldTraverser.WidthTraverser(this);
            break;
          case 3 :
            result = obj.getWidthLength();
            break;
          case 4 :
            result = new RSChart.FieldTraverser.HeightTraverser(this);
            break;
          case 5 :
            result = obj.getHeightLength();
            break;
          case 6 :
            result = obj.getType();
            break;
          case 7 :
            result = obj.getBaseRef();
            break;
          case 8 :
            result = obj.getSeries();
            break;
          case 9 :
            result = obj.getXLabels();
            break;
          case 10 :
            result = obj.getBackground();
            break;
          case 11 :
            result = obj.getLegend();
            break;
          case 12 :
            result = obj.getAxes();
            break;
          case 13 :
            result = obj.getValueRange();
            break;
          case 14 :
            result = obj.getHAlign();
            break;
          case 15 :
            result = obj.getIndentLength();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, which matches the Constr side, where no field can be
      /// skipped as a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChart obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the title from the owning FieldTraverser's record each time schemaSimpleTrav is
      /// called and returns it as a string SimpleVal; schemaIsSimple steers the runtime to that
      /// method.
      /// </summary>
      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTitle());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern for the width, returned as an int SimpleVal created on each call.
      /// </summary>
      public class WidthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getWidth());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WidthTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Height counterpart of WidthTraverser, reading the record's height as an int SimpleVal.
      /// </summary>
      public class HeightTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChart.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getHeight());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HeightTraverser(RSChart.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
