/*
 * Builds the highlight for a rectangular block of grid cells on a laid-out page. tryDrawSelection
 * finds the grid named by the selection, keeps each cell whose column and row both fall inside the
 * selection's bounds, and collects the cells' rectangles into a SelectionArea.
 */
using System;



namespace elmevio.sybelia.draw{
	public class GridSelDraw {
		
		
		
		/// <summary>
		/// Returns null when the grid can't be found, and an empty area when no cell matches. For
		/// example, begin (col 1, row 2) and end (col 3, row 4) keep cells in columns 1..3 and rows
		/// 2..4, so a full grid gives 9 rectangles.
		/// </summary>
		public static elmevio.renderschema.SelectionArea tryDrawSelection(elmevio.sybelia.ldom.intf.LDOM.LPageObj page, elmevio.reportschema.selAndPtrs.RSGridSel sel)
		{
			elmevio.sybelia.ldom.intf.LDOM.GridRegion grid = tryFindGrid(page, sel.getGridPtr());
			elmevio.renderschema.SelectionArea _tmp0;
			if (grid == null) {
				_tmp0 = null;
			}
			else {
				int col1 = sel.getBegin().getCol();
				// Rows are compared as ints from GridRowHelper, both here and for each cell, so
				// the bounds and the cell rows use the same scale.
				int row1 = elmevio.sybelia.common.GridRowHelper.asInt(sel.getBegin().getRow());
				int col2 = sel.getEnd().getCol();
				int row2 = elmevio.sybelia.common.GridRowHelper.asInt(sel.getEnd().getRow());
				elmevio.renderschema.SelectionArea builder = new elmevio.renderschema.SelectionArea();
				for (int i = 0; i < grid.size(); i++) {
					elmevio.sybelia.ldom.intf.LDOM.GCellRegion cell = grid.getCell(i);
					int col = cell.getRgn().getCol();
					int row = elmevio.sybelia.common.GridRowHelper.asInt(cell.getRgn().getRow());
					// Both bounds are inclusive. If a begin value is greater than its end value,
					// no cell matches.
					if ((col >= col1) && (col <= col2) && (row >= row1) && (row <= row2)) {
						builder = builder.add(conv(cell.getRect()));
					}
				}
				_tmp0 = builder;
			}
			return _tmp0;
		}
		
		
		
		/// <summary>
		/// Returns null if the content element can't be located. Otherwise it returns the element
		/// viewed as a grid.
		/// </summary>
		static elmevio.sybelia.ldom.intf.LDOM.GridRegion tryFindGrid(elmevio.sybelia.ldom.intf.LDOM.LPageObj page, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr)
		{
			elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion al = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(page, ptr);
			elmevio.sybelia.ldom.intf.LDOM.GridRegion _tmp0;
			if (al == null) {
				_tmp0 = null;
			}
			else {
				_tmp0 = al.asGrid();
			}
			return _tmp0;
		}
		/// <summary>
		/// Copies x, y, width and height into the render-schema rectangle type.
		/// </summary>
		static elmevio.renderschema.Rect conv(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			elmevio.renderschema.Rect rect2 = elmevio.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			return rect2;
		}
		public GridSelDraw() {
		}
		
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object __temRetValue = base.MemberwiseClone();
			return __temRetValue;
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		
		public override System.String ToString()
		{
			System.String __temRetValue = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return __temRetValue;
		}
		
	}
	
}
