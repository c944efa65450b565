#pragma warning disable 108

using System;
using System.Text;

 
namespace elmevio{
namespace sybelia{
namespace chart{
namespace types{
public class VCLegendElemRgn : schema.runtime.datatypes.ImmObject 
{
private const int TYPE_HASH = -1221339056;
private int hash;
private readonly long x;
private readonly long y;
private readonly long w;
private readonly long h;
private readonly VCLegendPict pict;
private readonly VCLabel label;
/// <summary>
/// Private, so callers go through create or a setter, which hold the null checks on pict and label.
/// This constructor stores the references as given.
/// </summary>
private VCLegendElemRgn(long x, long y, long w, long h, VCLegendPict pict, VCLabel label)
{
hash = 0;
this.x = x;
this.y = y;
this.w = w;
this.h = h;
this.pict = pict;
this.label = label;
}
/// <summary>
/// Coordinates and sizes are unconstrained because their ensure calls pass true; only pict and
/// label must be non-null.
/// </summary>
public static VCLegendElemRgn create(long x, long y, long w, long h, VCLegendPict pict, VCLabel label)
{
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(pict != null);
    schema.runtime.err.SchemaException.ensure(label != null);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(x, y, w, h, pict, label);
    return rt_obj;
}
/*public*/ public virtual long getX()
{
long result = this.x;
return result;
}
/*public*/ public virtual long getY()
{
long result = this.y;
return result;
}
/*public*/ public virtual long getW()
{
long result = this.w;
return result;
}
/*public*/ public virtual long getH()
{
long result = this.h;
return result;
}
/*public*/ public virtual VCLegendPict getPict()
{
VCLegendPict result = this.pict;
return result;
}
/*public*/ public virtual VCLabel getLabel()
{
VCLabel result = this.label;
return result;
}
public virtual VCLegendElemRgn setX(long x)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(x, this.y, this.w, this.h, this.pict, this.label);
    return rt_obj;
}
public virtual VCLegendElemRgn setY(long y)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(this.x, y, this.w, this.h, this.pict, this.label);
    return rt_obj;
}
public virtual VCLegendElemRgn setW(long w)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(this.x, this.y, w, this.h, this.pict, this.label);
    return rt_obj;
}
public virtual VCLegendElemRgn setH(long h)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(this.x, this.y, this.w, h, this.pict, this.label);
    return rt_obj;
}
/// <summary>
/// Keeps create's non-null rule. For example, region.setPict(p2) gives a region equal to the old
/// one in every field except pict.
/// </summary>
public virtual VCLegendElemRgn setPict(VCLegendPict pict)
{
    schema.runtime.err.SchemaException.ensure(pict != null);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(this.x, this.y, this.w, this.h, pict, this.label);
    return rt_obj;
}
public virtual VCLegendElemRgn setLabel(VCLabel label)
{
    schema.runtime.err.SchemaException.ensure(label != null);
    VCLegendElemRgn rt_obj = new VCLegendElemRgn(this.x, this.y, this.w, this.h, this.pict, label);
    return rt_obj;
}
/// <summary>
/// A non-VCLegendElemRgn argument, including null, returns false without reaching eq.
/// </summary>
public override bool Equals(System.Object obj)
{
return (obj is VCLegendElemRgn && eq((VCLegendElemRgn) obj));
}
/*public*/ public virtual bool eq(VCLegendElemRgn obj)
{
// Identity returns true at once. Otherwise the order of checks runs the cheap long comparisons
// before the nested picture and label comparisons.
if (obj == null)
return false;
else if (this == obj)
return true;
else return eqX(this, obj) &&
eqY(this, obj) &&
eqW(this, obj) &&
eqH(this, obj) &&
eqPict(this, obj) &&
eqLabel(this, obj);
}
private static bool eqX(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
long x1 = o1.getX();
long x2 = o2.getX();
bool result = x1 == x2;
return result;
}
private static bool eqY(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
long y1 = o1.getY();
long y2 = o2.getY();
bool result = y1 == y2;
return result;
}
private static bool eqW(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
long w1 = o1.getW();
long w2 = o2.getW();
bool result = w1 == w2;
return result;
}
private static bool eqH(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
long h1 = o1.getH();
long h2 = o2.getH();
bool result = h1 == h2;
return result;
}
/// <summary>
/// Comparison goes through eq, not references, so two separately built pictures with equal rect,
/// color and line style count as the same.
/// </summary>
private static bool eqPict(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
VCLegendPict pict1 = o1.getPict();
VCLegendPict pict2 = o2.getPict();
if (pict1 == null)
{
return (pict2 == null);
}
else return ((pict2 != null) && pict1.eq(pict2));
}
private static bool eqLabel(VCLegendElemRgn o1, VCLegendElemRgn o2)
{
VCLabel label1 = o1.getLabel();
VCLabel label2 = o2.getLabel();
if (label1 == null)
{
return (label2 == null);
}
else return ((label2 != null) && label1.eq(label2));
}
/// <summary>
/// Nested values print through their own ToString, as in {x=0, y=0, w=40, h=10, pict={rect=...,
/// fillColor=..., lineStyle=...}, label=...}.
/// </summary>
public override string ToString()
{
StringBuilder sb = new StringBuilder();
sb.Append("{");
sb.Append("x=");
sb.Append(this.getX());
sb.Append(", ");
sb.Append("y=");
sb.Append(this.getY());
sb.Append(", ");
sb.Append("w=");
sb.Append(this.getW());
sb.Append(", ");
sb.Append("h=");
sb.Append(this.getH());
sb.Append(", ");
sb.Append("pict=");
sb.Append(this.getPict());
sb.Append(", ");
sb.Append("label=");
sb.Append(this.getLabel());
sb.Append("}");
string result = sb.ToString();
return result;
}
/// <summary>
/// Shallow copy: the clone shares the same pict and label objects.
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
