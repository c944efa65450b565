/*
 * Holds, as an immutable value, a user id and a Length, and requires both to be non-null. create,
 * setUserId and setLength enforce this, and the set methods return a new instance rather than
 * changing this one. eq compares the user id through StringImpl.equals and the length through
 * Length.eq. GetHashCode caches a value built from both on its first call.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types {
public class ChangeDefHTabSizeCmd : ImmObject {
	
	/// <summary>
	/// constructors:
	/// </summary>
	
	private ChangeDefHTabSizeCmd(System.String userId, elmevio.reportschema.@base.Length length)
	{
		this.userId = userId;
		this.length = length;
	}
	
	/// <summary>
	/// instance creation methods:
	/// </summary>
	
	public static ChangeDefHTabSizeCmd create(System.String userId, elmevio.reportschema.@base.Length length)
	{
		SchemaException.ensure(userId != null);
		// Rejecting a null length here matters because GetHashCode calls length.GetHashCode()
		// without a guard.
		SchemaException.ensure(length != null);
		return new ChangeDefHTabSizeCmd(userId, length);
	}
	
	/// <summary>
	/// attribute access methods:
	/// </summary>
	
	public virtual System.String getUserId()
	{
		return this.userId;
	}
	
	public virtual elmevio.reportschema.@base.Length getLength()
	{
		return this.length;
	}
	
	public virtual ChangeDefHTabSizeCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId != null);
		return new ChangeDefHTabSizeCmd(userId, this.length);
	}
	
	public virtual ChangeDefHTabSizeCmd setLength(elmevio.reportschema.@base.Length length)
	{
		SchemaException.ensure(length != null);
		return new ChangeDefHTabSizeCmd(this.userId, length);
	}
	
	/// <summary>
	/// object comparison methods:
	/// </summary>
	
	public override System.Boolean Equals(System.Object obj)
	{
		return obj is ChangeDefHTabSizeCmd && eq((ChangeDefHTabSizeCmd)obj);
	}
	
	public virtual System.Boolean eq(ChangeDefHTabSizeCmd obj)
	{
		// A null obj yields false, and the length is compared only after the user ids match; e.g.
		// the same length with a different user id returns false without calling eqLength.
		return this == obj || obj != null && eqUserId(this, obj) && eqLength(this, obj);
	}
	
	private static System.Boolean eqUserId(ChangeDefHTabSizeCmd o1, ChangeDefHTabSizeCmd o2)
	{
		System.String id1 = o1.getUserId();
		System.String id2 = o2.getUserId();
		return id1 == null ? id2 == null : id2 != null && StringImpl.equals(id1, id2);
	}
	
	private static System.Boolean eqLength(ChangeDefHTabSizeCmd o1, ChangeDefHTabSizeCmd o2)
	{
		elmevio.reportschema.@base.Length len1 = o1.getLength();
		elmevio.reportschema.@base.Length len2 = o2.getLength();
		return len1 == null ? len2 == null : len2 != null && len1.eq(len2);
	}
	
	/// <summary>
	/// stringification methods:
	/// </summary>
	
	public override System.String ToString()
	{
		StringBuffer s = new StringBuffer();
		s.append("{");
		s.append("userId="); s.append(getUserId()); s.append(", ");
		s.append("length="); s.append(getLength());
		s.append("}");
		return s.ToString();
	}
	
	/// <summary>
	/// hash-coding methods:
	/// </summary>
	
	private const int TYPE_HASH = -1967133353;
	
	/// <summary>
	/// Zero stands for not yet computed; GetHashCode fills the value in lazily and never resets it,
	/// which holds because both fields are readonly.
	/// </summary>
	private int hash = 0;
	
	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hashCode = TYPE_HASH;
			hashCode ^= StringImpl.hashCode(this.userId) + 2134472598;
			// Overflow in the addition wraps in C#'s default unchecked context, so any field hash
			// is accepted.
			hashCode ^= this.length.GetHashCode() + 1864139830;
			this.hash = hashCode != 0 ? hashCode : TYPE_HASH; // make sure we don't hash to 0.
		}
		return this.hash;
	}
	
	
	/// <summary>
	/// attributes declarations:
	/// </summary>
	
	private readonly System.String userId;
	private readonly elmevio.reportschema.@base.Length length;
}
}
