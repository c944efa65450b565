using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;


using elmevio.manip.impl.types;

using elmevio.manip.impl.helpers;

using elmevio.manip.impl.structmanip;

namespace elmevio.manip.impl.simple {
/**
 * <p>Creates new elements in a report schema.</p>
 */
public class ObjectCreator{

	/**
	 * <p>Creates a new table. The table is surrounded by text or has no prefix nor suffix.</p>
	 *
	 * @param report the document into which the table is inserted
	 * @param caret a position where the table is inserted
	 * @param border a border around table cells
	 * @param cols the number of columns in the table
	 * @param rows the number of rows created in the table
	 * @return a new document, reshape and a position after the new table
 	 */
	public static NewManipResult createTable(ReportSchema report, RSCaret caret, RSBorderLine border,
		int cols, int rows){
		
		// The caret prefix locates the content to edit, and the suffix is the position inside it.
		RSContent content = ReportManip.getContent(report, caret.getPrefix());
		
		RSTable table = CreateHelper.createTable(border, cols, rows);
		
		ContentManip cm = new ContentManip(content, caret.getPrefix());
		
		// Splitting first gives an element boundary, so the table is inserted between elements and
		// never inside text.
		SplitInfo split = cm.splitContent(caret.getSufix(), true);
		
		// The table takes the split index, so text that was after the caret now follows the table.
		cm.insertContentElem(RSContentElem.createTable(table), split.getIx());
		
		// The returned caret sits at the end of the inserted table, taken from the already
		// modified content.
		NewManipResult ret = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), cm.getResult()),
				    cm.getShape(),  caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), split.getIx())));

		return ret;
	}
}

}
