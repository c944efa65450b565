/*
 * Declares styling on a selection: two editing members apply a paragraph or border modifier and
 * return ManipResult, and getSelectionStyle reads the style back.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface StyleManip
	{
		ManipResult applyStyle(ManipParStyle modifier,ReportSchema report,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult applyBorderStyle(BorderModifier modifier,ReportSchema report,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);


		/// <summary>
		/// The font-style argument's name marks it as optional.
		/// </summary>
		ManipStyle getSelectionStyle(ReportSchema report,RSSel sel,ManipFontStyle styleOrNull);
		
	}
}
