/*
 * Keeps an immutable, ordered list of PageLimit elements inside an ObjectArray. add, put, insert,
 * remove and move each forward to the array and wrap the new array in a new PageLimits, so the
 * receiver never changes and the result must be kept. Element access, size, find, equality and
 * hashing go straight to the wrapped array.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio;
using elmevio.sybelia;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using ocean.common;
using schema;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using System.Drawing;
using System.Drawing.Text;

namespace elmevio.sybelia.intf.types
{

/**
 * <code>
 * nodeType PageLimits {
	 *		unit = true
 *	childType = PageLimit
 * }
 * </code>
 **/
//[#J-]
public class PageLimits : 
	schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list. It wraps ObjectArray.ZERO, as the public constructor does, so it equals
	/// any freshly constructed PageLimits.
	/// </summary>
	public static readonly elmevio.sybelia.intf.types.PageLimits EMPTY = 
		new elmevio.sybelia.intf.types.PageLimits();

	
/**
* Internal representation 
*/
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	/// <summary>
	/// Every editing method funnels its new array through here; the array is kept as given and not
	/// copied.
	/// </summary>
	private PageLimits(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	
/**
* Creates empty sequence
*/
	public PageLimits() : 
		this (schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	
	
	
	/**
	* Equality
	*/
	public virtual bool eq(elmevio.sybelia.intf.types.PageLimits obj)
	{
		return arr.Equals(obj.arr);
	}
	
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		// The type test comes first, so null or another type returns false without calling eq.
		return (obj is elmevio.sybelia.intf.types.PageLimits && eq((elmevio.sybelia.intf.types.PageLimits)obj));
	}
	
	
/**
* Size
*/
	public virtual int size()
	{
		return arr.size();
	}
	
/**
* Addition
*/
	public virtual elmevio.sybelia.intf.types.PageLimits add(elmevio.sybelia.intf.types.PageLimit elem)
	{
		// Null is refused here, as in put and insert, so every element these methods store is a
		// non-null PageLimit.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.PageLimits(arr.add(elem));
	}

/**
* Replace
*/
	public virtual elmevio.sybelia.intf.types.PageLimits put(int i, elmevio.sybelia.intf.types.PageLimit elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.PageLimits(arr.put(i, elem));
	}

/**
* Insertion
*/
	public virtual elmevio.sybelia.intf.types.PageLimits insert(int pos, elmevio.sybelia.intf.types.PageLimit elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.PageLimits(arr.insert(pos, elem));
	}
	
/**
* Removal
*/
	public virtual elmevio.sybelia.intf.types.PageLimits remove(int index)
	{
		// Takes no element, so there is no null check; bounds handling belongs to ObjectArray.
		return new elmevio.sybelia.intf.types.PageLimits(arr.remove(index));
	}

/**
* Move element within sequence
*/
	public virtual elmevio.sybelia.intf.types.PageLimits move(int oldpos, int newpos)
	{
		return new elmevio.sybelia.intf.types.PageLimits(arr.move(oldpos, newpos));
	}

/**
* Concatenation
*/
	public virtual elmevio.sybelia.intf.types.PageLimits concat(elmevio.sybelia.intf.types.PageLimits obj)
	{
		// Appends the elements of obj to this list one by one, each add producing a new instance;
		// an empty obj returns this list itself. Example: [p] concat [q, r] gives [p], then [p,
		// q], then [p, q, r].
		elmevio.sybelia.intf.types.PageLimits newSeq = this;
		for (int i = 0; i < obj.size(); i++)
		{
			newSeq = newSeq.add(obj.get(i));
		}
		return newSeq;
	}

/**
* As a sequence of member objects, child from given position (ix=0..)
*/
	virtual public elmevio.sybelia.intf.types.PageLimit get(int ix)
	{
		// The cast holds because add, put and insert store only PageLimit values.
		elmevio.sybelia.intf.types.PageLimit child = (elmevio.sybelia.intf.types.PageLimit) arr.get(ix);
		return child;
	}
	
/**
* By position, first position=0
*/
	public virtual int find(elmevio.sybelia.intf.types.PageLimit elem)
	{
		return arr.find(elem);
	}
	
/**
* Stringification
*/
	public override System.String ToString()
	{
		StringBuffer b = new StringBuffer ();
		b.append ("[");
		// A comma goes after each element but the last. Three elements print as "[a, b, c]", and
		// an empty list prints as "[]".
		for (int i = 0; i < size (); i++)
		{
			b.append (this.get (i));
			if (i < size () - 1)
				b.append (", ");
		}
		b.append ("]");
		return b.ToString ();
	}
	
	public override int GetHashCode()
	{		
		// It makes no sense to cache the hashcode, as this structure is immutable.
		return arr.GetHashCode();
	}

	public new virtual System.Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	} 

	
}
//[#J+]
}
