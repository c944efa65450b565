/*
 * Holds, as an immutable value, a user id and a new element style, and requires both to be
 * non-null. create and the set methods enforce this, and the set methods return a changed copy
 * instead of altering the instance. Equality checks the user id and then the style, and ToString
 * renders both as {userId=..., style=...}. GetHashCode computes its value once and caches it in a
 * field where 0 means not yet computed.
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
public class ChangeChartIntoGridCmd : ImmObject {
	
	/// <summary>
	/// constructors:
	/// </summary>
	
	private ChangeChartIntoGridCmd(System.String userId, elmevio.manip.intf.types.NewElemStyle style)
	{
		this.userId = userId;
		this.style = style;
	}
	
	/// <summary>
	/// instance creation methods:
	/// </summary>
	
	public static ChangeChartIntoGridCmd create(System.String userId, elmevio.manip.intf.types.NewElemStyle style)
	{
		SchemaException.ensure(userId != null);
		SchemaException.ensure(style != null);
		return new ChangeChartIntoGridCmd(userId, style);
	}
	
	/// <summary>
	/// attribute access methods:
	/// </summary>
	
	public virtual System.String getUserId()
	{
		return this.userId;
	}
	
	public virtual elmevio.manip.intf.types.NewElemStyle getStyle()
	{
		return this.style;
	}
	
	public virtual ChangeChartIntoGridCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId != null);
		return new ChangeChartIntoGridCmd(userId, this.style);
	}
	
	public virtual ChangeChartIntoGridCmd setStyle(elmevio.manip.intf.types.NewElemStyle style)
	{
		SchemaException.ensure(style != null);
		// The unqualified userId is the instance field, as no parameter shadows it here, so the
		// copy keeps this command's user id.
		return new ChangeChartIntoGridCmd(userId, style);
	}
	
	/// <summary>
	/// object comparison methods:
	/// </summary>
	
	public override System.Boolean Equals(System.Object obj)
	{
		return obj is ChangeChartIntoGridCmd && eq((ChangeChartIntoGridCmd)obj);
	}
	
	public virtual System.Boolean eq(ChangeChartIntoGridCmd obj)
	{
		// Returns true at once for the same reference; otherwise a null obj gives false, and the
		// style is compared only when the user ids match.
		return this == obj || obj != null && eqUserId(this, obj) && eqStyle(this, obj);
	}
	
	private static System.Boolean eqUserId(ChangeChartIntoGridCmd o1, ChangeChartIntoGridCmd o2)
	{
		System.String id1 = o1.getUserId();
		System.String id2 = o2.getUserId();
		return id1 == null ? id2 == null : id2 != null && StringImpl.equals(id1, id2);
	}
	
	private static System.Boolean eqStyle(ChangeChartIntoGridCmd o1, ChangeChartIntoGridCmd o2)
	{
		elmevio.manip.intf.types.NewElemStyle style1 = o1.getStyle();
		elmevio.manip.intf.types.NewElemStyle style2 = o2.getStyle();
		return style1 == null ? style2 == null : style2 != null && style1.eq(style2);
	}
	
	/// <summary>
	/// stringification methods:
	/// </summary>
	
	public override System.String ToString()
	{
		StringBuffer s = new StringBuffer();
		s.append("{");
		s.append("userId="); s.append(getUserId()); s.append(", ");
		s.append("style="); s.append(getStyle());
		s.append("}");
		return s.ToString();
	}
	
	/// <summary>
	/// hash-coding methods:
	/// </summary>
	
	private const int TYPE_HASH = 1297560262;
	
	private int hash = 0;
	
	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hashCode = TYPE_HASH;
			hashCode ^= StringImpl.hashCode(this.userId) + 2134472598;
			hashCode ^= this.style.GetHashCode() + -1595512223;
			// Because the stored value is never 0, the fields are combined only on the first call,
			// and later calls return the cached value.
			this.hash = hashCode != 0 ? hashCode : TYPE_HASH; // make sure we don't hash to 0.
		}
		return this.hash;
	}
	
	
	/// <summary>
	/// attributes declarations:
	/// </summary>
	
	private readonly System.String userId;
	private readonly elmevio.manip.intf.types.NewElemStyle style;
}
}
