/*
 * Models a two-variant value for a cell region: variant 0 carries a ContentRgn, and variant 1 is
 * an empty continuation with no value. The empty continuation is one shared instance, while
 * content values are built through createContent or mkContent. Callers test the variant with
 * isContent or isEmptyContinuation before calling asContent, which fails on the other variant.
 */
using System;
using schema.runtime.err;
using ocean.common;
namespace elmevio.sybelia.sybelia_doc
{
public class CellRgnContent : schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = 1810529410;

private int hash;

/// <summary>
/// The single shared empty continuation, so each createEmptyContinuation call returns the same
/// reference and eq matches it by reference.
/// </summary>
private static readonly CellRgnContent CONST_EMPTYCONTINUATION = new CellRgnContent(1);

private readonly int variant;

private readonly System.Object value;

private CellRgnContent(int variant)
{
this.hash = 0;
this.variant = variant;
this.value = null;
}

private CellRgnContent(int variant, System.Object value)
{
this.hash = 0;
// Only the content variant uses this constructor, so a content value is never null.
schema.runtime.err.SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}

public static CellRgnContent createContent(ContentRgn value)
{
return new CellRgnContent(0, value);
}

public static CellRgnContent createEmptyContinuation()
{
return CellRgnContent.CONST_EMPTYCONTINUATION;
}

public static CellRgnContent mkContent(long x, long y, long w, long h, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, RCElemRgns regions)
{
// ContentRgn.create checks ptr and regions for null before the value is wrapped.
return CellRgnContent.createContent(ContentRgn.create(x, y, w, h, ptr, regions));
}

public virtual bool isContent()
{
return this.variant == 0;
}

public virtual ContentRgn asContent()
{
schema.runtime.err.SchemaException.ensure(this.isContent());
return (ContentRgn)this.value;
}

public virtual bool isEmptyContinuation()
{
return this.variant == 1;
}

public virtual void match()
{
if (isContent())
{
}
else if (isEmptyContinuation())
{
}
else
{
// A variant other than 0 or 1 fails here.
throw ocean.common.Err.errM(this);
}
}

public virtual void matchUnpack()
{
if (isContent())
{
this.asContent();
}
else if (isEmptyContinuation())
{
}
else
{
throw ocean.common.Err.errM(this);
}
}

public override   string ToString()
{
if (this.isContent())
{
return "content(" + this.asContent() + ")";
}
if (this.isEmptyContinuation())
{
return "emptyContinuation";
}
throw schema.runtime.err.SchemaException.err();
}

public virtual bool eq(CellRgnContent obj)
{
return ((object)obj != null) && (((object)this == (object)obj) || (this.variant == obj.variant && 
        (((object)this.value == null) ? (object)obj.value == null
        : ((object)obj.value != null && this.value.Equals(obj.value)))));
}

public override   bool Equals(System.Object obj)
{
return ((obj is CellRgnContent  ) ? 
        eq((CellRgnContent)obj) ?
        true : false : false) ? true : false;
}

public override   int GetHashCode()
{
int h = this.hash;
if (h == 0)
{
// Example: variant 1 gives 1*(1-79)+1601 = 1523, which is then XORed with TYPE_HASH because it has
// no value. Variant 0 gives 0*(0-79)+1601 = 1601, XORed with the ContentRgn's hash.
h = this.variant * (this.variant - 79) + 1601;
if ((object)this.value != null)
{
h ^= (((this.value is string  )) ?  // String
                 com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) :
                this.value.GetHashCode());
}
else
{
h ^= TYPE_HASH;
}

// Zero marks the cache as unset, so a zero result is stored as TYPE_HASH instead. A concurrent
// call just computes the same value again.
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

public virtual System.Object MemberwiseClone()
{
com.ms.vjsharp.lang.ObjectImpl.clone(this);
System.Object c = base.MemberwiseClone();

return c;
}
}
}
