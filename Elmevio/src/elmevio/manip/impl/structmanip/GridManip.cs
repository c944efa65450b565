/*
 * Applies editing operations to one report grid: cutting and inserting header and footer sections,
 * cutting or blanking column ranges, pasting grids or content as new columns, moving columns and
 * toggling flags. Each step assigns the setter's return value back to the grid field, so the field
 * always holds the latest version. Column and section cuts, pastes and moves also chain a new
 * mapper onto the current one and append a ManipAction to the shape. The inserts and flag toggles
 * change only the grid. Callers read the grid, mapper and shape after their operations, and each
 * later operation starts from the grid that earlier ones left.
 */
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.manip.impl.structmanip.mappers;
using elmevio.manip.impl.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip
{
	
	public class GridManip {
		
		/// <summary>
		/// Starts as ManipShape.EMPTY and only grows, through add or by concat with the shape of a
		/// nested ContentManip, so actions keep the order in which the operations ran.
		/// </summary>
		private elmevio.manip.impl.types.ManipShape shape;
		/// <summary>
		/// Each recording operation replaces this with a MapperCombinerCond that wraps the previous
		/// mapper and the new one, so the chain grows by one link per operation.
		/// </summary>
		private CondSelMapper mapper;
		private readonly int pos;
		private RSGrid grid;
		
		/// <summary>
		/// The before and after elements are passed only to the header and footer cut mappers.
		/// </summary>
		private readonly RSContentElem before;
		private readonly RSContentElem after;
		private readonly RSReportContPtr context;

		public GridManip	(CondSelMapper mapper, RSReportContPtr context, int pos, 
							 RSGrid grid, RSContentElem before, RSContentElem after){
			this.mapper = mapper;
			this.context = context;
			this.pos = pos;
			this.grid = grid;
			this.before = before;
			this.after = after;

			this.shape = ManipShape.EMPTY;
		}
		
		public virtual CondSelMapper getMapper()
		{
			return this.mapper;
		}

		public virtual RSGrid getResult()
		{
			return this.grid;
		}

		public virtual ManipShape getShape()
		{
			return this.shape;
		}

		public virtual int getPos()
		{
			return this.pos;
		}

		/// <summary>
		/// The section is cleared before the mapper and the action are built, so both receive the
		/// grid without it. The two flags passed to the mapper and the action are (false, false)
		/// here; the four cut methods use (true, false), (false, false), (true, true) and (false,
		/// true) for the normal header, normal footer, page header and page footer.
		/// </summary>
		public virtual void  cutNormalFooter()
		{
			grid = grid.setNormalFooter(null);
			MapperGridHeadersCutCond mapperHeaders =
				new MapperGridHeadersCutCond(pos, grid, before, after, false, false);
			shape = shape.add(ManipAction.create(context, 
				ActionKind.createGridHeadersCut(GridHeadersCutAction.create(grid, false, false, pos))));
			mapper = new MapperCombinerCond(mapper, mapperHeaders);
		}
		
		
		public virtual void  cutNormalHeader()
		{
			grid = grid.setNormalHeader(null);
			MapperGridHeadersCutCond mapperHeaders = new MapperGridHeadersCutCond(pos, grid, before, after, true, false);
			shape = shape.add(ManipAction.create(context, 
				ActionKind.createGridHeadersCut(GridHeadersCutAction.create(grid, true, false, pos))));
			
			mapper = new MapperCombinerCond(mapper, mapperHeaders);
		}
		
		
		public virtual void  cutPageFooter()
		{
			grid = grid.setPageFooter(null);
			MapperGridHeadersCutCond mapperHeaders = new MapperGridHeadersCutCond(pos, grid, before, after, false, true);
			shape = shape.add(ManipAction.create(context, 
				ActionKind.createGridHeadersCut(GridHeadersCutAction.create(grid, false, true, pos))));
			
			mapper = new MapperCombinerCond(mapper, mapperHeaders);
		}
		
		
		public virtual void  cutPageHeader()
		{
			grid = grid.setPageHeader(null);
			MapperGridHeadersCutCond mapperHeaders = new MapperGridHeadersCutCond(pos, grid, before, after, true, true);
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridHeadersCut(GridHeadersCutAction.create(grid, true, true, pos))));
			
			mapper = new MapperCombinerCond(mapper, mapperHeaders);
		}
		
		
		/// <summary>
		/// Fills the slot only when it is empty: an existing header is kept and the argument is
		/// ignored. No mapper link or action is recorded for any of the four inserts.
		/// </summary>
		public virtual void  insertNormalHeader(RSGridHeader header)
		{
			if (grid.tryGetNormalHeader() == null) {
				grid = grid.setNormalHeader(header);
			}
		}
		
		
		public virtual void  insertNormalFooter(RSGridHeader header)
		{
			if (grid.tryGetNormalFooter() == null) {
				grid = grid.setNormalFooter(header);
			}
		}
		
		
		public virtual void  insertPageHeader(RSGridPageHeader header)
		{
			if (grid.tryGetPageHeader() == null) {
				grid = grid.setPageHeader(header);
			}
		}
		
		
		public virtual void  insertPageFooter(RSGridPageHeader header)
		{
			if (grid.tryGetPageFooter() == null) {
				grid = grid.setPageFooter(header);
			}
		}
		
		
		
		/// <summary>
		/// XOR with true flips the page header's always flag. When the grid has no page header,
		/// nothing changes.
		/// </summary>
		public virtual void  showHideFirstPageHeader()
		{
			bool toogle = true;
			if (grid.tryGetPageHeader() != null) {
				RSGridPageHeader rgph = grid.tryGetPageHeader();
				rgph = rgph.setAlways(rgph.getAlways() ^ toogle);
				grid = grid.setPageHeader(rgph);
			}
		}
		
		
		public virtual void  showHideLastPageFooter()
		{
			bool toogle = true;
			if (grid.tryGetPageFooter() != null) {
				RSGridPageHeader rgph = grid.tryGetPageFooter();
				rgph = rgph.setAlways(rgph.getAlways() ^ toogle);
				grid = grid.setPageFooter(rgph);
			}
		}
		
		
		public virtual void  toogleBreakRows()
		{
			bool toogle = true;
			grid = grid.setAvoidBreakingRows(grid.getAvoidBreakingRows() ^ toogle);
		}
		
		/// <summary>
		/// A requested section counts only if the grid has it, so asking for a missing header
		/// neither blocks a column cut nor later reaches code that reads that header.
		/// </summary>
		public virtual void  cutParts(int ixCB, int ixCE, 
										bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot, 
										bool beforePaste)
		{
			isHead = grid.tryGetNormalHeader() != null && isHead ? true : false;
			isPageHead = grid.tryGetPageHeader() != null && isPageHead ? true : false;
			isFoot = grid.tryGetNormalFooter() != null && isFoot ? true : false;
			isPageFoot = grid.tryGetPageFooter() != null && isPageFoot ? true : false;

			bool cutCols = this.cutColumns(grid, isDetail, isPageHead, isHead, isFoot, isPageFoot, beforePaste);

			grid = updateGridAfterCut(grid, ixCB, ixCE, 
				isHead, isPageHead, isDetail, isFoot, isPageFoot, cutCols);
		}


		/// <summary>
		/// Columns are removed outright only when this is not a cut ahead of a paste, the detail
		/// row is included, and every section the grid has is included. Example: a grid with only a
		/// normal header and detail rows, with isHead and isDetail true, gives true even though
		/// isPageHead is false, because there is no page header.
		/// </summary>
		private bool cutColumns(RSGrid grid, bool isDetail, bool isPageHead, bool isHead, 
			bool isFoot, bool isPageFoot, bool beforePaste)
		{
			return (!beforePaste && isDetail &&
				(isHead || grid.tryGetNormalHeader() == null) &&
				(isPageHead || grid.tryGetPageHeader() == null) &&
				(isFoot || grid.tryGetNormalFooter() == null) &&
				(isPageFoot || grid.tryGetPageFooter() == null)) ? true : false;
		}


		/// <summary>
		/// When whole columns cannot be removed, the selected cells are blanked instead, which
		/// keeps the column count and every index unchanged.
		/// </summary>
		private RSGrid updateGridAfterCut(RSGrid grid, int ixCB, int ixCE, 
			bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot, bool cutColumns){
			return cutColumns ? 
				this.updateGridCutColumns(grid, ixCB, ixCE) : 
			this.updateGridFillEmptyCells(grid, ixCB, ixCE,isHead, isPageHead, isDetail, isFoot, isPageFoot);					
		}

		/// <summary>
		/// The width is read and the mapper and action are recorded before any removal, so they
		/// describe the grid as it was before the cut.
		/// </summary>
		private RSGrid updateGridCutColumns(RSGrid grid, int ixCB, int ixCE)
		{
			int width = grid.getColumns().size();
			MapperGridColsCutCond mgc = new MapperGridColsCutCond(context, pos, ixCB, ixCE, width);
			mapper = new MapperCombinerCond(mapper, mgc);
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridColsCut(GridColsCutAction.create(pos, grid, ixCB, ixCE, width))));
			
			if (grid.tryGetNormalHeader() != null) {
				grid = grid.setNormalHeader(updateGridHeaderAfterCut(grid.tryGetNormalHeader(), ixCB, ixCE));
			}
			if (grid.tryGetNormalFooter() != null) {
				grid = grid.setNormalFooter(updateGridHeaderAfterCut(grid.tryGetNormalFooter(), ixCB, ixCE));
			}
			
			if (grid.tryGetPageHeader() != null) {
				RSGridHeader header = grid.tryGetPageHeader().getHeader();
				header = updateGridHeaderAfterCut(header, ixCB, ixCE);
				grid = grid.setPageHeader(grid.tryGetPageHeader().setHeader(header));
			}
			if (grid.tryGetPageFooter() != null) {
				RSGridHeader footer = grid.tryGetPageFooter().getHeader();
				footer = updateGridHeaderAfterCut(footer, ixCB, ixCE);
				grid = grid.setPageFooter(grid.tryGetPageFooter().setHeader(footer));
			}
			
			// The border is taken from the grid before setColumns and written back at the end. All
			// four line sets lose the same index range as the columns.
			RSGridBorder gb = grid.getBorder();
			grid = grid.setColumns(updateGridColumnsAfterCut(grid.getColumns(), ixCB, ixCE));
			gb = gb.setBottom(updateGridBorderLinesAfterCut(gb.getBottom(), ixCB, ixCE));
			gb = gb.setMiddle(updateGridBorderLinesAfterCut(gb.getMiddle(), ixCB, ixCE));
			gb = gb.setTop(updateGridBorderLinesAfterCut(gb.getTop(), ixCB, ixCE));
			gb = gb.setVertical(updateGridBorderLinesAfterCut(gb.getVertical(), ixCB, ixCE));
			return grid.setBorder(gb);
		}

		private RSBorderLines updateGridBorderLinesAfterCut(RSBorderLines lines, int ixCB, int ixCE)
		{
			for (int i = ixCB; i <= ixCE; i++) {
				lines = lines.remove(ixCB);
			}
			return lines;
		}


		private RSGridColumns updateGridColumnsAfterCut(RSGridColumns cols, int ixCB, int ixCE)
		{
			for (int i = ixCB; i <= ixCE; i++) {
				cols = cols.remove(ixCB);
			}
        
			return cols;
		}


		/// <summary>
		/// Cells, horizontal borders and vertical borders are each cut by the same range, using the
		/// same repeated removal at ixCB.
		/// </summary>
		private RSGridHeader updateGridHeaderAfterCut(RSGridHeader header, int ixCB, int ixCE)
		{
			RSCells cells = header.getCells();
			RSBorderLines hBorders = header.getHorizBorders();
			RSBorderLines vBorders = header.getVertBorders();

			for (int i = ixCB; i <= ixCE; i++) {
				cells = cells.remove(ixCB);
				hBorders = hBorders.remove(ixCB);
				vBorders = vBorders.remove(ixCB);
			}
        
			RSGridHeader replaceHead = header.setCells(cells).setHorizBorders(hBorders).setVertBorders(vBorders);

			return replaceHead;
		}
		
		/// <summary>
		/// The action is recorded once for the whole range before any cell changes. No mapper link
		/// is added here, because cell positions do not shift.
		/// </summary>
		private RSGrid updateGridFillEmptyCells(RSGrid grid, int ixCB, int ixCE,  
							 bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
		{
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridFillEmptyCells(GridFillEmptyCellsAction.create(pos, ixCB, ixCE, 
				isHead, isPageHead, isDetail, isFoot, isPageFoot))));
			
			// The range is inclusive, and each selected section gets its own fresh empty content
			// for every column index.
			for (int i = ixCB; i <= ixCE; i++) {
				if (isHead) {
					grid = updateEmptyHeaderCell(grid, i);
				}
				if (isFoot) {
					grid = updateEmptyFooterCell(grid, i);
				}
				if (isPageHead) {
					grid = updateEmptyPageHeaderCell(grid, i);
				}
				if (isPageFoot) {
					grid = updateEmptyPageFooterCell(grid, i);
				}
				if (isDetail) {
					grid = updateEmptyGridDetail(grid, i);					
				}
			}
        
			return grid;
		}


		private RSGrid updateEmptyGridDetail(RSGrid grid, int i)
		{
			grid = grid.setColumns(grid.getColumns().put(i, grid.getColumns().get(i).
				setDetail(grid.getColumns().get(i).getDetail().setContent(createEmptyContent()))));
			return grid;
		}


		/// <summary>
		/// Precondition: the normal header exists. cutParts ensures this by turning isHead off when
		/// the header is missing.
		/// </summary>
		private RSGrid updateEmptyHeaderCell(RSGrid grid, int i)
		{
			grid = grid.setNormalHeader(grid.tryGetNormalHeader().setCells(grid.tryGetNormalHeader().getCells().
				put(i, grid.tryGetNormalHeader().getCells().get(i).setContent(createEmptyContent()))));
			return grid;
		}
		
		private RSGrid updateEmptyFooterCell(RSGrid grid, int i)
		{
			grid = grid.setNormalFooter(grid.tryGetNormalFooter().setCells(grid.tryGetNormalFooter().getCells().
				put(i, grid.tryGetNormalFooter().getCells().get(i).setContent(createEmptyContent()))));
			return grid;
		}

		private RSGrid updateEmptyPageHeaderCell(RSGrid grid, int i)
		{
			RSGridHeader header = grid.tryGetPageHeader().getHeader();
			header = header.setCells(header.getCells().put(i, 
				header.getCells().get(i).setContent(createEmptyContent())));
			grid = grid.setPageHeader(grid.tryGetPageHeader().setHeader(header));
			return grid;
		}

		private RSGrid updateEmptyPageFooterCell(RSGrid grid, int i)
		{
			RSGridHeader header = grid.tryGetPageFooter().getHeader();
			header = header.setCells(header.getCells().put(i, 
				header.getCells().get(i).setContent(createEmptyContent())));
			grid = grid.setPageFooter(grid.tryGetPageFooter().setHeader(header));
			return grid;
		}

		/// <summary>
		/// Called once per cell, so no two cells are handed the same content object by this method.
		/// </summary>
		private RSContent createEmptyContent()
		{
			RSContent elems = ContentHelper.createEmpty();
			return elems;
		}

		/// <summary>
		/// Pasting takes two steps: first expandGrid makes room for width columns at col, passing
		/// flags for the sections the pasted grid has; then the pasted columns, borders and
		/// sections overwrite positions col through col+width-1. Example: a 2-column paste at col 1
		/// writes indexes 1 and 2.
		/// </summary>
		public virtual void  gridPaste(int col, RSGrid pasteGrid)
		{
			int width = pasteGrid.getColumns().size();
			bool head = (pasteGrid.tryGetNormalHeader() != null);
			bool foot = (pasteGrid.tryGetNormalFooter() != null);
			bool pageHead = (pasteGrid.tryGetPageHeader() != null);
			bool pageFoot = (pasteGrid.tryGetPageFooter() != null);

			grid = GridExpander.expandGrid(grid, width, col, head, foot, pageHead, pageFoot);
			
			CondSelMapper mcgpNew = new MapperGridPasteCond(pos, col, width);
			mapper = new MapperCombinerCond(mapper, mcgpNew);
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridPaste(GridPasteAction.create(pos, col, width))));
			
			grid = grid.setColumns(pasteColumns(grid.getColumns(), pasteGrid.getColumns(), col));
			grid = grid.setBorder(pasteBorder(grid.getBorder(), pasteGrid.getBorder(), col));
			// The setters are called even when the pasted grid lacks the section; in that case
			// tryPasteHeader returns the target section as it was.
			grid = grid.setNormalHeader(tryPasteHeader(grid.tryGetNormalHeader(), pasteGrid.tryGetNormalHeader(), col));
			grid = grid.setNormalFooter(tryPasteHeader(grid.tryGetNormalFooter(), pasteGrid.tryGetNormalFooter(), col));
			grid = grid.setPageHeader(tryPastePageHeader(grid.tryGetPageHeader(), pasteGrid.tryGetPageHeader(), col));
			grid = grid.setPageFooter(tryPastePageHeader(grid.tryGetPageFooter(), pasteGrid.tryGetPageFooter(), col));
		}


		
		private RSGridPageHeader tryPastePageHeader(RSGridPageHeader header, RSGridPageHeader pasteHeader, int col)
		{
			if (pasteHeader != null) {
				header = header.setHeader(tryPasteHeader(header.getHeader(), pasteHeader.getHeader(), col));
			}
			
			return header;
		}

		
		/// <summary>
		/// A null pasteHeader leaves the target unchanged. Otherwise setCells is called on the
		/// target, so the target must have this section whenever the pasted grid does. The flags
		/// given to GridExpander.expandGrid come from these same sections.
		/// </summary>
		private RSGridHeader tryPasteHeader(RSGridHeader header, RSGridHeader pasteHeader, int col)
		{
			if (pasteHeader != null) {
				header = header.setCells(pasteCells(header.getCells(), pasteHeader.getCells(), col));
				header = header.setHorizBorders(pasteBorderLines(header.getHorizBorders(), pasteHeader.getHorizBorders(), col));
				header = header.setVertBorders(pasteBorderLines(header.getVertBorders(), pasteHeader.getVertBorders(), col));
			}
			
			return header;
		}

		
		private RSCells pasteCells(RSCells cells, RSCells pasteCells, int col)
		{
			for (int i = 0, width = pasteCells.size(); i < width; i++) {
				cells = cells.put(col + i, pasteCells.get(i));
			}
			
			return cells;
		}

		
		private RSGridBorder pasteBorder(RSGridBorder border, RSGridBorder pasteBorder, int col)
		{
			border = border.setBottom(pasteBorderLines(border.getBottom(), pasteBorder.getBottom(), col));
			border = border.setMiddle(pasteBorderLines(border.getMiddle(), pasteBorder.getMiddle(), col));
			border = border.setTop(pasteBorderLines(border.getTop(), pasteBorder.getTop(), col));
			border = border.setVertical(pasteBorderLines(border.getVertical(), pasteBorder.getVertical(), col));
			
			return border;
		}


		
		/// <summary>
		/// Copies as many lines as the source holds, starting at col. The count comes from the
		/// source line set and not from the column width, so every source line is copied even when
		/// that set has a different length.
		/// </summary>
		private RSBorderLines pasteBorderLines(RSBorderLines borderLines, RSBorderLines pasteBorderLines, int col)
		{
			int blCount = pasteBorderLines.size();
			for (int i = 0; i < blCount; i++) {
				borderLines = borderLines.put(col + i, pasteBorderLines.get(i));
			}
			return borderLines;
		}

		
		private RSGridColumns pasteColumns(RSGridColumns columns, RSGridColumns pasteColumns, int col)
		{
			for (int i = 0, width = pasteColumns.size(); i < width; i++) {
				columns = columns.put(col + i, pasteColumns.get(i));
			}
			
			return columns;
		}


		/// <summary>
		/// Adds one empty column at col with no section flags, then fills it. A non-null title is
		/// used for the header cell; otherwise the header is built from the pasted content.
		/// </summary>
		public virtual void  gridPaste(int col, RSContent pastecontent, string titleOrNull)
		{
			grid = GridExpander.expandGrid(grid, 1, col, false, false, false, false);
			
			CondSelMapper rgpNew = new MapperGridPasteCond(pos, col, 1);
			mapper = new MapperCombinerCond(mapper, rgpNew);
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridPaste(GridPasteAction.create(pos, col, 1))));
			
			if (titleOrNull == null) {
				this.fillHeader(col, pastecontent);
			}
			else {
				this.fillHeader(col, titleOrNull);
			}
			
			RSGridColumns cols = grid.getColumns();
			RSGridColumn rgc = cols.get(col);
			RSCell rc = rgc.getDetail();
			
			// The edge points at detail iteration 0 of column col in the grid at pos. Adding it to
			// the context places the nested ContentManip's actions inside that cell.
			RSContentEdge rce =
				RSContentEdge.create(pos, 
					RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createDetail(0))));
			ContentManip ccm = new ContentManip(rc.getContent(), ContextHelper.addEdge(context, rce));
			
			int pasteSize = pastecontent.getElems().size();
			// Each element is inserted at its own index 0..n-1, so the pasted elements keep their
			// order and end up ahead of the cell's existing content.
			for (int i = 0; i < pasteSize; i++) {
				ccm.insertContentElem(pastecontent.getElems().get(i), i);
			}
			rc = rc.setContent(ccm.getResult());
			// The nested shape is appended after the grid paste action recorded above, so the
			// column is added before its content is inserted.
			shape = shape.concat(ccm.getShape());
			
			rgc = rgc.setDetail(rc);
			cols = cols.put(col, rgc);
			grid = grid.setColumns(cols);
		}


		/// <summary>
		/// Each part uses remove then insert, so toCol is an index into the list after the removal.
		/// Example: columns A B C D moved from 0 to 2 give B C D after the removal, and then B C A
		/// D.
		/// </summary>
		public virtual void  moveCol(int fromCol, int toCol)	{
			MapperGridColMoveCond mgcmNew = new MapperGridColMoveCond(pos, fromCol, toCol);
			mapper = new MapperCombinerCond(mapper, mgcmNew);
			shape = shape.add(ManipAction.create(context,
				ActionKind.createGridColMove(GridColMoveAction.create(pos, fromCol, toCol))));
			
			grid = grid.setColumns(moveColumns(grid.getColumns(), fromCol, toCol));
			grid = grid.setNormalHeader(moveHeader(grid.tryGetNormalHeader(), fromCol, toCol));
			grid = grid.setNormalFooter(moveHeader(grid.tryGetNormalFooter(), fromCol, toCol));
			grid = grid.setPageHeader(movePageHeader(grid.tryGetPageHeader(), fromCol, toCol));
			grid = grid.setPageFooter(movePageHeader(grid.tryGetPageFooter(), fromCol, toCol));
			grid = grid.setBorder(moveBorder(grid.getBorder(), fromCol, toCol));
		}
		

		/// <summary>
		/// Only bottom, middle and top lines are moved here. The vertical lines are not touched by
		/// moveBorder.
		/// </summary>
		private RSGridBorder moveBorder(RSGridBorder bd, int fromCol, int toCol)
		{
			bd = bd.setBottom(moveHorizBorders(bd.getBottom(), fromCol, toCol));
			bd = bd.setMiddle(moveHorizBorders(bd.getMiddle(), fromCol, toCol));
			bd = bd.setTop(moveHorizBorders(bd.getTop(), fromCol, toCol));
			return bd;
		}


		private RSGridColumns moveColumns(RSGridColumns cols, int fromCol, int toCol){
			RSGridColumns result = cols.remove(fromCol).insert(toCol, cols.get(fromCol));
			return result;
		}

		/// <summary>
		/// A missing section stays null. Only the cells and the horizontal borders are reordered;
		/// the header's vertical borders keep their order.
		/// </summary>
		private RSGridHeader moveHeader(RSGridHeader header, int fromCol, int toCol)
		{
			RSGridHeader result;
			if (header == null) {
				result = null;
			}
			else {
				header = header.setCells(moveCells(header.getCells(), fromCol, toCol));
				header = header.setHorizBorders(moveHorizBorders(header.getHorizBorders(), fromCol, toCol));
				result = header;
			}
			
			return result;
		}

		private RSGridPageHeader movePageHeader(RSGridPageHeader header, int fromCol, int toCol)
		{
			RSGridPageHeader result;
			if (header == null) {
				result = null;
			}
			else {
				header = header.setHeader(moveHeader(header.getHeader(), fromCol, toCol));
				result = header;
			}
			
			return result;
		}

		private RSCells moveCells(RSCells cells, int fromCol, int toCol)
		{
			RSCells result = cells.remove(fromCol).insert(toCol, cells.get(fromCol));
			return result;
		}

		private static RSBorderLines moveHorizBorders(RSBorderLines lines, int fromCol, int toCol)
		{
			RSBorderLines result = lines.remove(fromCol).insert(toCol, lines.get(fromCol));
			return result;
		}


		
		/// <summary>
		/// The header cell is changed only when the grid has a normal header and GridColNameHelper
		/// returns an element. Otherwise nothing changes and no shape is added.
		/// </summary>
		private void  fillHeader(int col, RSContent pastecontent)
		{
			RSGridHeader rgh = grid.tryGetNormalHeader();
			if (rgh != null) {
				RSCells cells = rgh.getCells();
				RSCell rc = cells.get(col);
				RSContentElem par = GridColNameHelper.tryCreateParRSContentElem(pastecontent, cells, col);
				if (par != null) {
					// The edge targets header iteration 0 of column col. The paragraph goes in at
					// index 0, ahead of anything the cell already holds.
					RSContentEdge rce =
						RSContentEdge.create(pos, 
							RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createHeader(0))));
					ContentManip cm = new ContentManip(rc.getContent(), ContextHelper.addEdge(context, rce));
					cm.insertContentElem(par, 0);
					rc = rc.setContent(cm.getResult());
					cells = cells.put(col, rc);
					rgh = rgh.setCells(cells);
					grid = grid.setNormalHeader(rgh);
					shape = shape.concat(cm.getShape());
				}
			}
		}


		/// <summary>
		/// Does the same as the content overload, but builds the header element from the title
		/// string.
		/// </summary>
		private void  fillHeader(int col, string title)
		{
			RSGridHeader rgh = grid.tryGetNormalHeader();
			if (rgh != null) {
				RSCells cells = rgh.getCells();
				RSCell rc = cells.get(col);
				RSContentElem par = GridColNameHelper.tryCreateParRSContentElem(title, cells, col);
				if (par != null) {
					RSContentEdge rce =
						RSContentEdge.create(pos, 
							RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createHeader(0))));
					ContentManip cm = new ContentManip(rc.getContent(), ContextHelper.addEdge(context, rce));
					cm.insertContentElem(par, 0);
					rc = rc.setContent(cm.getResult());
					cells = cells.put(col, rc);
					rgh = rgh.setCells(cells);
					grid = grid.setNormalHeader(rgh);
					shape = shape.concat(cm.getShape());
				}
			}
		}
	}
}
