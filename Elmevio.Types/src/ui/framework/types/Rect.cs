/*
 * Immutable integer rectangle of position x, y and size w, h. create and the four setters each
 * build a new Rect, the setters copying three fields from the receiver and taking the fourth from
 * the argument. eq compares all four fields and stops at the first mismatch; GetHashCode computes
 * once and caches in hash, and ToString prints the fields in the same order.
 */
using System;
using schema;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
namespace elmevio.ui.framework.types
{

public class Rect:ImmObject
{
private const int TYPE_HASH=2543108;

public static Rect create(int x,int y,int w,int h)
{
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	Rect obj = new Rect(x,y,w,h);
	return obj;
} //End create
 /// <summary>
 /// Cache for GetHashCode where 0 means not computed; a computed 0 is replaced by TYPE_HASH, so the
 /// cache is filled once.
 /// </summary>
 private int hash;
private readonly int x;
private readonly int y;
private readonly int w;
private readonly int h;
private Rect(int x,int y,int w,int h)
{
	this.hash = 0;
	this.x = x;
	this.y = y;
	this.w = w;
	this.h = h;
} //End Rect
public virtual int getX()
{
	int res = x;
	return res;
} //End getX
public virtual int getY()
{
	int res = y;
	return res;
} //End getY
public virtual int getW()
{
	int res = w;
	return res;
} //End getW
public virtual int getH()
{
	int res = h;
	return res;
} //End getH
public virtual Rect setX(int x)
{
	SchemaException.ensure(true);
	// Returns a fresh Rect; the receiver keeps its old x, so callers must use the returned value.
	Rect obj = new Rect(x,y,w,h);
	return obj;
} //End setX
public virtual Rect setY(int y)
{
	SchemaException.ensure(true);
	Rect obj = new Rect(x,y,w,h);
	return obj;
} //End setY
public virtual Rect setW(int w)
{
	SchemaException.ensure(true);
	Rect obj = new Rect(x,y,w,h);
	return obj;
} //End setW
public virtual Rect setH(int h)
{
	SchemaException.ensure(true);
	Rect obj = new Rect(x,y,w,h);
	return obj;
} //End setH
public override bool Equals(Object obj)
{
	bool b;
	b = obj is Rect && eq((Rect)obj);
	return b;
} //End Equals
public virtual bool eq(Rect obj)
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
			// Returns false at the first differing field, checking x, y, w and h in that order.
			b = eqX(this,obj) && eqY(this,obj) && eqW(this,obj) && eqH(this,obj);
		} //End if
	} //End if
	return b;
} //End eq
private static bool eqX(Rect o1,Rect o2)
{
	int v1 = o1.getX();
	int v2 = o2.getX();
	bool b;
	b = v1 == v2;
	return b;
} //End eqX
private static bool eqY(Rect o1,Rect o2)
{
	int v1 = o1.getY();
	int v2 = o2.getY();
	bool b;
	b = v1 == v2;
	return b;
} //End eqY
private static bool eqW(Rect o1,Rect o2)
{
	int v1 = o1.getW();
	int v2 = o2.getW();
	bool b;
	b = v1 == v2;
	return b;
} //End eqW
private static bool eqH(Rect o1,Rect o2)
{
	int v1 = o1.getH();
	int v2 = o2.getH();
	bool b;
	b = v1 == v2;
	return b;
} //End eqH
public override String ToString()
{
	// Rect.create(1, 2, 3, 4) prints as "{x=1, y=2, w=3, h=4}".
	java.lang.StringBuffer s = new java.lang.StringBuffer();
	s.append("{");
	s.append("x=");
	s.append(getX());
	s.append(", ");
	s.append("y=");
	s.append(getY());
	s.append(", ");
	s.append("w=");
	s.append(getW());
	s.append(", ");
	s.append("h=");
	s.append(getH());
	s.append("}");
	String res = s.ToString();
	return res;
} //End ToString
public override int GetHashCode()
{
	if (this.hash == 0)
	{
		int h = TYPE_HASH;
		// Each field is offset by its own constant before the XOR, so equal values in different
		// fields do not cancel out; sums beyond the int range wrap in the default unchecked
		// context.
		h ^= x + -874699480;
		h ^= y + -874699479;
		h ^= w + -874699481;
		// this.h is needed because the local h shadows the height field.
		h ^= this.h + -874699496;
		this.hash = h != 0 ? h : TYPE_HASH;
	} //End if
	return this.hash;
} //End GetHashCode
} // End of Rect

} // End of namespace elmevio.ui.framework.types
