using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using Array_provider = elmevio.manip.impl.structmanip.ReportManip;
using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
using RSSel = elmevio.reportschema.selAndPtrs.RSSel;

namespace elmevio.manip.impl.complex
{
	/// <summary>
	/// Finds the report content that a selection belongs to.
	/// </summary>
	public class ContentSel
	{
		//-----Public methods for module : ContentSel
		//-----public method : ContentSel.getContentPtr
		/// <summary>
		/// Generated from method : getContentPtr in file : ContentSel.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="sel">IN</param>
		public static RSReportContPtr getContentPtr(RSSel sel)
		{
			do
			{
				// Each selection kind keeps its content pointer in a different place. For a caret
				// selection it is the prefix, and for a normal selection it is the context.
				// Selection kinds not listed here, grid cells for example, throw an inconsistent
				// schema error.
				if (sel.isCaret())
				{
					return sel.asCaret().getPrefix();
				}
				if (sel.isNormal())
				{
					return sel.asNormal().getContext();
				}
				if (sel.isGrid())
				{
					return sel.asGrid().getGridPtr().getContent();
				}
				if (sel.isTable())
				{
					return sel.asTable().getTablePtr().getContent();
				}
				if (sel.isIter())
				{
					return sel.asIter().getIterPtr().getContent();
				}

				throw ManipErrors.inconsistentSchema();
			}
			while (false);
		}
		//-----public method : ContentSel.getContentArray
		/// <summary>
		/// Generated from method : getContentArray in file : ContentSel.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		public static elmevio.reportschema.selAndPtrs.RSContentStrArray getContentArray(ReportSchema report, RSSel sel)
		{
			var contentArray = Array_provider.getContentArray(report, sel);

			return contentArray;
		}
	} // CLASS : ContentSel 
} // PACKAGE : elmevio.manip.impl.complex
