using System;
using schema;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using elmevio.ui.framework.types;
using schema.runtime.datatypes;
namespace elmevio.ui.framework.types
{
/// <summary>
/// Optional Rect: variant 0 is none, variant 1 holds a Rect. Payload equality uses Rect's
/// field-by-field equality.
/// </summary>
public class RectOption:ImmObject
{
private const int TYPE_HASH=1880928153;

public static RectOption createNone()
{
	RectOption obj = CONST_NONE;
	return obj;
} //End createNone
/// <summary>
/// A null Rect fails the constructor's ensure. Use createNone for the empty case.
/// </summary>
public static RectOption createRect(Rect value)
{
	RectOption obj = new RectOption(1,(Object)value);
	return obj;
} //End createRect
/// <summary>
/// Builds the Rect and wraps it in one call.
/// </summary>
public static RectOption mkRect(int x,int y,int w,int h)
{
	RectOption res = createRect(Rect.create(x,y,w,h));
	return res;
} //End mkRect
 private int hash;
private static readonly RectOption CONST_NONE = new RectOption(0);
private readonly int variant;
private readonly Object value;
private RectOption(int variant)
{
	this.hash = 0;
	this.variant = variant;
	value = null;
} //End RectOption
private RectOption(int variant,Object value)
{
	this.hash = 0;
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
} //End RectOption
public virtual bool isNone()
{
	bool b;
	b = variant == 0;
	return b;
} //End isNone
public virtual bool isRect()
{
	bool b;
	b = variant == 1;
	return b;
} //End isRect
public virtual Rect asRect()
{
	// Calling this on none fails instead of returning null.
	SchemaException.ensure(isRect());
	Rect v;
	v = (Rect)value;
	return v;
} //End asRect
public virtual void match()
{
	if (isNone())
	{
	}
	else
	{
		if (isRect())
		{
		}
		else
		{
			throw Err.errM(this);
		} //End if
	} //End if
} //End match
public virtual void matchUnpack()
{
	if (isNone())
	{
	}
	else
	{
		if (isRect())
		{
			// Unpacking runs the asRect check on the rect case.
			asRect();
		}
		else
		{
			// Reached only for a variant outside 0 and 1.
			throw Err.errM(this);
		} //End if
	} //End if
} //End matchUnpack
public override String ToString()
{
	String s;
	if (isNone())
	{
		s = "none";
	}
	else
	{
		if (isRect())
		{
			s = "rect" + "(" + asRect() + ")";
		}
		else
		{
			throw SchemaException.err();
		} //End if
	} //End if
	return s;
} //End ToString
public virtual bool eq(RectOption obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		if (this == obj)
		{
			b = true;
		}
		else
		{
			// Same case and equal payload. Two wrappers around equal Rects are equal even when the
			// Rect instances differ.
			b = variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		} //End if
	} //End if
	return b;
} //End eq
public override bool Equals(Object obj)
{
	bool b;
	b = obj is RectOption && eq((RectOption)obj);
	return b;
} //End Equals
public override int GetHashCode()
{
	// 0 means not cached. A computed 0 is replaced by TYPE_HASH so the cache stays hit.
	if (this.hash == 0)
	{
		// Case seed: none gives 1601 and rect gives 1523. Only none mixes in TYPE_HASH, because it
		// has no payload.
		int h = variant * (variant - 79) + 1601;
		if (value != null)
		{
			Object o = value;
			h = h ^ ((o is String)?com.ms.vjsharp.lang.StringImpl.hashCode((String)o):o.GetHashCode());
		}
		else
		{
			h = h ^ TYPE_HASH;
		} //End if
		this.hash = h != 0 ? h : TYPE_HASH;
	} //End if
	return this.hash;
} //End GetHashCode
} // End of RectOption

} // End of namespace elmevio.ui.framework.types
