using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;


using elmevio.reportschema;

using elmevio.manip.impl.types;
using elmevio.manip.intf.types;

using elmevio.manip.impl.helpers;



using elmevio.manip.impl.structmanip;


using elmevio.manip.impl.err;

namespace elmevio.manip.impl.simple {
/**
 * <p>Grid column move. Simply changes column index of a column.
 */
public class GridColMove{

	/**
	 * <p>Moves a column. Resulting selection is a caret at the beginning of the detail of the
	 * target column.</p>
	 *
	 * @param rs report schema
	 * @param ptr a pointer to a grid i the RS
	 * @param fromCol the index of the column to move
	 * @param toCol the second index. The column will be in the place of this index after the operation.
	 * @param breaks not used
	 * @param carets not used
	 * @return result. A new report schema, a reshape and a caret in the target column.
	 */
	 public static NewManipResult moveGridCol(ReportSchema rs, RSContentElemPtr ptr, int fromCol, int toCol, RSLinePtrs breaks, RSDualCaretArray carets){
		// The breaks and carets arguments are dropped here; only the pointer and the two indexes
		// affect the result.
		return moveGridCol(ptr, fromCol, toCol, rs);
	}
	
	private static NewManipResult buildResult(ReportSchema report, ManipShape shape, RSCaret caret){
		return ResultHelper.createWithSel(report, shape, RSSel.createCaret(caret));
	}
	
	
	private static NewManipResult moveGridCol(RSContentElemPtr elemPtr, int fromCol, int toCol, ReportSchema report){
	
		RSReportContPtr cont = elemPtr.getContent();
		// The pointer's content is the grid's parent, and its position is the grid's index within
		// that content.
		int ix = elemPtr.getPos();
		
		RSContent content = ReportManip.getContent(report, cont);
		
		ContentManip cm = new ContentManip(content, cont);
		
		GridManip gridManip = cm.getGridManip(ix);
		
		gridManip.moveCol(fromCol, toCol);
		
		// Writing the grid back must come before getResult, otherwise the content keeps the old
		// column order.
		cm.updateGrid(gridManip);
		
		content = cm.getResult();
		
		report = ReportManip.changeRSContent(report, cont, content);
		
		// The caret is built from the moved grid, not the original, so toCol refers to the new
		// column order.
		RSCaret resultCaret = createResultCaret(elemPtr, gridManip.getResult(), toCol);
		
		NewManipResult ret = buildResult(report, cm.getShape(), resultCaret);
		
		return ret;
	}

	private static RSCaret createResultCaret(RSContentElemPtr elemPtr, RSGrid grid, int toCol){
		
		// A toCol past the last column is clamped to the last one; with 5 columns, toCol 7 becomes
		// 4. An empty grid would give -1 and fail on the column lookup.
		if (grid.getColumns().size() <= toCol) toCol = (grid.getColumns().size() - 1);
	
		RSReportContPtr ctx = elemPtr.getContent();
	
		//
		// caret context includes grid on index elemPtr.getPos() at column toCol and detail on index 0.
		//
		ctx = ContextHelper.addEdge(ctx, RSContentEdge.create(elemPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(toCol, RSIterEdge.createDetail(0)))));
	
		//
		// put the caret into the beginning of the detail of the target column
		//
		RSCaret ret = RSCaret.create(ctx, CaretHelper.createSuffixAtBeginOfContent(((RSGridColumn)grid.getColumns().get(toCol)).getDetail().getContent()));
		
		// The caret context and the suffix must point at the same column, so both use the clamped
		// toCol.
		return ret;
	}
}

}
