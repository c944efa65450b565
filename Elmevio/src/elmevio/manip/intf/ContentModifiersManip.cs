/*
 * Declares edits on a selection's indexed content modifiers: add, remove, move and change, each
 * returning a ManipResult. It also declares a lookup from a ContentSelPtr back to an RSSel.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface ContentModifiersManip
	{

		/// <summary>
		/// gridCells is a java.lang.Boolean reference, so callers can pass null as well as true or
		/// false.
		/// </summary>
		ManipResult add(ReportSchema report, string title, string expr, RSStyleModifier smod, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, java.lang.Boolean gridCells);

		ManipResult remove(ReportSchema report, RSSel sel, int ix,int ixx, RSLinePtrs breaks, RSDualCaretArray carets);

		ManipResult move(ReportSchema report, RSSel sel, int from, int to, int ixx, RSLinePtrs breaks, RSDualCaretArray carets);

		ManipResult change(ReportSchema report, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn);

		RSSel getModifierSelection(ReportSchema report, ContentSelPtr ptr);

	}
}
