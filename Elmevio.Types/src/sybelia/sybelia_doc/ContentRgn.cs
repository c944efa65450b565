/*
 * Describes an immutable content region: a long rectangle (x, y, w, h), an RSReportContPtr and
 * RCElemRgns. create and each setter check ptr and regions for null before calling the private
 * constructor, and a setter returns a new instance with one field replaced. Equality compares all
 * six fields, using the eq methods of the pointer and region types. CellRgnContent wraps instances
 * of this class as its content variant.
 */
using System;
using schema.runtime.err;
namespace elmevio.sybelia.sybelia_doc
{
public class ContentRgn : schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = -2036962880;

private int hash;

private readonly long x;

private readonly long y;

private readonly long w;

private readonly long h;

private readonly elmevio.reportschema.selAndPtrs.RSReportContPtr ptr;

private readonly RCElemRgns regions;

/// <summary>
/// Stores the arguments without checks; create and the setters validate first.
/// </summary>
private ContentRgn(long x, long y, long w, long h,
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, RCElemRgns regions)
{
this.hash = 0;
this.x = x;
this.y = y;
this.w = w;
this.h = h;
this.ptr = ptr;
this.regions = regions;
}

public static ContentRgn create(long x, long y, long w, long h,
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, RCElemRgns regions)
{
// The four ensure(true) lines cover the long coordinates, which cannot be null, so they always
// pass.
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
// A null pointer or region set fails here, before any instance exists.
schema.runtime.err.SchemaException.ensure(ptr != null);
schema.runtime.err.SchemaException.ensure(regions != null);
return new ContentRgn(x, y, w, h, ptr, regions);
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

public virtual elmevio.reportschema.selAndPtrs.RSReportContPtr getPtr()
{
return ptr;
}

public virtual RCElemRgns getRegions()
{
return regions;
}

public virtual ContentRgn setX(long x)
{
schema.runtime.err.SchemaException.ensure(true);
// Example: setX(10) on a region at x=0 returns a new region at x=10 with the same size, ptr and
// regions, while the receiver still has x=0.
return new ContentRgn(x, y, w, h, ptr, regions);
}

public virtual ContentRgn setY(long y)
{
schema.runtime.err.SchemaException.ensure(true);
return new ContentRgn(x, y, w, h, ptr, regions);
}

public virtual ContentRgn setW(long w)
{
schema.runtime.err.SchemaException.ensure(true);
return new ContentRgn(x, y, w, h, ptr, regions);
}

public virtual ContentRgn setH(long h)
{
schema.runtime.err.SchemaException.ensure(true);
return new ContentRgn(x, y, w, h, ptr, regions);
}

public virtual ContentRgn setPtr(elmevio.reportschema.selAndPtrs.RSReportContPtr ptr)
{
// Same non-null rule as create, so a ContentRgn built through the public methods never holds a
// null ptr.
schema.runtime.err.SchemaException.ensure(ptr != null);
return new ContentRgn(x, y, w, h, ptr, regions);
}

public virtual ContentRgn setRegions(RCElemRgns regions)
{
schema.runtime.err.SchemaException.ensure(regions != null);
return new ContentRgn(x, y, w, h, ptr, regions);
}

public override   bool Equals(System.Object obj)
{
return ((obj is ContentRgn  ) ? eq((ContentRgn)obj) ? true : false : false) ? true : false;
}

public virtual bool eq(ContentRgn obj)
{
return ((object)obj != null) && (((object)this == (object)obj) || (eqX(this, obj) && eqY(this, obj) &&
        eqW(this, obj) && eqH(this, obj) && eqPtr(this, obj) &&
        eqRegions(this, obj)));
}

private static  bool eqX(ContentRgn o1, ContentRgn o2)
{
return (o1.getX() == o2.getX()) ? true : false;
}

private static  bool eqY(ContentRgn o1, ContentRgn o2)
{
return (o1.getY() == o2.getY()) ? true : false;
}

private static  bool eqW(ContentRgn o1, ContentRgn o2)
{
return (o1.getW() == o2.getW()) ? true : false;
}

private static  bool eqH(ContentRgn o1, ContentRgn o2)
{
return (o1.getH() == o2.getH()) ? true : false;
}

private static  bool eqPtr(ContentRgn o1, ContentRgn o2)
{
// Two nulls count as equal and one null as unequal; otherwise RSReportContPtr.eq decides.
// eqRegions does the same with RCElemRgns.eq.
return ((o1.getPtr() == null) ? o2.getPtr() == null
                : (object)o2.getPtr() != null &&
                o1.getPtr().eq(o2.getPtr())) ? true : false;
}

private static  bool eqRegions(ContentRgn o1, ContentRgn o2)
{
return ((o1.getRegions() == null) ? o2.getRegions() == null
                : (object)o2.getRegions() != null &&
                o1.getRegions().eq(o2.getRegions())) ? true : false;
}

public override   string ToString()
{
// Output looks like {x=0, y=0, w=10, h=5, ptr=..., regions=...}, with ptr and regions appended as
// objects.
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
sb.append("ptr=");
sb.append((object)this.getPtr());
sb.append(", ");
sb.append("regions=");
sb.append((object)this.getRegions());
sb.append("}");
return sb.ToString();
}

public virtual System.Object MemberwiseClone()
{
com.ms.vjsharp.lang.ObjectImpl.clone(this);
System.Object c = base.MemberwiseClone();

return c;
}
}
}
