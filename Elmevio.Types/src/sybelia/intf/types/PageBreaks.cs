/*
 * Immutable record of three parts: a RSLinePtrs named ptrs, a HeadersLimits, and a
 * FirstDirtyPageNr named firstDirty. The create method and each set method refuse null for every
 * part. Each set method returns a new PageBreaks that shares the two untouched parts with the
 * receiver. eq compares the parts in declaration order through their own eq methods, and
 * GetHashCode combines the part hashes once and caches the result.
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
 * valueType PageBreaks  hash = -1503294749{
	 *	ptrs : RSLinePtrs
 *	headersLimits : HeadersLimits
 *	firstDirty : FirstDirtyPageNr
 * }
 * </code>
 **/
//[#J-]
public class PageBreaks : 
	schema.runtime.datatypes.ImmObject
{	
	// hashcode caching
	private const int TYPE_HASH = - 1503294749;
	/// <summary>
	/// Hash cache, where 0 means not yet computed. A fresh instance from create or a set method
	/// starts empty and computes its own hash on first use.
	/// </summary>
	private int hash = 0;

	// Implementation	
	private readonly elmevio.reportschema.RSLinePtrs ptrs;
	private readonly elmevio.sybelia.intf.types.HeadersLimits headersLimits;
	private readonly elmevio.reportschema.FirstDirtyPageNr firstDirty;
	
	/// <summary>
	/// Takes the parts as given. Every caller shown here has already checked them for null, so the
	/// getters return non-null values.
	/// </summary>
	private PageBreaks(elmevio.reportschema.RSLinePtrs ptrs, elmevio.sybelia.intf.types.HeadersLimits headersLimits, elmevio.reportschema.FirstDirtyPageNr firstDirty)
	{
		this.ptrs = ptrs;
		this.headersLimits = headersLimits;
		this.firstDirty = firstDirty;
	}

/**
* Construction
*/
	public static elmevio.sybelia.intf.types.PageBreaks create(elmevio.reportschema.RSLinePtrs ptrs, elmevio.sybelia.intf.types.HeadersLimits headersLimits, elmevio.reportschema.FirstDirtyPageNr firstDirty)
	{
		// All three parts are required. A PageBreaks with a missing part cannot be built through
		// create.
		schema.runtime.err.SchemaException.ensure(ptrs != null);
		schema.runtime.err.SchemaException.ensure(headersLimits != null);
		schema.runtime.err.SchemaException.ensure(firstDirty != null);
		return new elmevio.sybelia.intf.types.PageBreaks(ptrs, headersLimits, firstDirty);
	}
	
/**
* Access to member slot
*/
	public virtual elmevio.reportschema.RSLinePtrs getPtrs()
	{
		return ptrs;
	}
	

/**
* Access to member slot
*/
	public virtual elmevio.sybelia.intf.types.HeadersLimits getHeadersLimits()
	{
		return headersLimits;
	}
	

/**
* Access to member slot
*/
	public virtual elmevio.reportschema.FirstDirtyPageNr getFirstDirty()
	{
		return firstDirty;
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.PageBreaks setPtrs(elmevio.reportschema.RSLinePtrs ptrs)
	{
		schema.runtime.err.SchemaException.ensure(ptrs != null);
		// Only ptrs changes. headersLimits and firstDirty are the same objects the receiver holds,
		// so this call does not copy them.
		return new elmevio.sybelia.intf.types.PageBreaks(ptrs, this.headersLimits, this.firstDirty);
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.PageBreaks setHeadersLimits(elmevio.sybelia.intf.types.HeadersLimits headersLimits)
	{
		schema.runtime.err.SchemaException.ensure(headersLimits != null);
		return new elmevio.sybelia.intf.types.PageBreaks(this.ptrs, headersLimits, this.firstDirty);
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.PageBreaks setFirstDirty(elmevio.reportschema.FirstDirtyPageNr firstDirty)
	{
		schema.runtime.err.SchemaException.ensure(firstDirty != null);
		return new elmevio.sybelia.intf.types.PageBreaks(this.ptrs, this.headersLimits, firstDirty);
	}
	
		
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		return (obj is elmevio.sybelia.intf.types.PageBreaks && eq((elmevio.sybelia.intf.types.PageBreaks)obj));
	}
	
	/**
	 * Equality
	 **/
	public virtual bool eq(elmevio.sybelia.intf.types.PageBreaks obj)
	{
		if (obj == null)
			return false;
		if ((System.Object) this == (System.Object) obj)
			return true;
		// The parts are compared in order ptrs, headersLimits, firstDirty, and the first mismatch
		// stops the comparison. Each part type must supply an eq method for this to work.
		return eqPtrs(this, obj) && eqHeadersLimits(this, obj) && eqFirstDirty(this, obj);
	}	
	
	
	/**
	* Member Equality
	*/
	private static bool eqPtrs(elmevio.sybelia.intf.types.PageBreaks o1, elmevio.sybelia.intf.types.PageBreaks o2) {
		elmevio.reportschema.RSLinePtrs v1 = o1.getPtrs ();
		elmevio.reportschema.RSLinePtrs v2 = o2.getPtrs ();
		// Two nulls count as equal and a single null counts as unequal, although construction here
		// never lets a null in.
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	/**
	* Member Equality
	*/
	private static bool eqHeadersLimits(elmevio.sybelia.intf.types.PageBreaks o1, elmevio.sybelia.intf.types.PageBreaks o2) {
		elmevio.sybelia.intf.types.HeadersLimits v1 = o1.getHeadersLimits ();
		elmevio.sybelia.intf.types.HeadersLimits v2 = o2.getHeadersLimits ();
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	/**
	* Member Equality
	*/
	private static bool eqFirstDirty(elmevio.sybelia.intf.types.PageBreaks o1, elmevio.sybelia.intf.types.PageBreaks o2) {
		elmevio.reportschema.FirstDirtyPageNr v1 = o1.getFirstDirty ();
		elmevio.reportschema.FirstDirtyPageNr v2 = o2.getFirstDirty ();
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	// Default string converter
	public override System.String ToString()
	{
		// Prints as "{ptrs=..., headersLimits=..., firstDirty=...}", with each part printed by its
		// own ToString.
		StringBuffer b = new StringBuffer ();
		b.append ("{");
		b.append ("ptrs=");
		b.append (((System.Object) this.getPtrs ()));
		b.append (", ");
		b.append ("headersLimits=");
		b.append (((System.Object) this.getHeadersLimits ()));
		b.append (", ");
		b.append ("firstDirty=");
		b.append (((System.Object) this.getFirstDirty ()));
		b.append ("}");
		return b.ToString ();
	}
	
	public override int GetHashCode()
	{
		if(hash==0)
		{
			int value;
			value=TYPE_HASH;
			// Each part hash is shifted by its own constant before the XOR. Because of this, equal
			// part hashes do not cancel each other out.
			value^=ptrs.GetHashCode()+(-605747051);
			value^=headersLimits.GetHashCode()+560064494;
			value^=firstDirty.GetHashCode()+2014457938;
			// A combined value of 0 is stored as TYPE_HASH instead, so the cache check treats the
			// hash as computed.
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
