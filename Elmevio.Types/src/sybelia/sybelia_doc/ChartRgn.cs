/*
 * Describes an immutable chart region: a long rectangle (x, y, w, h), a VChartRgn chart, an int
 * contentPos, TextLines, delimiting signs before and after the element, and a hidden flag. The
 * public create factory and each setter check the reference-typed arguments for null and then call
 * the private constructor, so a ChartRgn built through them never holds a null chart, lines or
 * sign. Setters copy every other field into a new instance and leave the receiver unchanged.
 * Equality runs field by field through the eqX helpers, using each field type's own eq for the
 * reference fields.
 */
using System;
using schema.runtime.err;
namespace elmevio.sybelia.sybelia_doc
{
public class ChartRgn : schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = 1501124667;

private int hash;

private readonly long x;

private readonly long y;

private readonly long w;

private readonly long h;

/// <summary>
/// Must not be null; create and setChart enforce this.
/// </summary>
private readonly elmevio.sybelia.chart.intf.types.doc.VChartRgn chart;

private readonly int contentPos;

/// <summary>
/// Non-null, as checked in create and setLines.
/// </summary>
private readonly TextLines lines;

/// <summary>
/// Both delimiting signs are non-null, checked in create and in their own setters.
/// </summary>
private readonly DelimitingSign beforeElemSign;

private readonly DelimitingSign afterElemSign;

private readonly bool isHidden;

/// <summary>
/// No checks here; its callers are create and the setters, which validate first.
/// </summary>
private ChartRgn(long x, long y, long w, long h, 
            elmevio.sybelia.chart.intf.types.doc.VChartRgn chart,
            int contentPos, TextLines lines, DelimitingSign beforeElemSign,
            DelimitingSign afterElemSign, bool isHidden)
{
this.hash = 0;
this.x = x;
this.y = y;
this.w = w;
this.h = h;
this.chart = chart;
this.contentPos = contentPos;
this.lines = lines;
this.beforeElemSign = beforeElemSign;
this.afterElemSign = afterElemSign;
this.isHidden = isHidden;
}

public static ChartRgn create(long x, long y, long w, long h,
            elmevio.sybelia.chart.intf.types.doc.VChartRgn chart, int contentPos, TextLines lines,
            DelimitingSign beforeElemSign, DelimitingSign afterElemSign,
            bool isHidden)
{
// The ensure(true) lines stand for the long, int and bool arguments, which cannot be null, so they
// always pass. Only chart, lines and the two signs get a real check.
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(chart != null);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(lines != null);
schema.runtime.err.SchemaException.ensure(beforeElemSign != null);
schema.runtime.err.SchemaException.ensure(afterElemSign != null);
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines, beforeElemSign,
                afterElemSign,
                isHidden);
}

public virtual long getX()
{
return x;
}

public virtual long getY()
{
return y;
}

public virtual long getW()
{
return w;
}

public virtual long getH()
{
return h;
}

public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn getChart()
{
return chart;
}

public virtual int getContentPos()
{
return contentPos;
}

public virtual TextLines getLines()
{
return lines;
}

public virtual DelimitingSign getBeforeElemSign()
{
return beforeElemSign;
}

public virtual DelimitingSign getAfterElemSign()
{
return afterElemSign;
}

public virtual bool getIsHidden()
{
return isHidden;
}

public virtual ChartRgn setX(long x)
{
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setY(long y)
{
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setW(long w)
{
schema.runtime.err.SchemaException.ensure(true);
// Example: calling setW(200) on a region with w=100 gives a new region with w=200 and every other
// field equal, while the original keeps w=100.
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setH(long h)
{
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setChart(elmevio.sybelia.chart.intf.types.doc.VChartRgn chart)
{
// A null chart fails here, which keeps the non-null rule of create.
schema.runtime.err.SchemaException.ensure(chart != null);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setContentPos(int contentPos)
{
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setLines(TextLines lines)
{
schema.runtime.err.SchemaException.ensure(lines != null);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setBeforeElemSign(DelimitingSign beforeElemSign)
{
schema.runtime.err.SchemaException.ensure(beforeElemSign != null);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setAfterElemSign(DelimitingSign afterElemSign)
{
schema.runtime.err.SchemaException.ensure(afterElemSign != null);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public virtual ChartRgn setIsHidden(bool isHidden)
{
schema.runtime.err.SchemaException.ensure(true);
return new ChartRgn(x, y, w, h, chart, contentPos, lines,
                    beforeElemSign, afterElemSign, isHidden);
}

public override   bool Equals(System.Object obj)
{
// The type test turns null and other types into false before eq is reached.
return ((obj is ChartRgn  ) ? eq((ChartRgn)obj) ? true : false : false) ? true : false;
}

public virtual bool eq(ChartRgn obj)
{
// The same reference returns true at once. Otherwise the checks run in field order and stop at the
// first mismatch, so the four long compares run before chart.eq is called.
return ((object)obj != null) && (((object)this == (object)obj) || (eqX(this, obj) && eqY(this, obj) &&
        eqW(this, obj) && eqH(this, obj) && eqChart(this, obj) &&
        eqContentPos(this, obj) && eqLines(this, obj) &&
        eqBeforeElemSign(this, obj) && eqAfterElemSign(this, obj) && eqIsHidden(this, obj)));
}

private static  bool eqX(ChartRgn o1, ChartRgn o2)
{
return (o1.getX() == o2.getX()) ? true : false;
}

private static  bool eqY(ChartRgn o1, ChartRgn o2)
{
return (o1.getY() == o2.getY()) ? true : false;
}

private static  bool eqW(ChartRgn o1, ChartRgn o2)
{
return (o1.getW() == o2.getW()) ? true : false;
}

private static  bool eqH(ChartRgn o1, ChartRgn o2)
{
return (o1.getH() == o2.getH()) ? true : false;
}

private static  bool eqChart(ChartRgn o1, ChartRgn o2)
{
// Null-aware: two nulls count as equal and one null as unequal; otherwise VChartRgn.eq decides.
return ((o1.getChart() == null) ? o2.getChart() == null
                : (object)o2.getChart() != null &&
                o1.getChart().eq(o2.getChart())) ? true : false;
}

private static  bool eqContentPos(ChartRgn o1, ChartRgn o2)
{
return (o1.getContentPos() == o2.getContentPos()) ? true : false;
}

private static  bool eqLines(ChartRgn o1, ChartRgn o2)
{
// Same null-aware pattern as eqChart, deferring to TextLines.eq.
return ((o1.getLines() == null) ? o2.getLines() == null
                : (object)o2.getLines() != null &&
                o1.getLines().eq(o2.getLines())) ? true : false;
}

private static  bool eqBeforeElemSign(ChartRgn o1, ChartRgn o2)
{
// Same null-aware pattern, deferring to DelimitingSign.eq; eqAfterElemSign below does the same for
// the other sign.
return ((o1.getBeforeElemSign() == null) ? o2.getBeforeElemSign() == null
                : (object)o2.getBeforeElemSign() != null &&
                o1.getBeforeElemSign().eq(o2.getBeforeElemSign())) ? true : false;
}

private static  bool eqAfterElemSign(ChartRgn o1, ChartRgn o2)
{
return ((o1.getAfterElemSign() == null) ? o2.getAfterElemSign() == null
                : (object)o2.getAfterElemSign() != null &&
                o1.getAfterElemSign().eq(o2.getAfterElemSign())) ? true : false;
}

private static  bool eqIsHidden(ChartRgn o1, ChartRgn o2)
{
return (o1.getIsHidden() == o2.getIsHidden()) ? true : false;
}

public override   string ToString()
{
// Prints every field in declaration order as {x=..., y=..., ..., isHidden=...}, with the reference
// fields appended as objects.
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("{");
sb.append("x=");
sb.append(this.getX());
sb.append(", ");
sb.append("y=");
sb.append(this.getY());
sb.append(", ");
sb.append("w=");
sb.append(this.getW());
sb.append(", ");
sb.append("h=");
sb.append(this.getH());
sb.append(", ");
sb.append("chart=");
sb.append((object)this.getChart());
sb.append(", ");
sb.append("contentPos=");
sb.append(this.getContentPos());
sb.append(", ");
sb.append("lines=");
sb.append((object)this.getLines());
sb.append(", ");
sb.append("beforeElemSign=");
sb.append((object)this.getBeforeElemSign());
sb.append(", ");
sb.append("afterElemSign=");
sb.append((object)this.getAfterElemSign());
sb.append(", ");
sb.append("isHidden=");
sb.append(this.getIsHidden());
sb.append("}");
return sb.ToString();
}

public virtual System.Object MemberwiseClone()
{
// The copy comes from base.MemberwiseClone and shares every field reference with this instance.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
System.Object c = base.MemberwiseClone();

return c;
}
}
}
