/*
 * Holds exactly one of four chart data regions (bar, stacked bar, line or pie), tagged by an int
 * variant from 0 to 3 stored beside the region object. Callers build one through a create method
 * that takes a ready region, or through an mk method that first builds the region from a box and
 * its split data. They then test the case with an is method and read it with the matching as
 * method, which fails on any other case. Equality, hashing and text all work on the pair of
 * variant and value, and the hash is computed once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCDataRgn : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Fallback hash, stored in place of a computed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1205216926;

    /// <summary>
    /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// Case tag: 0 bar, 1 stacked bar, 2 line, 3 pie. The private constructor is reached only
    /// through the four create methods, so no other tag occurs.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null value through SchemaException.ensure, so every instance carries a region.
    /// </summary>
    private VCDataRgn(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.chart.types.VCDataRgn createBar(elmevio.sybelia.chart.types.BarChartRgn value) {
      return new VCDataRgn(0, value);
    }

    public static elmevio.sybelia.chart.types.VCDataRgn createStackedbar(elmevio.sybelia.chart.types.StackedBarChartRgn value) {
      return new VCDataRgn(1, value);
    }

    public static elmevio.sybelia.chart.types.VCDataRgn createLine(elmevio.sybelia.chart.types.LineChartRgn value) {
      return new VCDataRgn(2, value);
    }

    public static elmevio.sybelia.chart.types.VCDataRgn createPie(elmevio.sybelia.chart.types.PieChartRgn value) {
      return new VCDataRgn(3, value);
    }

    /// <summary>
    /// Builds the bar region from the box and split bars via BarChartRgn.create, then wraps it as
    /// case 0; the other mk methods follow the same two steps for their own cases.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCDataRgn mkBar(long x, long y, long w, long h, SplitBars splitBars) {
      return createBar(elmevio.sybelia.chart.types.BarChartRgn.create(x, y, w, h, splitBars));
    }

    public static elmevio.sybelia.chart.types.VCDataRgn mkStackedbar(long x, long y, long w, long h, SplitBars splitBars) {
      return createStackedbar(elmevio.sybelia.chart.types.StackedBarChartRgn.create(x, y, w, h, splitBars));
    }

    public static elmevio.sybelia.chart.types.VCDataRgn mkLine(long x, long y, long w, long h, SplitLinesWithDepth splitLines) {
      return createLine(elmevio.sybelia.chart.types.LineChartRgn.create(x, y, w, h, splitLines));
    }

    public static elmevio.sybelia.chart.types.VCDataRgn mkPie(long x, long y, long w, long h, Pies pies) {
      return createPie(elmevio.sybelia.chart.types.PieChartRgn.create(x, y, w, h, pies));
    }

    public virtual bool isBar() {
      return variant == 0;
    }

    /// <summary>
    /// Checks the tag before casting, so asking a line instance for its bar fails in ensure rather
    /// than with a cast error.
    /// </summary>
    public virtual elmevio.sybelia.chart.types.BarChartRgn asBar() {
      schema.runtime.err.SchemaException.ensure(isBar());
      return (elmevio.sybelia.chart.types.BarChartRgn) value;
    }

    public virtual bool isStackedbar() {
      return variant == 1;
    }

    public virtual elmevio.sybelia.chart.types.StackedBarChartRgn asStackedbar() {
      schema.runtime.err.SchemaException.ensure(isStackedbar());
      return (elmevio.sybelia.chart.types.StackedBarChartRgn) value;
    }

    public virtual bool isLine() {
      return variant == 2;
    }

    public virtual elmevio.sybelia.chart.types.LineChartRgn asLine() {
      schema.runtime.err.SchemaException.ensure(isLine());
      return (elmevio.sybelia.chart.types.LineChartRgn) value;
    }

    public virtual bool isPie() {
      return variant == 3;
    }

    public virtual elmevio.sybelia.chart.types.PieChartRgn asPie() {
      schema.runtime.err.SchemaException.ensure(isPie());
      return (elmevio.sybelia.chart.types.PieChartRgn) value;
    }

    /// <summary>
    /// Throws through Err.errM when the tag lies outside 0 to 3; instances made by the factories
    /// here always pass.
    /// </summary>
    public virtual void match() {
      if (!isBar() && !isStackedbar() && !isLine() && !isPie()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but it also runs the as accessor for the present case, which repeats the tag
    /// check and the cast; the results are discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isBar()) {
        asBar();
      } else if (isStackedbar()) {
        asStackedbar();
      } else if (isLine()) {
        asLine();
      } else if (isPie()) {
        asPie();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the region's own text in the case name, so a pie instance gives "pie(" followed by the
    /// region's text and ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isBar()) {
        name = new java.lang.StringBuffer().append("bar(").append((object) asBar()).append(")").ToString();
      } else if (isStackedbar()) {
        name = new java.lang.StringBuffer().append("stackedbar(").append((object) asStackedbar()).append(")").ToString();
      } else if (isLine()) {
        name = new java.lang.StringBuffer().append("line(").append((object) asLine()).append(")").ToString();
      } else if (isPie()) {
        name = new java.lang.StringBuffer().append("pie(").append((object) asPie()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Reference-equal instances are equal at once; otherwise both the tag and the region must
    /// match, and the region is compared through its Equals.
    /// </summary>
    public virtual bool eq(VCDataRgn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is VCDataRgn && eq((VCDataRgn) obj);
    }

    /// <summary>
    /// Seeds with variant * (variant - 79) + 1601, which gives 1601, 1523, 1447 and 1373 for tags 0
    /// to 3, then XORs in the region's hash, using StringImpl.hashCode when the value is a string.
    /// A result of zero is replaced by TYPE_HASH so that the zero check above keeps meaning not
    /// computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
