/*
 * Immutable description of a legend's small picture: a Rect, a fill color string and a border line
 * style from the report schema. create and every setter require non-null values, and the setters
 * return new instances, so the fields never change after construction. Because the fields are
 * fixed, GetHashCode can compute its value once and cache it in the hash field. eq compares the
 * three fields in order through Rect.eq, string.Equals and RSBorderLine.eq.
 */
#pragma warning disable 108

using System;
using System.Text;

 
namespace elmevio{
namespace sybelia{
namespace chart{
namespace types{
public class VCLegendPict : schema.runtime.datatypes.ImmObject 
{
private const int TYPE_HASH = -31433628;
/// <summary>
/// Cached hash code, where 0 means not yet computed; that is why GetHashCode never stores 0.
/// </summary>
private int hash;
private readonly Rect rect;
private readonly string fillColor;
private readonly global::elmevio.reportschema.@base.RSBorderLine lineStyle;
private VCLegendPict(Rect rect, string fillColor, global::elmevio.reportschema.@base.RSBorderLine lineStyle)
{
hash = 0;
this.rect = rect;
this.fillColor = fillColor;
this.lineStyle = lineStyle;
}
public static VCLegendPict create(Rect rect, string fillColor, global::elmevio.reportschema.@base.RSBorderLine lineStyle)
{
    schema.runtime.err.SchemaException.ensure(rect != null);
    schema.runtime.err.SchemaException.ensure(fillColor != null);
    schema.runtime.err.SchemaException.ensure(lineStyle != null);
    VCLegendPict rt_obj = new VCLegendPict(rect, fillColor, lineStyle);
    return rt_obj;
}
/*public*/ public virtual Rect getRect()
{
Rect result = this.rect;
return result;
}
/*public*/ public virtual string getFillColor()
{
string result = this.fillColor;
return result;
}
/*public*/ public virtual global::elmevio.reportschema.@base.RSBorderLine getLineStyle()
{
global::elmevio.reportschema.@base.RSBorderLine result = this.lineStyle;
return result;
}
public virtual VCLegendPict setRect(Rect rect)
{
    schema.runtime.err.SchemaException.ensure(rect != null);
    VCLegendPict rt_obj = new VCLegendPict(rect, this.fillColor, this.lineStyle);
    return rt_obj;
}
public virtual VCLegendPict setFillColor(string fillColor)
{
    schema.runtime.err.SchemaException.ensure(fillColor != null);
    VCLegendPict rt_obj = new VCLegendPict(this.rect, fillColor, this.lineStyle);
    return rt_obj;
}
public virtual VCLegendPict setLineStyle(global::elmevio.reportschema.@base.RSBorderLine lineStyle)
{
    schema.runtime.err.SchemaException.ensure(lineStyle != null);
    VCLegendPict rt_obj = new VCLegendPict(this.rect, this.fillColor, lineStyle);
    return rt_obj;
}
public override bool Equals(System.Object obj)
{
return (obj is VCLegendPict && eq((VCLegendPict) obj));
}
/*public*/ public virtual bool eq(VCLegendPict obj)
{
if (obj == null)
return false;
else if (this == obj)
return true;
else return eqRect(this, obj) &&
eqFillColor(this, obj) &&
eqLineStyle(this, obj);
}
private static bool eqRect(VCLegendPict o1, VCLegendPict o2)
{
Rect rect1 = o1.getRect();
Rect rect2 = o2.getRect();
if (rect1 == null)
{
return (rect2 == null);
}
else return ((rect2 != null) && rect1.eq(rect2));
}
/// <summary>
/// Colors compare ordinally and case-sensitively, so two strings that differ only in letter case
/// make two pictures unequal.
/// </summary>
private static bool eqFillColor(VCLegendPict o1, VCLegendPict o2)
{
string fillColor1 = o1.getFillColor();
string fillColor2 = o2.getFillColor();
if (fillColor1 == null)
{
return (fillColor2 == null);
}
else return ((fillColor2 != null) && fillColor1.Equals(fillColor2));
}
private static bool eqLineStyle(VCLegendPict o1, VCLegendPict o2)
{
global::elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
global::elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
if (lineStyle1 == null)
{
return (lineStyle2 == null);
}
else return ((lineStyle2 != null) && lineStyle1.eq(lineStyle2));
}
/// <summary>
/// Prints as {rect=..., fillColor=..., lineStyle=...}, with each part taken from that value's own
/// ToString.
/// </summary>
public override string ToString()
{
StringBuilder sb = new StringBuilder();
sb.Append("{");
sb.Append("rect=");
sb.Append(this.getRect());
sb.Append(", ");
sb.Append("fillColor=");
sb.Append(this.getFillColor());
sb.Append(", ");
sb.Append("lineStyle=");
sb.Append(this.getLineStyle());
sb.Append("}");
string result = sb.ToString();
return result;
}
/// <summary>
/// The first call starts from TYPE_HASH and XORs in each field's hash plus a per-field constant,
/// then stores the result; later calls return the stored value. If the mix comes out 0, TYPE_HASH
/// is stored instead, since 0 would read as not computed and force a recompute on every call. The
/// fields are non-null through create and the setters, so these calls do not meet null.
/// </summary>
public override int GetHashCode()
{
if (hash == 0)
{
int result = TYPE_HASH;
result ^= rect.GetHashCode() + -605702348;
result ^= com.ms.vjsharp.lang.StringImpl.hashCode(fillColor) + -378161072;
result ^= lineStyle.GetHashCode() + -1043412275;
hash = (result != 0 ? result : TYPE_HASH);
}
return hash;
}
/// <summary>
/// Shallow copy that shares rect, fillColor and lineStyle and also carries over any cached hash
/// value.
/// </summary>
public virtual System.Object MemberwiseClone()
{
object result = base.MemberwiseClone();
return result;
}
}
}   // types
}   // chart
}    // sybelia
}    // elmevio
