/*
 * Immutable pair of a LBreak named next and a HeadersLimit. create and both set methods reject
 * null for either member. Each set method returns a new PageLimit that keeps the other member
 * unchanged and leaves the receiver as it was. eq compares next and then headersLimit with their
 * own eq methods, and the hash combines both member hashes and is cached.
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
using System.Drawing.Text;

namespace elmevio.sybelia.intf.types
{
/**
 * <code>
 * valueType PageLimit  hash = -1424991668{
	 *	next : LBreak
 *	headersLimit : HeadersLimit
 * }
 * </code>
 **/
//[#J-]
public class PageLimit : 
	schema.runtime.datatypes.ImmObject
{	
	// hashcode caching
	private const int TYPE_HASH = - 1424991668;
	/// <summary>
	/// Hash cache, where 0 means not yet computed. A computed 0 is never stored here, so the cache
	/// test stays reliable.
	/// </summary>
	private int hash = 0;

	// Implementation	
	private readonly elmevio.sybelia.intf.types.LBreak next;
	private readonly elmevio.sybelia.intf.types.HeadersLimit headersLimit;
	
	/// <summary>
	/// Stores the members without checks. create and the set methods perform the null checks before
	/// calling it.
	/// </summary>
	private PageLimit(elmevio.sybelia.intf.types.LBreak next, elmevio.sybelia.intf.types.HeadersLimit headersLimit)
	{
		this.next = next;
		this.headersLimit = headersLimit;
	}

/**
* Construction
*/
	public static elmevio.sybelia.intf.types.PageLimit create(elmevio.sybelia.intf.types.LBreak next, elmevio.sybelia.intf.types.HeadersLimit headersLimit)
	{
		// Both members are mandatory, so getNext and getHeadersLimit return non-null values for
		// any instance built here.
		schema.runtime.err.SchemaException.ensure(next != null);
		schema.runtime.err.SchemaException.ensure(headersLimit != null);
		return new elmevio.sybelia.intf.types.PageLimit(next, headersLimit);
	}
	
/**
* Access to member slot
*/
	public virtual elmevio.sybelia.intf.types.LBreak getNext()
	{
		return next;
	}
	

/**
* Access to member slot
*/
	public virtual elmevio.sybelia.intf.types.HeadersLimit getHeadersLimit()
	{
		return headersLimit;
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.PageLimit setNext(elmevio.sybelia.intf.types.LBreak next)
	{
		schema.runtime.err.SchemaException.ensure(next != null);
		// New instance with the replaced next; headersLimit is shared with the receiver.
		return new elmevio.sybelia.intf.types.PageLimit(next, this.headersLimit);
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.PageLimit setHeadersLimit(elmevio.sybelia.intf.types.HeadersLimit headersLimit)
	{
		schema.runtime.err.SchemaException.ensure(headersLimit != null);
		return new elmevio.sybelia.intf.types.PageLimit(this.next, headersLimit);
	}
	
		
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		return (obj is elmevio.sybelia.intf.types.PageLimit && eq((elmevio.sybelia.intf.types.PageLimit)obj));
	}
	
	/**
	 * Equality
	 **/
	public virtual bool eq(elmevio.sybelia.intf.types.PageLimit obj)
	{
		if (obj == null)
			return false;
		if ((System.Object) this == (System.Object) obj)
			return true;
		// next is compared first, and headersLimit is compared only when the next values are
		// equal.
		return eqNext(this, obj) && eqHeadersLimit(this, obj);
	}	
	
	
	/**
	* Member Equality
	*/
	private static bool eqNext(elmevio.sybelia.intf.types.PageLimit o1, elmevio.sybelia.intf.types.PageLimit o2) {
		elmevio.sybelia.intf.types.LBreak v1 = o1.getNext ();
		elmevio.sybelia.intf.types.LBreak v2 = o2.getNext ();
		// Two nulls compare equal here, although the construction paths shown never store null.
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	/**
	* Member Equality
	*/
	private static bool eqHeadersLimit(elmevio.sybelia.intf.types.PageLimit o1, elmevio.sybelia.intf.types.PageLimit o2) {
		elmevio.sybelia.intf.types.HeadersLimit v1 = o1.getHeadersLimit ();
		elmevio.sybelia.intf.types.HeadersLimit v2 = o2.getHeadersLimit ();
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	// Default string converter
	public override System.String ToString()
	{
		// Output looks like "{next=..., headersLimit=...}", using each member's ToString.
		StringBuffer b = new StringBuffer ();
		b.append ("{");
		b.append ("next=");
		b.append (((System.Object) this.getNext ()));
		b.append (", ");
		b.append ("headersLimit=");
		b.append (((System.Object) this.getHeadersLimit ()));
		b.append ("}");
		return b.ToString ();
	}
	
	public override int GetHashCode()
	{
		if(hash==0)
		{
			int value;
			value=TYPE_HASH;
			// The member hashes get different offsets before the XOR, so equal member hashes do
			// not cancel out to TYPE_HASH alone.
			value^=next.GetHashCode()+(-605820861);
			value^=headersLimit.GetHashCode()+156613925;
			// A zero result is replaced with TYPE_HASH so that the cached value is never mistaken
			// for an empty cache.
			hash=(value!=0?value:TYPE_HASH);
		}

		return hash;
	}
	
	public new virtual System.Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	} 

	
}
//[#J+]
}
