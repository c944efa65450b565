/*
 * Immutable value that pairs two Point corners, leftCorner and rightCorner. create and both set
 * methods reject null corners. Each set method returns a new ObjectSize with one corner replaced
 * and the other shared, leaving the receiver unchanged. Equality compares both corners with
 * Point.eq, and the hash mixes the two corner hashes and is cached after the first call.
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
 * valueType ObjectSize  hash = -1234691072{
	 *	leftCorner : Point
 *	rightCorner : Point
 * }
 * </code>
 **/
//[#J-]

public class ObjectSize : 
	schema.runtime.datatypes.ImmObject
{	
	// hashcode caching
	private const int TYPE_HASH = - 1234691072;
	/// <summary>
	/// Lazily filled hash cache, where 0 means not yet computed. Each instance returned by a set
	/// method starts at 0 and computes its own hash.
	/// </summary>
	private int hash = 0;

	// Implementation	
	private readonly elmevio.sybelia.intf.types.Point leftCorner;
	private readonly elmevio.sybelia.intf.types.Point rightCorner;
	
	/// <summary>
	/// Stores the corners without checks. Only create and the set methods call it, and they test
	/// for null first.
	/// </summary>
	private ObjectSize(elmevio.sybelia.intf.types.Point leftCorner, elmevio.sybelia.intf.types.Point rightCorner)
	{
		this.leftCorner = leftCorner;
		this.rightCorner = rightCorner;
	}

/**
* Construction
*/
	public static elmevio.sybelia.intf.types.ObjectSize create(elmevio.sybelia.intf.types.Point leftCorner, elmevio.sybelia.intf.types.Point rightCorner)
	{
		schema.runtime.err.SchemaException.ensure(leftCorner != null);
		schema.runtime.err.SchemaException.ensure(rightCorner != null);
		return new elmevio.sybelia.intf.types.ObjectSize(leftCorner, rightCorner);
	}
	
/**
* Access to member slot
*/
	public virtual elmevio.sybelia.intf.types.Point getLeftCorner()
	{
		return leftCorner;
	}
	

/**
* Access to member slot
*/
	public virtual elmevio.sybelia.intf.types.Point getRightCorner()
	{
		return rightCorner;
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.ObjectSize setLeftCorner(elmevio.sybelia.intf.types.Point leftCorner)
	{
		schema.runtime.err.SchemaException.ensure(leftCorner != null);
		// Builds a new instance with the replaced left corner; the right corner is the same object
		// as before.
		return new elmevio.sybelia.intf.types.ObjectSize(leftCorner, this.rightCorner);
	}
	

/**
* Replacement of member
*/
	virtual public elmevio.sybelia.intf.types.ObjectSize setRightCorner(elmevio.sybelia.intf.types.Point rightCorner)
	{
		schema.runtime.err.SchemaException.ensure(rightCorner != null);
		return new elmevio.sybelia.intf.types.ObjectSize(this.leftCorner, rightCorner);
	}
	
		
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		return (obj is elmevio.sybelia.intf.types.ObjectSize && eq((elmevio.sybelia.intf.types.ObjectSize)obj));
	}
	
	/**
	 * Equality
	 **/
	public virtual bool eq(elmevio.sybelia.intf.types.ObjectSize obj)
	{
		if (obj == null)
			return false;
		if ((System.Object) this == (System.Object) obj)
			return true;
		// The left corners are compared first, and the right corners are compared only when the
		// left ones match.
		return eqLeftCorner(this, obj) && eqRightCorner(this, obj);
	}	
	
	
	/**
	* Member Equality
	*/
	private static bool eqLeftCorner(elmevio.sybelia.intf.types.ObjectSize o1, elmevio.sybelia.intf.types.ObjectSize o2) {
		elmevio.sybelia.intf.types.Point v1 = o1.getLeftCorner ();
		elmevio.sybelia.intf.types.Point v2 = o2.getLeftCorner ();
		// Two null corners count as equal here, even though the construction paths shown never
		// store null.
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	/**
	* Member Equality
	*/
	private static bool eqRightCorner(elmevio.sybelia.intf.types.ObjectSize o1, elmevio.sybelia.intf.types.ObjectSize o2) {
		elmevio.sybelia.intf.types.Point v1 = o1.getRightCorner ();
		elmevio.sybelia.intf.types.Point v2 = o2.getRightCorner ();
		return ((v1 == null)?(v2 == null):(((v2 != null) && v1.eq (v2))));
	}
	// Default string converter
	public override System.String ToString()
	{
		// Output takes the form "{leftCorner=..., rightCorner=...}", with each corner printed
		// through Point's own ToString.
		StringBuffer b = new StringBuffer ();
		b.append ("{");
		b.append ("leftCorner=");
		b.append (((System.Object) this.getLeftCorner ()));
		b.append (", ");
		b.append ("rightCorner=");
		b.append (((System.Object) this.getRightCorner ()));
		b.append ("}");
		return b.ToString ();
	}
	
	public override int GetHashCode()
	{
		if(hash==0)
		{
			int value;
			value=TYPE_HASH;
			// Each corner hash gets its own constant offset before the XOR. Without the offsets,
			// two equal corner hashes would cancel each other out.
			value^=leftCorner.GetHashCode()+(-438976884);
			value^=rightCorner.GetHashCode()+(-1376902079);
			// A zero result is replaced with TYPE_HASH so that the cache test above keeps working.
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
