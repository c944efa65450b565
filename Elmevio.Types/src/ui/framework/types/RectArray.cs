/*
 * Immutable list of Rect built on an ObjectArray; add, put, insert, remove and move each wrap the
 * array returned by the matching ObjectArray call in a new RectArray and leave this one unchanged.
 * add, put and insert reject null elements, so get can cast every stored element back to Rect.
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

public class RectArray:ImmObject
{
/// <summary>
/// Shared empty list, built over ObjectArray.ZERO like the public constructor.
/// </summary>
public static readonly RectArray EMPTY = new RectArray();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
private RectArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
	this.arr = arr;
} //End RectArray
public RectArray():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
} //End RectArray
/// <summary>
/// Delegates to the ObjectArray's Equals; unlike Equals it does not test obj for null, so obj must
/// be non-null.
/// </summary>
public virtual bool eq(RectArray obj)
{
	bool b;
	b = arr.Equals(obj.arr);
	return b;
} //End eq
public override bool Equals(Object obj)
{
	bool b;
	b = obj is RectArray && eq((RectArray)obj);
	return b;
} //End Equals
public virtual int size()
{
	int res = arr.size();
	return res;
} //End size
public virtual RectArray add(Rect elem)
{
	SchemaException.ensure(elem != null);
	RectArray obj = new RectArray(arr.add((Object)elem));
	return obj;
} //End add
public virtual RectArray put(int i,Rect elem)
{
	SchemaException.ensure(elem != null);
	RectArray obj = new RectArray(arr.put(i,(Object)elem));
	return obj;
} //End put
public virtual RectArray insert(int pos,Rect elem)
{
	SchemaException.ensure(elem != null);
	RectArray obj = new RectArray(arr.insert(pos,(Object)elem));
	return obj;
} //End insert
public virtual RectArray remove(int index)
{
	RectArray obj = new RectArray(arr.remove(index));
	return obj;
} //End remove
public virtual RectArray move(int oldpos,int newpos)
{
	RectArray obj = new RectArray(arr.move(oldpos,newpos));
	return obj;
} //End move
/// <summary>
/// Appends every element of obj in order, creating one intermediate RectArray per element; an empty
/// obj returns this itself.
/// </summary>
public virtual RectArray concat(RectArray obj)
{
	RectArray res = this;
	for (int i = 0; i < obj.size(); i++)
	{
		res = res.add(obj.get(i));
	} //End for
	return res;
} //End concat
public virtual Rect get(int ix)
{
	Rect obj = (Rect)arr.get(ix);
	Rect res = obj;
	return res;
} //End get
public virtual int find(Rect elem)
{
	int res = arr.find((Object)elem);
	return res;
} //End find
/// <summary>
/// Elements are joined by ", " inside brackets, so an empty list prints "[]" and two rects print
/// "[{x=...}, {x=...}]".
/// </summary>
public override String ToString()
{
	java.lang.StringBuffer s = new java.lang.StringBuffer();
	s.append("[");
	for (int i = 0; i < size(); i++)
	{
		s.append((Object)get(i));
		if (i < size() - 1)
		{
			s.append(", ");
		} //End if
	} //End for
	s.append("]");
	String res = s.ToString();
	return res;
} //End ToString
public override int GetHashCode()
{
	// Uses the array's hash, which matches eq, since eq also delegates to the array.
	int h = arr.GetHashCode();
	return h;
} //End GetHashCode
} // End of RectArray

} // End of namespace elmevio.ui.framework.types
