/*
 * Immutable command that wraps exactly one required ChartDesc. create and setChart both reject
 * null, and setChart returns a new command rather than editing the receiver. Equality delegates to
 * ChartDesc.eq, and the hash is derived from the chart and cached after first use.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class EditChartCmd : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = -153995066;

/// <summary>
/// Zero marks "not yet computed"; the stored hash is never zero.
/// </summary>
private int hash;

private readonly elmevio.reportschema.document.ChartDesc chart;

private EditChartCmd(elmevio.reportschema.document.ChartDesc chart)
{
hash = 0;
this.chart = chart;
}
public static EditChartCmd create(elmevio.reportschema.document.ChartDesc chart)
{
SchemaException.ensure(chart != null);
var inst_ = new EditChartCmd(chart);
return inst_;
}
public virtual elmevio.reportschema.document.ChartDesc getChart()
{
var _return_ = chart;
return _return_;
}
public virtual EditChartCmd setChart(elmevio.reportschema.document.ChartDesc chart)
{
SchemaException.ensure(chart != null);
var _return_ = new EditChartCmd(chart);
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is EditChartCmd) && eq((EditChartCmd) obj);
return _return_;
}
public virtual bool eq(EditChartCmd obj)
{
bool _return_;
if (obj == null)
{
_return_ = false;
}
else if ((object) this == (object) obj)
{
_return_ = true;
}
else
{
// There is only one field, so equality reduces to comparing the charts.
_return_ = eqChart(this, obj);
}
return _return_;
}
private static bool eqChart(EditChartCmd o1_, EditChartCmd o2_)
{
var k1_1 = o1_.getChart();
var k1_2 = o2_.getChart();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
public override string ToString()
{
var buf = new StringBuffer();
buf.append("{");
buf.append("chart=");
buf.append(getChart());
buf.append("}");
String _return_ = buf.ToString();
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
int h = TYPE_HASH;
// Example: the result is TYPE_HASH XOR (chart hash - 1610668914), and it falls back to TYPE_HASH
// if that is 0.
h = h ^ (chart.GetHashCode() + (-1610668914));
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
public virtual object MemberwiseClone()
{
// Shallow copy that shares the chart reference and the cached hash.
return base.MemberwiseClone();
}
}

}
