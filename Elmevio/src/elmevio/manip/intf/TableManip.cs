/*
 * Declares table editing on a report: creating a table at a caret, inserting rows and columns,
 * joining and splitting cells, and reading or changing a table grid's margin. Edits return
 * ManipResult and take the breaks and carets.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface TableManip
	{
		/// <summary>
		/// Places the table at a caret rather than a selection and sizes it by explicit column and
		/// row counts.
		/// </summary>
		ManipResult createTable(
			ReportSchema rs,
			NewElemStyle style,
			RSBorderLine border,
			int columns,
			int rows,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);


		ManipResult insertRow(ReportSchema rs,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult insertCol(ReportSchema rs,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);

		ManipResult joinCells(ReportSchema report,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult splitCells(ReportSchema report,RSSel sel,int number,RSLinePtrs breaks,RSDualCaretArray carets);
		/// <summary>
		/// The can-checks return ManipResult and take the same breaks and carets as joinCells and
		/// splitCells, rather than a bool.
		/// </summary>
		ManipResult canJoinCells(ReportSchema report,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult canSplitCells(ReportSchema report,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets);

		/// <summary>
		/// These three take only the selection, not the report.
		/// </summary>
		bool isInsideTable(RSSel sel);
		bool isInsideGrid(RSSel sel);
		bool isInsideSomeGrid(RSSel sel);

		/// <summary>
		/// Pairs with changeTableGridMargin, which writes the same RSMargin type back.
		/// </summary>
		RSMargin getTableGridMargin(ReportSchema rs,RSSel sel);
		ManipResult changeTableGridMargin(ReportSchema rs,RSSel sel,RSLinePtrs breaks,RSDualCaretArray carets,RSMargin margin);

	}
}
