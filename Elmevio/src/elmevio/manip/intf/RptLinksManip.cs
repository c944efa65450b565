/*
 * Declares report link handling. add, modify and remove each return a ManipResult, and the
 * remaining methods are lookups. A ContentSelPtr identifies a link for both remove and
 * getLinkSelection. getMappings builds a DataRemapperArray from a UserdefERSchema, the current
 * selection and the entity parameters to map.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface RptLinksManip
	{

		ManipResult add(ReportSchema report, string title, RSSel sel, RptLinkDest linkDest, ERSchema erSchema, UFNames ufn, RSLinePtrs breaks, RSDualCaretArray carets);

		ManipResult modify(ReportSchema report, ManipLinkModifier modifier, ERSchema schema, UFNames ufn, RSLinePtrs pageBreaks, RSDualCaretArray carets);

		ManipResult remove(ReportSchema report, ContentSelPtr csPtr, RSLinePtrs breaks, RSDualCaretArray carets);

		RSContentLinksPath getCurrentLinks(ReportSchema report, RSSel sel);

		RSSel getLinkSelection(ReportSchema report, ContentSelPtr contentSelPtr);

		DataRemapperArray getMappings(UserdefERSchema ufErSchema, RSSel curSel,  ReportSchema report, RSEntityParams paramsToMap, UFNames ufn);

		ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report);

	}
}
