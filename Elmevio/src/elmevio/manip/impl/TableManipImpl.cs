/*
 * Implements table and grid editing on a report schema: creating a table, inserting a column or
 * row, reading and changing a table or grid margin, and testing where a selection sits. The edit
 * methods follow one path. They validate the input, reduce the selection to a container pointer
 * plus the index pos of the target element, and fetch that container's content. They then build a
 * replacement element and write it back with ReportManip.changeRSContent. Last, ResultConverter
 * combines the new schema with breaks and carets into a ManipResult, which is usually validated
 * again. The class has no fields, so calls share no state and need no order.
 */
using System;

using com.ms.vjsharp.cor;

using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

using com.ms.vjsharp.lang;
using TableManip = elmevio.manip.intf.TableManip;

namespace elmevio.manip.impl {

[JavaInterfaces("1;elmevio/manip/intf/TableManip;")]
public class TableManipImpl : TableManip
{
	/// <summary>
	/// Input is validated before ObjectCreator builds the table, so bad input throws before
	/// anything is built. The converted result is validated again on the way out.
	/// </summary>
	public virtual ManipResult createTable(ReportSchema report, NewElemStyle style, RSBorderLine border, int columns, int rows, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		//-----
		Validator.validate(report, breaks, caret);
		//-----
		ManipResult retResult = Validator.validate(ResultConverter.convert(ObjectCreator.createTable(report, caret, border, columns, rows), breaks, carets));
		//-----
		return retResult;
	}
	
	public virtual ManipResult joinCells(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		ManipResult retResult = null;
		//-----
		return retResult;
	}
	
	public virtual ManipResult splitCells(ReportSchema report, RSSel sel, int number, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		ManipResult retResult = null;
		//-----
		return retResult;
	}
	
	public virtual ManipResult canJoinCells(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		ManipResult retResult = null;
		//-----
		return retResult;
	}
	
	public virtual ManipResult canSplitCells(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		ManipResult retResult = null;
		//-----
		return retResult;
	}
	
	/// <summary>
	/// Adds one column (num is 1) to the table or grid the selection identifies. For example, a
	/// caret in a table cell at column 2 gives col 2, so paste conditions are mapped from column 3
	/// (col + 1). The recorded action is TableColsAdd(pos, 2, 1).
	/// </summary>
	public virtual ManipResult insertCol(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		//-----
		Validator.validate(rs, breaks, sel);
		//-----
		int num = 1;
		// row stays 0 unless a table selection supplies its end row. It only feeds
		// mapTablePasteCond.
		int row = 0;
		RSReportContPtr repCont;
		RSContentPtr prefix, prefix_tab;
		int col;
		int pos;
		if(sel.isCaret())
		{
			RSCaret s = sel.asCaret();
			repCont = s.getPrefix();
			prefix = repCont.getPtr();
			// An empty pointer means the caret is not inside any cell, so there is no table or
			// grid to expand.
			if(prefix.size() == 0)
			{
				throw ManipErrors.wrongData();
			}
			// prefix_tab is the pointer with its last edge removed. It is later set on repCont to
			// reach the content whose elements hold the table or grid at pos.
			prefix_tab = prefix.remove(prefix.size() - 1);
			RSContentEdge edge = prefix.get(prefix.size() - 1);
			RSContentElemEdge elem_edge = edge.getElemEdge();
			// An iteration edge carries no column, so it is rejected as wrong data. An edge kind
			// other than iteration, table or grid is treated as a broken schema.
			if(elem_edge.isIter())
			{
				throw ManipErrors.wrongData();
			}
			else if(elem_edge.isTable())
			{
				col = elem_edge.asTable().getCol();
			}
			else if(elem_edge.isGrid())
			{
				col = elem_edge.asGrid().getCol();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			pos = edge.getPos();
		}
		else if(sel.isTable())
		{
			RSTableSel ts = sel.asTable();
			repCont = ts.getTablePtr().getContent();
			prefix = repCont.getPtr();
			prefix_tab = prefix;
			// For a table or grid selection, the column comes from the selection's end cell. The
			// table path also takes the end row from it.
			col = ts.getEnd().getCol();
			row = ts.getEnd().getRow();
			pos = ts.getTablePtr().getPos();
		}
		else if(sel.isGrid())
		{
			RSGridSel gs = sel.asGrid();
			repCont = gs.getGridPtr().getContent();
			prefix = repCont.getPtr();
			prefix_tab = prefix;
			col = gs.getEnd().getCol();
			pos = gs.getGridPtr().getPos();
		}
		else
		{
			if(sel.isNormal() || sel.isIter())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		//-----
		repCont = repCont.setPtr(prefix_tab);
		RSContent rc = ReportManip.getContent(rs, repCont);
		RSContentElem e = rc.getElems().get(pos);
		ManipResult retResult;
		if(e.isTable())
		{
			RSTable tab = e.asTable();
			// After expanding, the new table replaces the old one at pos. mapTablePasteCond then
			// receives col + 1 with num columns, 0 added rows and the anchor row.
			tab = TableExpander.expandTableCols(tab, num, col);
			e = RSContentElem.createTable(tab);
			ContentManip cm = new ContentManip(rc, repCont);
			cm.replaceContentElem(e, pos);
			cm.mapTablePasteCond(pos, col + 1, num, row, 0);
			RSContent content = cm.getResult();
			//-----
			ReportSchema new_rs = ReportManip.changeRSContent(rs, repCont, content);
			//-----
			ManipShape shape = ManipShape.EMPTY;
			//-----
			shape = shape.add(ManipAction.create(repCont, ActionKind.createTableColsAdd(TableColsAddAction.create(pos, col, num))));
			//-----
			NewManipResult newRet = ResultHelper.createWithSel(new_rs, shape, sel);
			//-----
			retResult = Validator.validate(ResultConverter.convert(newRet, breaks, carets));
		}
		else if(e.isGrid())
		{
			RSGrid g = e.asGrid();
			// The grid path passes col + 1 and a literal 1 to GridExpander, while the table path
			// passes col to TableExpander.
			g = GridExpander.expandGrid(g, 1, col + 1, false, false, false, false);
			e = RSContentElem.createGrid(g);
			ContentManip cm = new ContentManip(rc, repCont);
			cm.replaceContentElem(e, pos);
			cm.mapGridPasteCond(pos, col + 1, num);
			RSContent content = cm.getResult();
			//-----
			ReportSchema new_rs = ReportManip.changeRSContent(rs, repCont, content);
			//-----
			ManipShape shape = ManipShape.EMPTY;
			//-----
			shape = shape.add(ManipAction.create(repCont, ActionKind.createGridColsAdd(GridColsAddAction.create(pos, col, num))));
			//-----
			NewManipResult newRet = ResultHelper.createWithSel(new_rs, shape, sel);
			//-----
			retResult = Validator.validate(ResultConverter.convert(newRet, breaks, carets));
		}
		else
		{
			// Any other element kind at pos gives a result built from the unchanged schema. Here
			// breaks is passed as null and the result is not run through Validator.
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), null, carets);
		}
		//-----
		return retResult;
	}
	
	/// <summary>
	/// Adds one row to a table. Carets in grid or iteration cells and grid selections are rejected,
	/// because only the table path exists. For example, a selection ending at row 4 maps paste
	/// conditions from row 5 and records TableRowsAdd(pos, 4, 1).
	/// </summary>
	public virtual ManipResult insertRow(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		//-----
		Validator.validate(rs, sel);
		//-----
		int num = 1;
		// col stays 0 for a caret and is only passed on to mapTablePasteCond.
		int col = 0;
		RSReportContPtr repCont;
		RSContentPtr prefix, prefix_tab;
		int row;
		int pos;
		if(sel.isCaret())
		{
			RSCaret s = sel.asCaret();
			repCont = s.getPrefix();
			prefix = repCont.getPtr();
			if(prefix.size() == 0)
			{
				throw ManipErrors.wrongData();
			}
			prefix_tab = prefix.remove(prefix.size() - 1);
			RSContentEdge edge = prefix.get(prefix.size() - 1);
			// A caret in a grid cell or an iteration is wrong data for a row insert.
			if(edge.getElemEdge().isIter() || edge.getElemEdge().isGrid())
			{
				throw ManipErrors.wrongData();
			}
			else if(edge.getElemEdge().isTable())
			{
				row = edge.getElemEdge().asTable().getRow();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			pos = edge.getPos();
		}
		else if(sel.isTable())
		{
			RSTableSel ts = sel.asTable();
			repCont = ts.getTablePtr().getContent();
			prefix = repCont.getPtr();
			prefix_tab = prefix;
			row = ts.getEnd().getRow();
			col = ts.getEnd().getCol();
			pos = ts.getTablePtr().getPos();
		}
		else
		{
			if(sel.isNormal() || sel.isIter() || sel.isGrid())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		//-----
		repCont = repCont.setPtr(prefix_tab);
		RSContent rc = ReportManip.getContent(rs, repCont);
		RSContentElem e = rc.getElems().get(pos);
		ManipResult retResult;
		if(e.isTable())
		{
			RSTable tab = e.asTable();
			// expandTableRows receives row, while the paste-condition mapping starts at row + 1
			// with 0 added columns.
			tab = TableExpander.expandTableRows(tab, num, row);
			e = RSContentElem.createTable(tab);
			ContentManip cm = new ContentManip(rc, repCont);
			cm.replaceContentElem(e, pos);
			cm.mapTablePasteCond(pos, col, 0, row + 1, num);
			RSContent content = cm.getResult();
			//-----
			ReportSchema new_rs = ReportManip.changeRSContent(rs, repCont, content);
			//-----
			ManipShape shape = ManipShape.EMPTY;
			//-----
			shape = shape.add(ManipAction.create(repCont, ActionKind.createTableRowsAdd(TableRowsAddAction.create(pos, row, num))));
			//-----
			NewManipResult newRet = ResultHelper.createWithSel(new_rs, shape, sel);
			//-----
			retResult = Validator.validate(ResultConverter.convert(newRet, breaks, carets));
		}
		else
		{
			// A non-table element yields an unconverted, unvalidated empty result with null
			// breaks, as in insertCol.
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), null, carets);
		}
		//-----
		return retResult;
	}
	
	/// <summary>
	/// Checks only the innermost enclosing element. For a caret this is the last edge of its
	/// pointer, and an empty pointer means top level, so the answer is false. A caret in a table
	/// nested inside a grid therefore gives false here.
	/// </summary>
	public virtual bool isInsideGrid(RSSel sel)
	{
		if(sel.isCaret())
		{
			RSCaret s = sel.asCaret();
			RSContentPtr ptr = s.getPrefix().getPtr();
			if(ptr.size() == 0)
			{
				return false;
			}
			else
			{
				RSContentEdge ce = ptr.get(ptr.size() - 1);
				if(ce.getElemEdge().isGrid())
				{
					return true;
				}
				else if(ce.getElemEdge().isIter() || ce.getElemEdge().isTable())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		else if(sel.isGrid())
		{
			return true;
		}
		else if(sel.isTable() || sel.isIter() || sel.isNormal())
		{
			return false;
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	}
	
	/// <summary>
	/// Unlike isInsideGrid, this asks SelHelper for an enclosing grid context at any level. It is
	/// true whenever that lookup returns non-null.
	/// </summary>
	public virtual bool isInsideSomeGrid(RSSel sel)
	{
		bool ret = SelHelper.tryGetGridSuperContext(sel, false) != null;
		//-----
		return ret;
	}
	
	/// <summary>
	/// Mirrors isInsideGrid, testing the innermost edge for a table instead of a grid.
	/// </summary>
	public virtual bool isInsideTable(RSSel sel)
	{
		if(sel.isCaret())
		{
			RSCaret s = sel.asCaret();
			RSContentPtr ptr = s.getPrefix().getPtr();
			if(ptr.size() == 0)
			{
				return false;
			}
			else
			{
				RSContentEdge ce = ptr.get(ptr.size() - 1);
				if(ce.getElemEdge().isTable())
				{
					return true;
				}
				else if(ce.getElemEdge().isIter() || ce.getElemEdge().isGrid())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		else if(sel.isTable())
		{
			return true;
		}
		else if(sel.isNormal() || sel.isGrid() || sel.isIter())
		{
			return false;
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	}
	
	/// <summary>
	/// Reads the margin of the table or grid the selection points at, reducing the pointer the same
	/// way as insertCol. It throws wrongData when the element at pos is a paragraph, iteration,
	/// page break or chart. Unlike the edit methods, it does not validate the schema or selection
	/// first.
	/// </summary>
	public virtual RSMargin getTableGridMargin(ReportSchema rs, RSSel sel)
	{
		//-----
		RSCaret s;
		RSReportContPtr repCont;
		RSContentPtr prefix, prefix_elem;
		int pos;
		if(sel.isCaret())
		{
			s = sel.asCaret();
			repCont = s.getPrefix();
			prefix = repCont.getPtr();
			if(prefix.size() == 0)
			{
				throw ManipErrors.wrongData();
			}
			// As in insertCol, the shortened pointer addresses the container holding the element
			// at pos.
			prefix_elem = prefix.remove(prefix.size() - 1);
			RSContentEdge edge = prefix.get(prefix.size() - 1);
			pos = edge.getPos();
		}
		else if(sel.isTable())
		{
			RSTableSel ts = sel.asTable();
			repCont = ts.getTablePtr().getContent();
			prefix = repCont.getPtr();
			prefix_elem = prefix;
			pos = ts.getTablePtr().getPos();
		}
		else if(sel.isGrid())
		{
			RSGridSel gs = sel.asGrid();
			repCont = gs.getGridPtr().getContent();
			prefix = repCont.getPtr();
			prefix_elem = prefix;
			pos = gs.getGridPtr().getPos();
		}
		else
		{
			if(sel.isNormal() || sel.isIter())
			{
				throw ManipErrors.wrongData();
			}
			// Reached for any selection kind not handled above, after the normal and iteration
			// cases have already thrown.
			throw ManipErrors.inconsistentSchema();
		}
		//-----
		repCont = repCont.setPtr(prefix_elem);
		RSContent rc = ReportManip.getContent(rs, repCont);
		RSContentElem e = rc.getElems().get(pos);
		RSMargin mar;
		if(e.isPar())
		{
			throw ManipErrors.wrongData();
		}
		else if(e.isTable())
		{
			RSTable tab = e.asTable();
			mar = tab.getMargin();
		}
		else if(e.isGrid())
		{
			RSGrid gr = e.asGrid();
			mar = gr.getMargin();
		}
		else if(e.isIter())
		{
			throw ManipErrors.wrongData();
		}
		else if(e.isPageBr())
		{
			throw ManipErrors.wrongData();
		}
		else if(e.isChart())
		{
			throw ManipErrors.wrongData();
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		//-----
		return mar;
	}
	
	/// <summary>
	/// Uses the same lookup as getTableGridMargin, but answers non-table, non-grid elements with an
	/// unchanged result instead of throwing. Only tables and grids get the new margin. The shape is
	/// ManipShape.EMPTY because no rows or columns are added.
	/// </summary>
	public virtual ManipResult changeTableGridMargin(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, RSMargin margin)
	{
		//-----
		Validator.validate(rs, sel);
		//-----
		RSCaret s;
		RSReportContPtr repCont;
		RSContentPtr prefix, prefix_elem;
		int pos;
		if(sel.isCaret())
		{
			s = sel.asCaret();
			repCont = s.getPrefix();
			prefix = repCont.getPtr();
			if(prefix.size() == 0)
			{
				throw ManipErrors.wrongData();
			}
			prefix_elem = prefix.remove(prefix.size() - 1);
			RSContentEdge edge = prefix.get(prefix.size() - 1);
			pos = edge.getPos();
		}
		else if(sel.isTable())
		{
			RSTableSel ts = sel.asTable();
			repCont = ts.getTablePtr().getContent();
			prefix = repCont.getPtr();
			prefix_elem = prefix;
			pos = ts.getTablePtr().getPos();
		}
		else if(sel.isGrid())
		{
			RSGridSel gs = sel.asGrid();
			repCont = gs.getGridPtr().getContent();
			prefix = repCont.getPtr();
			prefix_elem = prefix;
			pos = gs.getGridPtr().getPos();
		}
		else
		{
			if(sel.isNormal() || sel.isIter())
			{
				throw ManipErrors.wrongData();
			}
			throw ManipErrors.inconsistentSchema();
		}
		//-----
		repCont = repCont.setPtr(prefix_elem);
		RSContent rc = ReportManip.getContent(rs, repCont);
		RSContentElem e = rc.getElems().get(pos);
		ManipResult retResult;
		if(e.isPar())
		{
			// Paragraph, iteration, page break and chart all map to an empty result, and that
			// result is not validated.
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), breaks, carets);
		}
		else if(e.isTable())
		{
			RSTable tab = e.asTable();
			tab = tab.setMargin(margin);
			e = RSContentElem.createTable(tab);
			// putContentElem replaces the element at pos within rc. changeRSContent then stores
			// that content back into the schema at repCont.
			RSContent rc_new = ReportManip.putContentElem(rc, pos, e);
			ReportSchema rs_new = ReportManip.changeRSContent(rs, repCont, rc_new);
			NewManipResult new_ret = ResultHelper.createWithSel(rs_new, ManipShape.EMPTY, sel);
			retResult = Validator.validate(ResultConverter.convert(new_ret, breaks, carets));
		}
		else if(e.isGrid())
		{
			RSGrid gr = e.asGrid();
			gr = gr.setMargin(margin);
			e = RSContentElem.createGrid(gr);
			RSContent rc_new = ReportManip.putContentElem(rc, pos, e);
			ReportSchema rs_new = ReportManip.changeRSContent(rs, repCont, rc_new);
			NewManipResult new_ret = ResultHelper.createWithSel(rs_new, ManipShape.EMPTY, sel);
			retResult = Validator.validate(ResultConverter.convert(new_ret, breaks, carets));
		}
		else if(e.isIter())
		{
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), breaks, carets);
		}
		else if(e.isPageBr())
		{
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), breaks, carets);
		}
		else if(e.isChart())
		{
			retResult = ResultConverter.convert(ResultHelper.createEmpty(rs), breaks, carets);
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		//-----
		return retResult;
	}

	/// <summary>
	/// There are no fields to initialise, so every method works only on its arguments.
	/// </summary>
	public TableManipImpl()
	{
	}

	/// <summary>
	/// Calls ObjectImpl.clone(this) before taking the shallow copy from base.MemberwiseClone. The
	/// attribute declares that CloneNotSupportedException may come out of this call.
	/// </summary>
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		object o = base.MemberwiseClone();
		return o;
	}

	/// <summary>
	/// The text comes entirely from ObjectImpl.jloToString.
	/// </summary>
	[JavaFlags(4227073)]
	public override String ToString()
	{
		String str = ObjectImpl.jloToString(this);
		return str;
	}
}
}
