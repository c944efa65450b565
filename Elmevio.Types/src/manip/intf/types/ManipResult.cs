/*
 * Bundles what a manipulation returns as an immutable value: the resulting ReportSchema, a caret,
 * a dual caret array and optional page breaks. create and each set method build a new instance
 * after checking that report, caret and caretArray are non-null, so page breaks are the only field
 * that can be absent. eq, Equals and GetHashCode compare and hash all four fields, so equal
 * results can be used in place of each other as keys.
 */
namespace elmevio.manip.intf.types
{
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema;
using elmevio.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ManipResult : ImmObject
{
		private const int TYPE_HASH = 1607293790;
		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly ReportSchema report;
		private readonly RSLinePtrs pageBreaks;
		private readonly CaretResult caret;
		private readonly RSDualCaretArray caretArray;
		
		private ManipResult(ReportSchema report, RSLinePtrs pageBreaks, CaretResult caret, RSDualCaretArray caretArray)
		{
			this.report = report;
			this.pageBreaks = pageBreaks;
			this.caret = caret;
			this.caretArray = caretArray;
		}
		
		/// <summary>
		/// pageBreaksOrNull is stored as given; the other three arguments are checked through
		/// SchemaException.ensure.
		/// </summary>
		public static ManipResult create(ReportSchema report, RSLinePtrs pageBreaksOrNull, CaretResult caret, RSDualCaretArray caretArray)
		{
			SchemaException.ensure(report != null);
			SchemaException.ensure(caret != null);
			SchemaException.ensure(caretArray != null);
			ManipResult result = new ManipResult(report, pageBreaksOrNull, caret, caretArray);
			return result;
		}
		
		public virtual ReportSchema getReport()
		{
			ReportSchema result = report;
			return result;
		}
		
		/// <summary>
		/// Returns null when no page breaks were supplied.
		/// </summary>
		public virtual RSLinePtrs tryGetPageBreaks()
		{
			RSLinePtrs result = pageBreaks;
			return result;
		}
		
		public virtual CaretResult getCaret()
		{
			CaretResult result = caret;
			return result;
		}
		
		public virtual RSDualCaretArray getCaretArray()
		{
			RSDualCaretArray result = caretArray;
			return result;
		}
		
		/// <summary>
		/// Returns a new result with only report replaced; this instance is unchanged, and the same
		/// holds for every set method below.
		/// </summary>
		public virtual ManipResult setReport(ReportSchema report)
		{
			SchemaException.ensure(report != null);
			ManipResult result = new ManipResult(report, pageBreaks, caret, caretArray);
			return result;
		}
		
		/// <summary>
		/// Null clears the page breaks in the returned copy.
		/// </summary>
		public virtual ManipResult setPageBreaks(RSLinePtrs pageBreaksOrNull)
		{
			ManipResult result = new ManipResult(report, pageBreaksOrNull, caret, caretArray);
			return result;
		}
		
		public virtual ManipResult setCaret(CaretResult caret)
		{
			SchemaException.ensure(caret != null);
			ManipResult result = new ManipResult(report, pageBreaks, caret, caretArray);
			return result;
		}
		
		public virtual ManipResult setCaretArray(RSDualCaretArray caretArray)
		{
			SchemaException.ensure(caretArray != null);
			ManipResult result = new ManipResult(report, pageBreaks, caret, caretArray);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = (obj is ManipResult) && eq((ManipResult)obj);
			return result;
		}
		
		/// <summary>
		/// After the null and identity checks, fields are compared in the order report, page
		/// breaks, caret, caret array, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(ManipResult obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqReport(this, obj) && ((eqPageBreaks(this, obj) && ((eqCaret(this, obj) && eqCaretArray(this, obj)))));
			}
			return result;
		}
		
		private static bool eqReport(ManipResult o1, ManipResult o2)
		{
			ReportSchema r1 = o1.getReport();
			ReportSchema r2 = o2.getReport();
			bool result = (r1 == null ? r2 == null : r2 != null && r1.eq(r2));
			return result;
		}
		
		/// <summary>
		/// Page breaks are the only field that can be null in a built instance, so this is the one
		/// helper where the null branches matter: two absent values are equal, and one absent value
		/// is not.
		/// </summary>
		private static bool eqPageBreaks(ManipResult o1, ManipResult o2)
		{
			RSLinePtrs p1 = o1.tryGetPageBreaks();
			RSLinePtrs p2 = o2.tryGetPageBreaks();
			bool result = (p1 == null ? p2 == null : p2 != null && p1.eq(p2));
			return result;
		}
		
		private static bool eqCaret(ManipResult o1, ManipResult o2)
		{
			CaretResult c1 = o1.getCaret();
			CaretResult c2 = o2.getCaret();
			bool result = (c1 == null ? c2 == null : c2 != null && c1.eq(c2));
			return result;
		}
		
		private static bool eqCaretArray(ManipResult o1, ManipResult o2)
		{
			RSDualCaretArray c1 = o1.getCaretArray();
			RSDualCaretArray c2 = o2.getCaretArray();
			bool result = (c1 == null ? c2 == null : c2 != null && c1.eq(c2));
			return result;
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("report=");
			result.append((object)getReport());
			result.append(", ");
			result.append("pageBreaks=");
			result.append((object)tryGetPageBreaks());
			result.append(", ");
			result.append("caret=");
			result.append((object)getCaret());
			result.append(", ");
			result.append("caretArray=");
			result.append((object)getCaretArray());
			result.append("}");
			String str = result.ToString();
			return str;
		}
		
		/// <summary>
		/// Cached after the first call. Absent page breaks add only their offset constant, and a
		/// zero XOR is replaced by TYPE_HASH so that the cache is not read as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= report.GetHashCode() + 2035981956;
				result ^= (pageBreaks != null ? pageBreaks.GetHashCode() + -1296248813 : -1296248813);
				result ^= caret.GetHashCode() + -1610861517;
				result ^= caretArray.GetHashCode() + 341112294;
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone, which shares report, caret and
			// caret array and keeps the cached hash.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
}
}
