/*
 * Pairs an RSLinePtrs of page breaks with an RSDualCaretArray as one result value. create and both
 * setters require each to be non-null, and each setter returns a new instance that keeps the other
 * field. Two results are equal when both parts are eq, and the hash code is worked out on first
 * use from the two part hashes and then reused.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class ShapeMappingResult: ImmObject
{
	private const int TYPE_HASH = 1579304074;

	/// <summary>
	/// 0 marks the hash as not yet computed.
	/// </summary>
	private int hash;
	private readonly RSLinePtrs pageBreaks;
	private readonly RSDualCaretArray caretArray;

	private ShapeMappingResult(RSLinePtrs pageBreaks, RSDualCaretArray caretArray)
	{
		this.hash = 0;
		this.pageBreaks = pageBreaks;
		this.caretArray = caretArray;
	}

	public static ShapeMappingResult create(RSLinePtrs pageBreaks, RSDualCaretArray caretArray)
	{
		SchemaException.ensure(pageBreaks != null);
		SchemaException.ensure(caretArray != null);
		var result = new ShapeMappingResult(pageBreaks, caretArray);
		return result;
	}

	public virtual RSLinePtrs getPageBreaks()
	{
		var result = pageBreaks;
		return result;
	}

	public virtual RSDualCaretArray getCaretArray()
	{
		var result = caretArray;
		return result;
	}

	public virtual ShapeMappingResult setPageBreaks(RSLinePtrs pageBreaks)
	{
		SchemaException.ensure(pageBreaks != null);
		var result = new ShapeMappingResult(pageBreaks, caretArray);
		return result;
	}

	public virtual ShapeMappingResult setCaretArray(RSDualCaretArray caretArray)
	{
		SchemaException.ensure(caretArray != null);
		var result = new ShapeMappingResult(pageBreaks, caretArray);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is ShapeMappingResult && eq((ShapeMappingResult) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual bool eq(ShapeMappingResult obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		// Page breaks are compared before the caret array, and a mismatch there skips the second
		// comparison.
		var result =
			eqPageBreaks(this, obj)
			&& eqCaretArray(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqPageBreaks(ShapeMappingResult o1, ShapeMappingResult o2)
	{
		var m1 = o1.getPageBreaks();
		var m2 = o2.getPageBreaks();
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqCaretArray(ShapeMappingResult o1, ShapeMappingResult o2)
	{
		var a1 = o1.getCaretArray();
		var a2 = o2.getCaretArray();
		var result = (a1 == null ? a2 == null : a2 != null && a1.eq(a2)) ? 1 : 0;
		return (result != 0);
	}

	/// <summary>
	/// Produces text such as {pageBreaks=..., caretArray=...}, with each part rendered by its own
	/// string conversion.
	/// </summary>
	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("{");
		result.append("pageBreaks=");
		result.append((object) getPageBreaks());
		result.append(", ");
		result.append("caretArray=");
		result.append((object) getCaretArray());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		// Adding a different constant to each part hash before the XOR means two equal part hashes
		// do not cancel to zero. A 0 result is replaced by TYPE_HASH so that 0 stays free as the
		// unset marker.
		if(hash == 0) {
			var h = TYPE_HASH;
			h ^= pageBreaks.GetHashCode() + -1296248813;
			h ^= caretArray.GetHashCode() + 341112294;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result = base.MemberwiseClone();
		return result;
	}
}
}
