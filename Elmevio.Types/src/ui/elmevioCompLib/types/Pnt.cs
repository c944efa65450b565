/*
 * Immutable 2D point of x and y doubles; create builds one, and setX or setY return a copy with
 * one coordinate replaced. eq and Equals compare coordinates with ==, and GetHashCode lazily
 * caches a hash that combines both coordinates with per-field constants.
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

public class Pnt:ImmObject
{
private const int TYPE_HASH=80406;

public static Pnt create(double x,double y)
{
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	Pnt obj = new Pnt(x,y);
	return obj;
} //End create
 /// <summary>
 /// 0 marks the cache as empty; GetHashCode substitutes TYPE_HASH for a computed 0, so the value is
 /// not recomputed.
 /// </summary>
 private int hash;
private readonly double x;
private readonly double y;
private Pnt(double x,double y)
{
	this.hash = 0;
	this.x = x;
	this.y = y;
} //End Pnt
public virtual double getX()
{
	double res = x;
	return res;
} //End getX
public virtual double getY()
{
	double res = y;
	return res;
} //End getY
public virtual Pnt setX(double x)
{
	SchemaException.ensure(true);
	// Only x takes the new value; y is copied from this instance, which stays unchanged.
	Pnt obj = new Pnt(x,y);
	return obj;
} //End setX
public virtual Pnt setY(double y)
{
	SchemaException.ensure(true);
	Pnt obj = new Pnt(x,y);
	return obj;
} //End setY
public override bool Equals(Object obj)
{
	bool b;
	b = obj is Pnt && eq((Pnt)obj);
	return b;
} //End Equals
public virtual bool eq(Pnt obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		// Reference equality short-circuits the per-field compare, so a point with a NaN
		// coordinate equals itself but no other instance.
		if (this == obj)
		{
			b = true;
		}
		else
		{
			b = eqX(this,obj) && eqY(this,obj);
		} //End if
	} //End if
	return b;
} //End eq
private static bool eqX(Pnt o1,Pnt o2)
{
	double v1 = o1.getX();
	double v2 = o2.getX();
	bool b;
	b = v1 == v2;
	return b;
} //End eqX
private static bool eqY(Pnt o1,Pnt o2)
{
	double v1 = o1.getY();
	double v2 = o2.getY();
	bool b;
	b = v1 == v2;
	return b;
} //End eqY
public override String ToString()
{
	java.lang.StringBuffer s = new java.lang.StringBuffer();
	s.append("{");
	s.append("x=");
	s.append(getX());
	s.append(", ");
	s.append("y=");
	s.append(getY());
	s.append("}");
	String res = s.ToString();
	return res;
} //End ToString
public override int GetHashCode()
{
	if (this.hash == 0)
	{
		int h = TYPE_HASH;
		h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(x) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x * -2147483648.0)) + -874699480;
		h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(y) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y * -2147483648.0)) + -874699479;
		// Storing 0 would leave the cache looking empty, so TYPE_HASH replaces it.
		this.hash = h != 0 ? h : TYPE_HASH;
	} //End if
	return this.hash;
} //End GetHashCode
} // End of Pnt

} // End of namespace elmevio.ui.elmevioCompLib.types
