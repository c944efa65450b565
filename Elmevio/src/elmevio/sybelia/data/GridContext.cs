/*
 * Turns a selection or content pointer inside a report into a DataRowPtr. The result lists, from
 * the outside in, the data source and detail row of each grid and iterator the pointer passes
 * through. getContext picks the content pointer according to the selection kind. getGridContext
 * then walks that pointer edge by edge, looks up each element in the current content and descends
 * into the cell, detail, header or footer content the edge leads to. Tables and header or footer
 * rows are passed through without adding a data row.
 */
namespace elmevio.sybelia.data
{
	
	using System;
	using elmevio.sybelia.common;
	using elmevio.sybelia.data.types;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class GridContext
	{
		/// <summary> Maps sel to full DataRowPtr containing any grid between document beginning and last grid in sel.
		/// Grid in sel is replaced by second last detail row in DataRowPtr.
		/// </summary>
		[JavaFlags(0x19)]
		public static DataRowPtr getGridContext(ReportSchema report, RSSel sel)
		{
			return GridContext.getGridContext(report, GridContext.getContext(sel));
		}
		
		private static RSReportContPtr getContext(RSSel sel)
		{
			RSReportContPtr contextPtr;
			// Caret selections use their prefix; grid, iter and table selections use the content
			// of their pointer; normal selections use their context. Any other kind throws.
			if (sel.isCaret()) 
			{
				contextPtr = sel.asCaret().getPrefix();
			}
			else if (sel.isGrid()) 
			{
				contextPtr = sel.asGrid().getGridPtr().getContent();
			}
			else if (sel.isIter()) 
			{
				contextPtr = sel.asIter().getIterPtr().getContent();
			}
			else if (sel.isNormal()) 
			{
				contextPtr = sel.asNormal().getContext();
			}
			else if (sel.isTable()) 
			{
				contextPtr = sel.asTable().getTablePtr().getContent();
			}
			else 
			{
				throw SybeliaErr.err();
			}
			return contextPtr;
		}
		
		
		
		public static DataRowPtr getGridContext(ReportSchema report, RSReportContPtr repContPtr)
		{
			// Starts empty, and each grid or iter edge on a detail row appends one edge with its
			// base reference and row, so the result runs from outermost to innermost. Example: a
			// pointer through detail row 3 of a grid over 'orders' and then through the header of
			// an inner iterator yields just [orders:3].
			DataRowPtr context = DataRowPtr.EMPTY;
			RSContent cont = ContentHelper.getContent(report, repContPtr.getKind());
			RSContentPtr contentPtr = repContPtr.getPtr();
			for (int i = 0; i < contentPtr.size(); i++)
			{
				RSContentEdge contentEdge = contentPtr.get(i);
				// The edge's position indexes the elements of the content reached so far, so the
				// content must be moved forward after every edge, as happens at the end of the
				// loop.
				RSContentElem elem = cont.getElems().get(contentEdge.getPos());
				RSContentElemEdge elemEdge = contentEdge.getElemEdge();
				if (elemEdge.isTable()) 
				{
					// Not create table -> grid context. Table needs no use datacontext inside.
				}
				else if (elemEdge.isGrid()) 
				{
					int rowToAdd = GridContext.getDetailRow(elemEdge.asGrid().getRow());
					if (rowToAdd != - 1) 
					{
						string baseRef = GridContext.getGrid(elem).getBaseRef().getIdent();
						context = context.add(DataEdge.create(baseRef, rowToAdd));
					}
				}
				else if (elemEdge.isIter()) 
				{
					elemEdge.asIter();
					int rowToAdd = GridContext.getDetailRow(elemEdge.asIter());
					if (rowToAdd != - 1) 
					{
						string baseRef = GridContext.getIter(elem).getBaseRef().getIdent();
						context = context.add(DataEdge.create(baseRef, rowToAdd));
					}
				}
				else 
				{
					throw SybeliaErr.err();
				}
				// Descends into the content the edge leads to; the next edge's position is
				// relative to that content.
				cont = GridContext.getNextRSContent(contentEdge.getElemEdge(), elem);
			}
			return context;
		}
		
		private static int getDetailRow(RSIterEdge edge)
		{
			// A detail row returns its row number; header, footer, page header and page footer
			// rows return -1, which the caller reads as adding no row. Any other kind throws.
			int rowToAdd;
			if (edge.isDetail()) 
			{
				rowToAdd = edge.asDetail();
			}
			else if (edge.isHeader() || edge.isFooter() || edge.isPageHeader() || edge.isPageFooter()) 
			{
				rowToAdd = - 1;
			}
			else 
			{
				throw SybeliaErr.err();
			}
			return rowToAdd;
		}
		
		private static RSContent getNextRSContent(RSContentElemEdge edge, RSContentElem elem)
		{
			RSContent content;
			if (edge.isGrid()) 
			{
				RSGrid gridInCtx = GridContext.getGrid(elem);
				content = GridContext.getGridContent(edge.asGrid(), gridInCtx);
			}
			else if (edge.isIter()) 
			{
				RSIter iter = GridContext.getIter(elem);
				content = iter.getContent();
			}
			else if (edge.isTable()) 
			{
				RSTable table = GridContext.getTable(elem);
				int row = edge.asTable().getRow();
				int col = edge.asTable().getCol();
				// Table edges take the cell content at the edge's row and column.
				content = table.getRows().get(row).getCells().get(col).getCell().getContent();
			}
			else 
			{
				throw SybeliaErr.err();
			}
			return content;
		}
		
		private static RSContent getGridContent(RSGridEdge edge, RSGrid grid)
		{
			// Detail rows take the column's detail content. Other rows pick the matching normal or
			// page header or footer and take its cell at the edge's column.
			RSIterEdge rowno = edge.getRow();
			int columnNumber = edge.getCol();
			RSContent context;
			if (rowno.isDetail()) 
			{
				context = grid.getColumns().get(columnNumber).getDetail().getContent();
			}
			else
			{
				RSGridHeader hOrNull;
				if (rowno.isHeader()) 
				{
					hOrNull = grid.tryGetNormalHeader();
				}
				else if (rowno.isFooter()) 
				{
					hOrNull = grid.tryGetNormalFooter();
				}
				else if (rowno.isPageHeader()) 
				{
					RSGridPageHeader gridPageHeaderOrNull = grid.tryGetPageHeader();
					SybeliaErr.errN(gridPageHeaderOrNull);
					hOrNull = gridPageHeaderOrNull.getHeader();
				}
				else if (rowno.isPageFooter()) 
				{
					RSGridPageHeader gridPageFooterOrNull = grid.tryGetPageFooter();
					SybeliaErr.errN(gridPageFooterOrNull);
					hOrNull = gridPageFooterOrNull.getHeader();
				}
				else 
				{
					throw SybeliaErr.err();
				}
				context = GridContext.getHFContent(hOrNull, columnNumber);
			}
			return context;
		}
		
		private static RSContent getHFContent(RSGridHeader hOrNull, int colNumber)
		{
			SybeliaErr.errN(hOrNull);
			RSContent context = hOrNull.getCells().get(colNumber).getContent();
			return context;
		}
		
		/// <summary>
		/// Returns the element as an iterator; any other element kind throws, so the edge kind must
		/// match the element. getGrid and getTable apply the same check for grids and tables.
		/// </summary>
		private static RSIter getIter(RSContentElem elem)
		{
			if (elem.isPar() || elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart()) 
			{
				throw SybeliaErr.err();
			}
			RSIter res;
			if (elem.isIter()) 
			{
				res = elem.asIter();
			}
			else 
			{
				throw SybeliaErr.err();
			}
			return res;
		}
		
		private static RSGrid getGrid(RSContentElem elem)
		{
			if (elem.isPar() || elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isChart()) 
			{
				throw SybeliaErr.err();
			}
			RSGrid res;
			if (elem.isGrid()) 
			{
				res = elem.asGrid();
			}
			else 
			{
				throw SybeliaErr.err();
			}
			return res;
		}
		
		private static RSTable getTable(RSContentElem elem)
		{
			if (elem.isPar() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart()) 
			{
				throw SybeliaErr.err();
			}
			if (elem.isTable()) 
			{
				return elem.asTable();
			}
			else 
			{
				throw SybeliaErr.err();
			}
		}
		
		public GridContext()
		{
		}
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object tempObject;
			tempObject = base.MemberwiseClone();
			return tempObject;
		}
		[JavaFlags(0x408001)]
		public override System.String ToString()
		{
			System.String tempObject;
			tempObject = ObjectImpl.jloToString(this);
			return tempObject;
		}
	}
}
