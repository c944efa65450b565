/*
 * Holds an immutable pair of width and height doubles, created through create and changed only by
 * setWidth or setHeight, each of which builds a new instance and leaves the receiver as it was.
 * Equality compares both values with ==, and the hash is computed on first request and then cached
 * in the only non-readonly field.
 */
using System;
using schema;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
namespace elmevio.ui.elmevioCompLib.types
{

public class PaperSize:ImmObject
{
private const int TYPE_HASH=-1992958067;

public static PaperSize create(double width,double height)
{
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	PaperSize obj = new PaperSize(width,height);
	return obj;
} //End create
 /// <summary>
 /// Cached hash where 0 means not computed yet; GetHashCode never stores 0, so the cache is filled
 /// at most once per instance.
 /// </summary>
 private int hash;
private readonly double width;
private readonly double height;
/// <summary>
/// Private, so every instance comes through create or the setters; hash starts at 0 to mark the
/// cache as empty.
/// </summary>
private PaperSize(double width,double height)
{
	this.hash = 0;
	this.width = width;
	this.height = height;
} //End PaperSize
public virtual double getWidth()
{
	double res = width;
	return res;
} //End getWidth
public virtual double getHeight()
{
	double res = height;
	return res;
} //End getHeight
public virtual PaperSize setWidth(double width)
{
	SchemaException.ensure(true);
	PaperSize obj = new PaperSize(width,height);
	return obj;
} //End setWidth
public virtual PaperSize setHeight(double height)
{
	SchemaException.ensure(true);
	PaperSize obj = new PaperSize(width,height);
	return obj;
} //End setHeight
public override bool Equals(Object obj)
{
	bool b;
	b = obj is PaperSize && eq((PaperSize)obj);
	return b;
} //End Equals
public virtual bool eq(PaperSize obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		// The reference check comes first, so an instance whose width or height is NaN still
		// equals itself here, although NaN == NaN is false in eqWidth and eqHeight.
		if (this == obj)
		{
			b = true;
		}
		else
		{
			b = eqWidth(this,obj) && eqHeight(this,obj);
		} //End if
	} //End if
	return b;
} //End eq
private static bool eqWidth(PaperSize o1,PaperSize o2)
{
	double v1 = o1.getWidth();
	double v2 = o2.getWidth();
	bool b;
	b = v1 == v2;
	return b;
} //End eqWidth
private static bool eqHeight(PaperSize o1,PaperSize o2)
{
	double v1 = o1.getHeight();
	double v2 = o2.getHeight();
	bool b;
	b = v1 == v2;
	return b;
} //End eqHeight
public override String ToString()
{
	// Builds text of the form {width=W, height=H}, with width first.
	java.lang.StringBuffer s = new java.lang.StringBuffer();
	s.append("{");
	s.append("width=");
	s.append(getWidth());
	s.append(", ");
	s.append("height=");
	s.append(getHeight());
	s.append("}");
	String res = s.ToString();
	return res;
} //End ToString
public override int GetHashCode()
{
	if (this.hash == 0)
	{
		int h = TYPE_HASH;
		// Each dimension is offset by its own constant before the XOR, so swapping width and
		// height generally changes the hash.
		h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(width) ^ com.ms.vjsharp.util.Utilities.doubleToInt(width * -2147483648.0)) + -1592165770;
		h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(height) ^ com.ms.vjsharp.util.Utilities.doubleToInt(height * -2147483648.0)) + 1749473911;
		// A computed 0 would look like an empty cache, so TYPE_HASH is stored in its place.
		this.hash = h != 0 ? h : TYPE_HASH;
	} //End if
	return this.hash;
} //End GetHashCode
} // End of PaperSize

} // End of namespace elmevio.ui.elmevioCompLib.types
