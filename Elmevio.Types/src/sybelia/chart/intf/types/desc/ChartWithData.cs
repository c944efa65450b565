/*
 * Bundles an RSChart, its ChartDataOpt data, and a width and height as long values into one
 * immutable value. create and the chart and data setters check those references for null with
 * SchemaException.ensure, while width and height accept any long, including zero or negative
 * values. Every setter returns a new instance carrying the other three fields over. Equality
 * compares chart, data, width and height in that order through each part's eq or ==, and ToString
 * prints all four fields in the same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.chart.intf.types.desc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartWithData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1164644498;

    private int hash;

    private readonly elmevio.reportschema.document.RSChart chart;

    private readonly ChartDataOpt data;

    /// <summary>
    /// Width and height are stored as given; nothing here checks that they are positive or relates
    /// them to the chart.
    /// </summary>
    private readonly long width;

    private readonly long height;

    private ChartWithData(elmevio.reportschema.document.RSChart chart, ChartDataOpt data, long width, long height) {
      hash = 0;
      // References are kept, not copied, so the chart and data objects are shared with the caller
      // and with instances made by the setters.
      this.chart = chart;
      this.data = data;
      this.width = width;
      this.height = height;
    }

    public static elmevio.sybelia.chart.intf.types.desc.ChartWithData create(elmevio.reportschema.document.RSChart chart, ChartDataOpt data, long width, long height) {
      schema.runtime.err.SchemaException.ensure(chart != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartWithData(chart, data, width, height);
    }

    public virtual elmevio.reportschema.document.RSChart getChart() {
      return chart;
    }

    public virtual ChartDataOpt getData() {
      return data;
    }

    public virtual long getWidth() {
      return width;
    }

    public virtual long getHeight() {
      return height;
    }

    public virtual elmevio.sybelia.chart.intf.types.desc.ChartWithData setChart(elmevio.reportschema.document.RSChart chart) {
      schema.runtime.err.SchemaException.ensure(chart != null);
      return new ChartWithData(chart, data, width, height);
    }

    /// <summary>
    /// Replaces only the data; chart, width and height carry over, so the same chart can be paired
    /// with new data without rebuilding the rest.
    /// </summary>
    public virtual elmevio.sybelia.chart.intf.types.desc.ChartWithData setData(ChartDataOpt data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new ChartWithData(chart, data, width, height);
    }

    public virtual elmevio.sybelia.chart.intf.types.desc.ChartWithData setWidth(long width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartWithData(chart, data, width, height);
    }

    public virtual elmevio.sybelia.chart.intf.types.desc.ChartWithData setHeight(long height) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartWithData(chart, data, width, height);
    }

    public override bool Equals(object obj) {
      return obj is ChartWithData && eq((ChartWithData) obj);
    }

    public virtual bool eq(ChartWithData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The chart comparison runs first and can short-circuit the rest, so data, width and height
      // are compared only after the charts match.
      return eqChart(this, obj) && eqData(this, obj) && eqWidth(this, obj) && eqHeight(this, obj);
    }

    private static bool eqChart(elmevio.sybelia.chart.intf.types.desc.ChartWithData o1, elmevio.sybelia.chart.intf.types.desc.ChartWithData o2) {
      elmevio.reportschema.document.RSChart chart1 = o1.getChart();
      elmevio.reportschema.document.RSChart chart2 = o2.getChart();
      // Two null charts count as equal here, though create and setChart check chart for null
      // before construction.
      if (chart1 == null) {
        return chart2 == null;
      }
      return chart2 != null && chart1.eq(chart2);
    }

    private static bool eqData(elmevio.sybelia.chart.intf.types.desc.ChartWithData o1, elmevio.sybelia.chart.intf.types.desc.ChartWithData o2) {
      ChartDataOpt data1 = o1.getData();
      ChartDataOpt data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqWidth(elmevio.sybelia.chart.intf.types.desc.ChartWithData o1, elmevio.sybelia.chart.intf.types.desc.ChartWithData o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeight(elmevio.sybelia.chart.intf.types.desc.ChartWithData o1, elmevio.sybelia.chart.intf.types.desc.ChartWithData o2) {
      return o1.getHeight() == o2.getHeight();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("chart=");
      buffer.append((object) getChart());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append(", ");
      buffer.append("width=");
      // Width and height go through StringBuffer's long append, so they print as plain decimal
      // numbers.
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append(getHeight());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
