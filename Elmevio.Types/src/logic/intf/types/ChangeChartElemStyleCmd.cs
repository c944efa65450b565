/*
 * Holds, as an immutable value, a user id, a chart element place and a chart style modification,
 * and requires all three to be non-null. Instances come only from create or from the set methods.
 * Each of these checks the new value and returns a fresh copy with that one field replaced, so
 * every instance has non-null fields and none is changed after construction. Equality compares the
 * three fields in order through eq. The hash code is computed on the first request and then reused
 * from a cached field.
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
public class ChangeChartElemStyleCmd : ImmObject {
	
	/// <summary>
	/// constructors:
	/// </summary>
	
	private ChangeChartElemStyleCmd(System.String userId, elmevio.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, elmevio.reportschema.document.ChartStyleModify chartModify)
	{
		this.userId = userId;
		this.chartElemPtr = chartElemPtr;
		this.chartModify = chartModify;
	}
	
	/// <summary>
	/// instance creation methods:
	/// </summary>
	
	public static ChangeChartElemStyleCmd create(System.String userId, elmevio.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, elmevio.reportschema.document.ChartStyleModify chartModify)
	{
		// A null argument fails here through SchemaException.ensure before any object exists,
		// which is what lets GetHashCode dereference the fields without a null check.
		SchemaException.ensure(userId != null);
		SchemaException.ensure(chartElemPtr != null);
		SchemaException.ensure(chartModify != null);
		return new ChangeChartElemStyleCmd(userId, chartElemPtr, chartModify);
	}
	
	/// <summary>
	/// attribute access methods:
	/// </summary>
	
	public virtual System.String getUserId()
	{
		return this.userId;
	}
	
	public virtual elmevio.reportschema.selAndPtrs.RSChartElemPlace getChartElemPtr()
	{
		return this.chartElemPtr;
	}
	
	public virtual elmevio.reportschema.document.ChartStyleModify getChartModify()
	{
		return this.chartModify;
	}
	
	/// <summary>
	/// Each set method leaves this instance as it is and returns a new one; callers must keep the
	/// returned value, since discarding it loses the change.
	/// </summary>
	public virtual ChangeChartElemStyleCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId != null);
		return new ChangeChartElemStyleCmd(userId, this.chartElemPtr, this.chartModify);
	}
	
	public virtual ChangeChartElemStyleCmd setChartElemPtr(elmevio.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr)
	{
		SchemaException.ensure(chartElemPtr != null);
		return new ChangeChartElemStyleCmd(this.userId, chartElemPtr, this.chartModify);
	}
	
	public virtual ChangeChartElemStyleCmd setChartModify(elmevio.reportschema.document.ChartStyleModify chartModify)
	{
		SchemaException.ensure(chartModify != null);
		return new ChangeChartElemStyleCmd(this.userId, this.chartElemPtr, chartModify);
	}
	
	/// <summary>
	/// object comparison methods:
	/// </summary>
	
	public override System.Boolean Equals(System.Object obj)
	{
		return obj is ChangeChartElemStyleCmd && eq((ChangeChartElemStyleCmd)obj);
	}
	
	public virtual System.Boolean eq(ChangeChartElemStyleCmd obj)
	{
		// && binds tighter than ||, so this reads as same reference, or a non-null obj whose
		// fields all match; the checks stop at the first mismatch, e.g. equal user ids but
		// different element places never reach eqChartModify.
		return this == obj || obj != null && eqUserId(this, obj) && eqChartElemPtr(this, obj) && eqChartModify(this, obj);
	}
	
	private static System.Boolean eqUserId(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2)
	{
		System.String id1 = o1.getUserId();
		System.String id2 = o2.getUserId();
		return id1 == null ? id2 == null : id2 != null && StringImpl.equals(id1, id2);
	}
	
	private static System.Boolean eqChartElemPtr(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2)
	{
		elmevio.reportschema.selAndPtrs.RSChartElemPlace ptr1 = o1.getChartElemPtr();
		elmevio.reportschema.selAndPtrs.RSChartElemPlace ptr2 = o2.getChartElemPtr();
		return ptr1 == null ? ptr2 == null : ptr2 != null && ptr1.eq(ptr2);
	}
	
	private static System.Boolean eqChartModify(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2)
	{
		elmevio.reportschema.document.ChartStyleModify mod1 = o1.getChartModify();
		elmevio.reportschema.document.ChartStyleModify mod2 = o2.getChartModify();
		return mod1 == null ? mod2 == null : mod2 != null && mod1.eq(mod2);
	}
	
	/// <summary>
	/// stringification methods:
	/// </summary>
	
	public override System.String ToString()
	{
		StringBuffer s = new StringBuffer();
		s.append("{");
		s.append("userId="); s.append(getUserId()); s.append(", ");
		s.append("chartElemPtr="); s.append(getChartElemPtr()); s.append(", ");
		s.append("chartModify="); s.append(getChartModify());
		s.append("}");
		return s.ToString();
	}
	
	/// <summary>
	/// hash-coding methods:
	/// </summary>
	
	private const int TYPE_HASH = 5266310;
	
	/// <summary>
	/// Zero marks the hash as not yet computed; GetHashCode never stores zero, so once computed the
	/// value is not recomputed.
	/// </summary>
	private int hash = 0;
	
	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hashCode = TYPE_HASH;
			// Each field hash is offset by its own constant before being XORed into the seed, and
			// additions that overflow wrap around in C#'s default unchecked context. Equal
			// commands get equal hashes only as far as each field's GetHashCode agrees with its
			// eq.
			hashCode ^= StringImpl.hashCode(this.userId) + 2134472598;
			hashCode ^= this.chartElemPtr.GetHashCode() + 2087889009;
			hashCode ^= this.chartModify.GetHashCode() + -1501993240;
			this.hash = hashCode != 0 ? hashCode : TYPE_HASH; // make sure we don't hash to 0.
		}
		return this.hash;
	}
	
	
	/// <summary>
	/// attributes declarations:
	/// </summary>
	
	private readonly System.String userId;
	private readonly elmevio.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr;
	private readonly elmevio.reportschema.document.ChartStyleModify chartModify;
}
}
