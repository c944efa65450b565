/*
 * Models the inner chart area as an immutable value. It holds a position and size, optional x and
 * y axis region sets, a required data region, background, border line style and grid, the longs
 * x_depth and y_depth, and an optional VCLabel stored as isMoreData. create checks the four
 * required references for null and stores the rest as given. Every set method returns a new
 * instance that differs in one field and leaves this one untouched. eq runs thirteen field
 * comparisons in declaration order and ToString prints in that order, so a new field must be added
 * to the constructor, create, every setter, eq and ToString together.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCChartRgn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 940467688;

    private int hash;

    /// <summary>
    /// Position and size have no range checks, so any long is accepted.
    /// </summary>
    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    /// <summary>
    /// May be null, because create and setXAxisRgns accept null.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCAxisRgns xAxisRgns;

    /// <summary>
    /// May be null, like xAxisRgns.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCAxisRgns yAxisRgns;

    /// <summary>
    /// Required, and rejected as null by create and setDataRgn.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCDataRgn dataRgn;

    /// <summary>
    /// Required, and checked the same way as dataRgn.
    /// </summary>
    private readonly elmevio.reportschema.document.RSChartBackground background;

    /// <summary>
    /// Required, and checked in create and setLineStyle.
    /// </summary>
    private readonly RSBorderLine lineStyle;

    /// <summary>
    /// Required, and checked in create and setGrid.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCGridWithDepth grid;

    /// <summary>
    /// Plain longs with no range check; they take part in eq and ToString just like the
    /// coordinates.
    /// </summary>
    private readonly long x_depth;

    private readonly long y_depth;

    /// <summary>
    /// Optional VCLabel, because create and setIsMoreData both accept null.
    /// </summary>
    private readonly elmevio.sybelia.chart.types.VCLabel isMoreData;

    /// <summary>
    /// Private and unchecked; every path into it in this class, namely create and the set methods,
    /// applies the required-field checks first.
    /// </summary>
    private VCChartRgn(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCAxisRgns xAxisRgns, elmevio.sybelia.chart.types.VCAxisRgns yAxisRgns, elmevio.sybelia.chart.types.VCDataRgn dataRgn, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCGridWithDepth grid, long x_depth, long y_depth, elmevio.sybelia.chart.types.VCLabel isMoreData) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.xAxisRgns = xAxisRgns;
      this.yAxisRgns = yAxisRgns;
      this.dataRgn = dataRgn;
      this.background = background;
      this.lineStyle = lineStyle;
      this.grid = grid;
      this.x_depth = x_depth;
      this.y_depth = y_depth;
      this.isMoreData = isMoreData;
    }

    /// <summary>
    /// Argument order matches the constructor. The three OrNull arguments may be null, while
    /// dataRgn, background, lineStyle and grid are required to be non-null through
    /// SchemaException.ensure. Coordinates and depths are stored as given.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCChartRgn create(long x, long y, long w, long h, elmevio.sybelia.chart.types.VCAxisRgns xAxisRgnsOrNull, elmevio.sybelia.chart.types.VCAxisRgns yAxisRgnsOrNull, elmevio.sybelia.chart.types.VCDataRgn dataRgn, elmevio.reportschema.document.RSChartBackground background, RSBorderLine lineStyle, elmevio.sybelia.chart.types.VCGridWithDepth grid, long x_depth, long y_depth, elmevio.sybelia.chart.types.VCLabel isMoreDataOrNull) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(dataRgn != null);
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(grid != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgnsOrNull, yAxisRgnsOrNull, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreDataOrNull);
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
    /// Returns null when no x axis regions are set, so callers must check the result.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCAxisRgns tryGetXAxisRgns() {
      return xAxisRgns;
    }

    public virtual elmevio.sybelia.chart.types.VCAxisRgns tryGetYAxisRgns() {
      return yAxisRgns;
    }

    public virtual elmevio.sybelia.chart.types.VCDataRgn getDataRgn() {
      return dataRgn;
    }

    public virtual elmevio.reportschema.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.sybelia.chart.types.VCGridWithDepth getGrid() {
      return grid;
    }

    public virtual long getX_depth() {
      return x_depth;
    }

    public virtual long getY_depth() {
      return y_depth;
    }

    /// <summary>
    /// Returns null when no label was supplied.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCLabel tryGetIsMoreData() {
      return isMoreData;
    }

    /// <summary>
    /// The parameter x shadows the field, so only x takes the new value and the other twelve values
    /// come from this instance. For example, setX(20) on {x=0, y=5, ...} gives {x=20, y=5, ...}.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    public virtual elmevio.sybelia.chart.types.VCChartRgn setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    public virtual elmevio.sybelia.chart.types.VCChartRgn setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    public virtual elmevio.sybelia.chart.types.VCChartRgn setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// Null clears the x axis regions, and no check is applied.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setXAxisRgns(elmevio.sybelia.chart.types.VCAxisRgns xAxisRgnsOrNull) {
      return new VCChartRgn(x, y, w, h, xAxisRgnsOrNull, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// Null clears the y axis regions; all other fields are carried over.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setYAxisRgns(elmevio.sybelia.chart.types.VCAxisRgns yAxisRgnsOrNull) {
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgnsOrNull, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// Repeats the non-null check from create, so derived copies keep a data region.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setDataRgn(elmevio.sybelia.chart.types.VCDataRgn dataRgn) {
      schema.runtime.err.SchemaException.ensure(dataRgn != null);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// The same non-null rule as in create applies to background.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setBackground(elmevio.reportschema.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// The same non-null rule applies to lineStyle.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setLineStyle(RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// The same non-null rule applies to grid.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setGrid(elmevio.sybelia.chart.types.VCGridWithDepth grid) {
      schema.runtime.err.SchemaException.ensure(grid != null);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// Any long is accepted, and only x_depth changes.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setX_depth(long x_depth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    public virtual elmevio.sybelia.chart.types.VCChartRgn setY_depth(long y_depth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreData);
    }

    /// <summary>
    /// Null clears the label, and the other fields are carried over.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.VCChartRgn setIsMoreData(elmevio.sybelia.chart.types.VCLabel isMoreDataOrNull) {
      return new VCChartRgn(x, y, w, h, xAxisRgns, yAxisRgns, dataRgn, background, lineStyle, grid, x_depth, y_depth, isMoreDataOrNull);
    }

    public override bool Equals(object obj) {
      return obj is VCChartRgn && eq((VCChartRgn) obj);
    }

    /// <summary>
    /// A null argument yields false and the same reference yields true without comparing fields.
    /// Otherwise the &amp;&amp; chain checks, in turn, the coordinates, both axis sets, the data
    /// region, background, line style, grid, both depths and the label, and stops at the first
    /// mismatch.
    /// </summary>
    public virtual bool eq(VCChartRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqXAxisRgns(this, obj) && eqYAxisRgns(this, obj) && eqDataRgn(this, obj) && eqBackground(this, obj) && eqLineStyle(this, obj) && eqGrid(this, obj) && eqX_depth(this, obj) && eqY_depth(this, obj) && eqIsMoreData(this, obj);
    }

    private static bool eqX(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Two nulls are equal and one null is not; two present values defer to VCAxisRgns.eq.
    /// </summary>
    private static bool eqXAxisRgns(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.sybelia.chart.types.VCAxisRgns xAxisRgns1 = o1.tryGetXAxisRgns();
      elmevio.sybelia.chart.types.VCAxisRgns xAxisRgns2 = o2.tryGetXAxisRgns();
      if (xAxisRgns1 == null) {
        return xAxisRgns2 == null;
      }
      return xAxisRgns2 != null && xAxisRgns1.eq(xAxisRgns2);
    }

    private static bool eqYAxisRgns(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.sybelia.chart.types.VCAxisRgns yAxisRgns1 = o1.tryGetYAxisRgns();
      elmevio.sybelia.chart.types.VCAxisRgns yAxisRgns2 = o2.tryGetYAxisRgns();
      if (yAxisRgns1 == null) {
        return yAxisRgns2 == null;
      }
      return yAxisRgns2 != null && yAxisRgns1.eq(yAxisRgns2);
    }

    /// <summary>
    /// Uses the same null handling as the optional fields, although create and setDataRgn keep
    /// dataRgn non-null.
    /// </summary>
    private static bool eqDataRgn(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.sybelia.chart.types.VCDataRgn dataRgn1 = o1.getDataRgn();
      elmevio.sybelia.chart.types.VCDataRgn dataRgn2 = o2.getDataRgn();
      if (dataRgn1 == null) {
        return dataRgn2 == null;
      }
      return dataRgn2 != null && dataRgn1.eq(dataRgn2);
    }

    private static bool eqBackground(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.reportschema.document.RSChartBackground background1 = o1.getBackground();
      elmevio.reportschema.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqLineStyle(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      RSBorderLine lineStyle1 = o1.getLineStyle();
      RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    /// <summary>
    /// For instances from create or setGrid both grids are non-null, so the result rests on
    /// VCGridWithDepth.eq.
    /// </summary>
    private static bool eqGrid(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.sybelia.chart.types.VCGridWithDepth grid1 = o1.getGrid();
      elmevio.sybelia.chart.types.VCGridWithDepth grid2 = o2.getGrid();
      if (grid1 == null) {
        return grid2 == null;
      }
      return grid2 != null && grid1.eq(grid2);
    }

    /// <summary>
    /// Compared by value, like the coordinates.
    /// </summary>
    private static bool eqX_depth(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getX_depth() == o2.getX_depth();
    }

    private static bool eqY_depth(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      return o1.getY_depth() == o2.getY_depth();
    }

    /// <summary>
    /// Null handling matches the axis comparisons, and two labels defer to VCLabel.eq.
    /// </summary>
    private static bool eqIsMoreData(elmevio.sybelia.chart.types.VCChartRgn o1, elmevio.sybelia.chart.types.VCChartRgn o2) {
      elmevio.sybelia.chart.types.VCLabel isMoreData1 = o1.tryGetIsMoreData();
      elmevio.sybelia.chart.types.VCLabel isMoreData2 = o2.tryGetIsMoreData();
      if (isMoreData1 == null) {
        return isMoreData2 == null;
      }
      return isMoreData2 != null && isMoreData1.eq(isMoreData2);
    }

    /// <summary>
    /// Output follows declaration order, for example {x=0, y=0, w=200, h=100, xAxisRgns=..., ...,
    /// x_depth=5, y_depth=5, isMoreData=...}, with each nested value printed through its own
    /// ToString.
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
      // An absent optional field prints whatever StringBuffer.append produces for a null object.
      buffer.append("xAxisRgns=");
      buffer.append((object) tryGetXAxisRgns());
      buffer.append(", ");
      buffer.append("yAxisRgns=");
      buffer.append((object) tryGetYAxisRgns());
      buffer.append(", ");
      buffer.append("dataRgn=");
      buffer.append((object) getDataRgn());
      buffer.append(", ");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("grid=");
      buffer.append((object) getGrid());
      buffer.append(", ");
      buffer.append("x_depth=");
      buffer.append(getX_depth());
      buffer.append(", ");
      buffer.append("y_depth=");
      buffer.append(getY_depth());
      buffer.append(", ");
      buffer.append("isMoreData=");
      buffer.append((object) tryGetIsMoreData());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
