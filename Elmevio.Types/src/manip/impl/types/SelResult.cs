/*
 * Packages a ReportSchema, an RSClipboard block and an RSCaretArray as one result. create and the
 * setters reject nulls, and a setter copies the two untouched fields into a fresh SelResult
 * instead of changing this one. A SelResult equals only another SelResult whose three parts are
 * pairwise eq, and GetHashCode derives a cached value from the same three parts.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class SelResult: ImmObject
{
	private const int TYPE_HASH = -254122761;

	/// <summary>
	/// Filled lazily by GetHashCode and left at 0 until the first call.
	/// </summary>
	private int hash;
	private readonly ReportSchema report;
	private readonly RSClipboard selBlock;
	private readonly RSCaretArray ptrs;

	private SelResult(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		this.hash = 0;
		this.report = report;
		this.selBlock = selBlock;
		this.ptrs = ptrs;
	}

	/// <summary>
	/// The private constructor skips checks, so this factory and the setters are where the non-null
	/// rule is enforced.
	/// </summary>
	public static SelResult create(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		SchemaException.ensure(report != null);
		SchemaException.ensure(selBlock != null);
		SchemaException.ensure(ptrs != null);
		var result = new SelResult(report, selBlock, ptrs);
		return result;
	}

	public virtual ReportSchema getReport()
	{
		var result = report;
		return result;
	}

	public virtual RSClipboard getSelBlock()
	{
		var result = selBlock;
		return result;
	}

	public virtual RSCaretArray getPtrs()
	{
		var result = ptrs;
		return result;
	}

	public virtual SelResult setReport(ReportSchema report)
	{
		SchemaException.ensure(report != null);
		var result = new SelResult(report, selBlock, ptrs);
		return result;
	}

	public virtual SelResult setSelBlock(RSClipboard selBlock)
	{
		SchemaException.ensure(selBlock != null);
		var result = new SelResult(report, selBlock, ptrs);
		return result;
	}

	public virtual SelResult setPtrs(RSCaretArray ptrs)
	{
		SchemaException.ensure(ptrs != null);
		var result = new SelResult(report, selBlock, ptrs);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is SelResult && eq((SelResult) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual bool eq(SelResult obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		// Parts are compared report first, then selBlock, then ptrs, and the && chain stops at the
		// first mismatch.
		var result =
			eqReport(this, obj)
			&& eqSelBlock(this, obj)
			&& eqPtrs(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqReport(SelResult o1, SelResult o2)
	{
		var m1 = o1.getReport();
		var m2 = o2.getReport();
		// Two nulls match and a single null does not; otherwise ReportSchema.eq decides.
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqSelBlock(SelResult o1, SelResult o2)
	{
		var m1 = o1.getSelBlock();
		var m2 = o2.getSelBlock();
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqPtrs(SelResult o1, SelResult o2)
	{
		var a1 = o1.getPtrs();
		var a2 = o2.getPtrs();
		var result = (a1 == null ? a2 == null : a2 != null && a1.eq(a2)) ? 1 : 0;
		return (result != 0);
	}

	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("{");
		result.append("report=");
		result.append((object) getReport());
		result.append(", ");
		result.append("selBlock=");
		result.append((object) getSelBlock());
		result.append(", ");
		result.append("ptrs=");
		result.append((object) getPtrs());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		// If TYPE_HASH XOR the three offset part hashes came out as exactly 0, hash would be set
		// to TYPE_HASH (-254122761). A later call then still sees a non-zero cache and skips the
		// recomputation.
		if(hash == 0) {
			var h = TYPE_HASH;
			h ^= report.GetHashCode() + 2035981956;
			h ^= selBlock.GetHashCode() + -339872349;
			h ^= ptrs.GetHashCode() + -605747051;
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
