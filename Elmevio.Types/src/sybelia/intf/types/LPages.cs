/*
 * Holds an immutable, ordered sequence of LPage elements on top of an ObjectArray. Each editing
 * method (add, put, insert, remove, move) passes the work to the array and wraps the array it
 * returns in a new LPages. The receiver is left unchanged, so callers must keep the returned
 * value. Size, reads, lookup, equality and hashing all go straight to the wrapped array.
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
 * nodeType LPages {
	 *		unit = true
 *	childType = LPage
 * }
 * </code>
 **/
//[#J-]
public class LPages : 
	schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty sequence. It wraps ObjectArray.ZERO, the same array the public constructor
	/// uses, so it compares equal to any freshly constructed LPages.
	/// </summary>
	public static readonly elmevio.sybelia.intf.types.LPages EMPTY = 
		new elmevio.sybelia.intf.types.LPages();

	
/**
* Internal representation 
*/
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	/// <summary>
	/// Single entry point for arrays produced by the editing methods. The array is stored as given;
	/// this constructor does not copy it.
	/// </summary>
	private LPages(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	
/**
* Creates empty sequence
*/
	public LPages() : 
		this (schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	
	
	
	/**
	* Equality
	*/
	public virtual bool eq(elmevio.sybelia.intf.types.LPages obj)
	{
		return arr.Equals(obj.arr);
	}
	
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		// The type test runs first, so a null or non-LPages argument yields false before eq is
		// reached.
		return (obj is elmevio.sybelia.intf.types.LPages && eq((elmevio.sybelia.intf.types.LPages)obj));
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
	public virtual elmevio.sybelia.intf.types.LPages add(elmevio.sybelia.intf.types.LPage elem)
	{
		// Null elements are refused here and in put and insert, so every element placed through
		// these methods is a non-null LPage.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.LPages(arr.add(elem));
	}

/**
* Replace
*/
	public virtual elmevio.sybelia.intf.types.LPages put(int i, elmevio.sybelia.intf.types.LPage elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.LPages(arr.put(i, elem));
	}

/**
* Insertion
*/
	public virtual elmevio.sybelia.intf.types.LPages insert(int pos, elmevio.sybelia.intf.types.LPage elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new elmevio.sybelia.intf.types.LPages(arr.insert(pos, elem));
	}
	
/**
* Removal
*/
	public virtual elmevio.sybelia.intf.types.LPages remove(int index)
	{
		// Removal and moves take no element and so need no null check; index handling is left to
		// ObjectArray.
		return new elmevio.sybelia.intf.types.LPages(arr.remove(index));
	}

/**
* Move element within sequence
*/
	public virtual elmevio.sybelia.intf.types.LPages move(int oldpos, int newpos)
	{
		return new elmevio.sybelia.intf.types.LPages(arr.move(oldpos, newpos));
	}

/**
* Concatenation
*/
	public virtual elmevio.sybelia.intf.types.LPages concat(elmevio.sybelia.intf.types.LPages obj)
	{
		// Starts from this instance and appends the elements of obj one at a time, each add
		// producing a new instance. For an empty obj the receiver itself is returned. Example: [a]
		// concat [b, c] goes [a], then [a, b], then [a, b, c].
		elmevio.sybelia.intf.types.LPages newSeq = this;
		for (int i = 0; i < obj.size(); i++)
		{
			newSeq = newSeq.add(obj.get(i));
		}
		return newSeq;
	}

/**
* As a sequence of member objects, child from given position (ix=0..)
*/
	virtual public elmevio.sybelia.intf.types.LPage get(int ix)
	{
		// The cast relies on add, put and insert having stored only LPage values in the array.
		elmevio.sybelia.intf.types.LPage child = (elmevio.sybelia.intf.types.LPage) arr.get(ix);
		return child;
	}
	
/**
* By position, first position=0
*/
	public virtual int find(elmevio.sybelia.intf.types.LPage elem)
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
		// A separator follows every element except the last. Two elements print as "[a, b]", and
		// an empty sequence prints as "[]".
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
