#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

/// <summary>
/// Immutable result of a selection: the report, the selected block as clipboard content, and the
/// caret array. Each setter returns a new instance.
/// </summary>
public class SelResult: ImmObject
{
	private const int TYPE_HASH = -254122761;

	private int hash;
	private readonly ReportSchema report;
	private readonly RSClipboard selBlock;
	private readonly RSCaretArray ptrs;

	/// <summary>
	/// Reached only through create and the setters, which all refuse null arguments.
	/// </summary>
	private SelResult(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		// New instances, including those made by the setters, start with no cached hash.
		this.hash = 0;
		this.report = report;
		this.selBlock = selBlock;
		this.ptrs = ptrs;
	}

	public static SelResult create(ReportSchema report, RSClipboard selBlock, RSCaretArray ptrs)
	{
		SchemaException.ensure(report != null);
		SchemaException.ensure(selBlock != null);
		SchemaException.ensure(ptrs != null);
		var result_ = new SelResult(report, selBlock, ptrs);
		return result_;
	}

	public virtual ReportSchema getReport()
	{
		var result_ = report;
		return result_;
	}

	public virtual RSClipboard getSelBlock()
	{
		var result_ = selBlock;
		return result_;
	}

	public virtual RSCaretArray getPtrs()
	{
		var result_ = ptrs;
		return result_;
	}

	public virtual SelResult setReport(ReportSchema report)
	{
		SchemaException.ensure(report != null);
		var result_ = new SelResult(report, selBlock, ptrs);
		return result_;
	}

	public virtual SelResult setSelBlock(RSClipboard selBlock)
	{
		SchemaException.ensure(selBlock != null);
		var result_ = new SelResult(report, selBlock, ptrs);
		return result_;
	}

	public virtual SelResult setPtrs(RSCaretArray ptrs)
	{
		SchemaException.ensure(ptrs != null);
		var result_ = new SelResult(report, selBlock, ptrs);
		return result_;
	}

	public override bool Equals(object obj)
	{
		var result_ = obj is SelResult && eq((SelResult) obj) ? 1 : 0;
		return (result_ != 0);
	}

	public virtual bool eq(SelResult obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		// All three fields must match. The report is compared first, and a mismatch there skips
		// the other two checks.
		var result_ =
			eqReport(this, obj)
			&& eqSelBlock(this, obj)
			&& eqPtrs(this, obj) ? 1 : 0;
		return (result_ != 0);
	}

	private static bool eqReport(SelResult o1, SelResult o2)
	{
		var m1 = o1.getReport();
		var m2 = o2.getReport();
		var result_ = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result_ != 0);
	}

	private static bool eqSelBlock(SelResult o1, SelResult o2)
	{
		var m1 = o1.getSelBlock();
		var m2 = o2.getSelBlock();
		var result_ = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result_ != 0);
	}

	private static bool eqPtrs(SelResult o1, SelResult o2)
	{
		var a1 = o1.getPtrs();
		var a2 = o2.getPtrs();
		var result_ = (a1 == null ? a2 == null : a2 != null && a1.eq(a2)) ? 1 : 0;
		return (result_ != 0);
	}

	public override string ToString()
	{
		var result_ = new StringBuffer();
		result_.append("{");
		result_.append("report=");
		result_.append((object) getReport());
		result_.append(", ");
		result_.append("selBlock=");
		result_.append((object) getSelBlock());
		result_.append(", ");
		result_.append("ptrs=");
		result_.append((object) getPtrs());
		result_.append("}");
		return result_.ToString();
	}

	public override int GetHashCode()
	{
		// Computed lazily. Each field's hash is offset by its own fixed constant and then XORed
		// in, so equal objects give equal hashes.
		if(hash == 0) {
			var result_ = TYPE_HASH;
			result_ ^= report.GetHashCode() + 2035981956;
			result_ ^= selBlock.GetHashCode() + -339872349;
			result_ ^= ptrs.GetHashCode() + -605747051;
			// Zero is the "not computed" marker, so a zero result is stored as TYPE_HASH instead.
			hash = result_ != 0 ? result_ : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result_ = base.MemberwiseClone();
		return result_;
	}
}
}
