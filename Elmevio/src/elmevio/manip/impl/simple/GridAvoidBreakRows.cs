using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;


using elmevio.manip.impl.types;

using elmevio.manip.impl.helpers;

using elmevio.manip.impl.structmanip;


using elmevio.manip.impl.err;


namespace elmevio.manip.impl.simple 
{
/**
 * <p>When row is set to break, it is not split to more pages. The goal is to keep this behaviour.</p>
 */
public class GridAvoidBreakRows{
		
	/**
	 * <p>Switches break row on/off for whole grid. Grid is identified by a report schema and a selection.</p>
	 *
	 * @param report a report schema
	 * @param sel a selection
	 * @return a new document and a new selection
 	 */
	public static NewManipResult toggleBreakRows(ReportSchema report, RSSel sel){
	
		//
		// get the context of the grid
		//
		
		RSReportContPtr grid = SelHelper.tryGetGridSuperContext(sel, false);
		
		// A selection outside any grid yields null here; the operation refuses it rather than
		// guessing a grid.
		if (null == grid)
			throw ManipErrors.wrongData();
		
		//
		// get the parent element of the grid
		//
		
		RSContent content = ReportManip.getContent(report, grid);
		
		//
		// get the position
		//
		
		java.lang.Integer pos = SelHelper.tryGetGridSuperPos(sel, false);
		
		// The position of the grid inside its content can also be missing even when the context
		// was found, so it is checked separately.
		if (null == pos)
			throw ManipErrors.wrongData();
		
		
		
		ContentManip cm = new ContentManip(content, grid);
		
		GridManip gm = cm.getGridManip(pos.intValue());
		
		// The call toggles, so applying it twice restores the original setting.
		gm.toogleBreakRows();
		
		// The edited grid must be written back into the content manipulator before its result is
		// read.
		cm.updateGrid(gm);
		
		content = cm.getResult();
		
		//
		// modify the report
		//
		
		report = ReportManip.changeRSContent(report, grid, content);
		
		// No selection is returned, so the caller keeps or rebuilds its own selection.
		NewManipResult res = ResultHelper.createWithoutSel(report, cm.getShape());
		
		return res;
	}
}
}
