/// 
/// Represents a tablecut object: used to cut whole table, whole rows, whole collumns or part of a table.
/// 

namespace elmevio.manip.impl.complex.cut
{
    /// <summary>
    /// Removes a rectangular selection from a table in report content and returns the changed
    /// report together with a clipboard that holds the removed piece. cut picks a strategy from the
    /// selection bounds: the whole table, whole columns, whole rows, or a block of cells. The
    /// beforePaste flag sends any selection that is not the full table to the block strategy. Each
    /// strategy copies the selected region into a standalone table through createCutTable and its
    /// helpers, and gathers the modifier expressions for that region, before it applies the removal
    /// through ContentManip and TableManip. It then writes the new content back into the report and
    /// builds the clipboard, the expression dictionaries, the caret and the mapped place into one
    /// CutResult.
    /// </summary>
    public class TableCut
    {
        /// 
        /// cutting a part of a table: when the cutting is done inside the memory//before pasting, the slip doesn`t vanish but just freses(for pasting)
	/// when we have cut on selection directly, the slip vanishes. 
        ///  The Tablecut cutResult: 
        ///   the reportschema : 
        ///     - content : the content which counts the initial table right after cut 
	///     - contentModifier : expressions associated for all of the table elements 
	///   the clippboard  
	///      - content: the cut element , together with his expressions (modifiers). 
        /// 
        public static elmevio.manip.impl.types.CutResult cut(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSTableSel sel, elmevio.reportschema.selAndPtrs.RSPlace place, bool beforePaste)
        {
            // The pointer names both the content that holds the table and the table's position in
            // it; the element found at that position is read as a table.
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, sel.getTablePtr().getContent());
            elmevio.reportschema.document.RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
            // The bounds are inclusive at both ends, as every copy loop below runs with <=. For
            // example, a selection from row 0, column 1 to row 2, column 2 covers 3 rows and 2
            // columns.
            int cbAll = sel.getBegin().getCol();
            int ceAll = sel.getEnd().getCol();
            int rbAll = sel.getBegin().getRow();
            int reAll = sel.getEnd().getRow();
            // Set by exactly one branch below; each branch returns a fully built result and the
            // report with the cut applied.
            elmevio.manip.impl.types.CutResult result;

            // This is tested first, so the full table is always cut as a whole element, even when
            // beforePaste is set. In a 3-row, 4-column table that means rbAll=0, reAll=2, cbAll=0,
            // ceAll=3. Otherwise beforePaste forces a block cut. Without it, full-height
            // selections cut columns, full-width selections cut rows, and anything else cuts a
            // block.
            if (rbAll == 0 && reAll == table.getRows().size() - 1 && cbAll == 0 && ceAll == table.getCols().size() - 1)
            {
                //Simple cut all.
                result = cutAllTable(schema, report, sel.getTablePtr(), place);
            }
            else if (beforePaste)
            {
                //Cut Part of Table without selecting the slip - common cuting (before pasting). 
                result = cutPartOfTable(schema, report, sel.getTablePtr(), cbAll, ceAll, rbAll, reAll, place);
            }
            else if (rbAll == 0 && reAll == table.getRows().size() - 1)
            {
                //Cut only the slected columns(with select). 
                result = cutCols(schema, report, sel.getTablePtr(), cbAll, ceAll, place);
            }
            else if (cbAll == 0 && ceAll == table.getCols().size() - 1)
            {
                //Cut only the selected rows(with select). 
                result = cutRows(schema, report, sel.getTablePtr(), rbAll, reAll, place);
            }
            else
            {
                //Cut Part of Table with the selection of slip - common cutting (after selecting). 
                result = cutPartOfTable(schema, report, sel.getTablePtr(), cbAll, ceAll, rbAll, reAll, place);
            }
            // The caller gets the new report; the report passed in is not modified by this method.
            return result;
        }

        /// 
        /// Method cutting every row that is selected.    
        /// 
        private static elmevio.manip.impl.types.CutResult cutRows(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, int ixRB, int ixRE, elmevio.reportschema.selAndPtrs.RSPlace place)
        {
            // The content and the table are read again from the pointer, so these values come from
            // the report as it was passed to cut.
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr.getContent());
            elmevio.reportschema.document.RSTable table = content.getElems().get(ptr.getPos()).asTable();
            // The copy spans every column but only rows ixRB..ixRE of the original table.
            elmevio.reportschema.document.RSTable cutTable = createCutTable(table, 0, table.getCols().size() - 1, ixRB, ixRE);
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(content, ptr.getContent());
            elmevio.manip.impl.structmanip.TableManip tm = cm.getTableManip(ptr.getPos());
            // The expressions are read using the original row indices, so this call must stay
            // ahead of the removal below.
            elmevio.reportschema.document.RSContentModifierArray expressions = cm.getCutTableCondSel(ptr.getPos(), 0, table.getCols().size() - 1, ixRB, ixRE);
            // The row removal is applied to the table manipulator; updateTable puts it back into
            // the content manipulator, and getResult yields the new content.
            tm.cutRows(ixRB, ixRE);
            cm.updateTable(tm);
            content = cm.getResult();
            // The copied rows become a one-table content, carrying the expressions gathered before
            // the removal.
            elmevio.reportschema.document.RSContent cutContent = createWith(cutTable);
            cutContent = cutContent.setContentModifiers(expressions);

            // The place is mapped only when one is given; a null place goes into the result
            // unchanged.
            if (place != null)
            {
                place = elmevio.manip.impl.complex.common.PlaceMapper.mapPlaceAfterTableRowsCut(place, ptr, ixRB, ixRE);
            }
            // Everything below uses the report with the rows already removed.
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr.getContent(), content);
            // The data context is taken from the updated report at the same content pointer; it
            // feeds both the clipboard and the environment used to extract the clipboard's
            // expressions.
            elmevio.manip.impl.types.DataContext dataContext = elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr.getContent());
            elmevio.reportschema.clipboard.ContentClipboardExt contentClipboard = elmevio.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContext, cutContent, report, ptr.getContent());

            elmevio.reportschema.clipboard.RSClipboard clipboard = elmevio.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
            // The report's expressions are extracted from the report after the cut, while the
            // clipboard's expressions are evaluated in an initial environment built from the data
            // context.
            elmevio.manip.impl.types.NewExprDict reportExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
            elmevio.manip.impl.types.NewExprDict clipboardExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(cutContent, schema, elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContext));
            // The caret goes to column 0 of row ixRB, or of row ixRB-1 when the cut reached the
            // last row. Here table is still the table before the cut. With 5 rows, cutting rows
            // 3..4 gives ixRE=4 >= 4, so the caret lands on row 2, the new last row. Cutting rows
            // 1..2 puts it on row 1, which now holds the former row 3.
            elmevio.manip.impl.types.CutResult result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.manip.impl.helpers.CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), 0, ixRE >= table.getRows().size() - 1 ? ixRB - 1 : ixRB), clipboard, place, clipboardExpressions, reportExpressions);
            return result;
        }

        /// 
        /// Method cutting every column that is selected.
	///  The Tablecut cutResult: 
	///   the reportschema : 
	///     - content : the content which counts the initial table right after cut 
	///     - contentModifier : expressions associated for all of the table elements 
	///   the clipboard  
	///      - content: the cut element , together with his expressions. 
	///   the places : 
	///     - place: mapped after the cut of the columns. 
        /// 
        private static elmevio.manip.impl.types.CutResult cutCols(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, int ixCB, int ixCE, elmevio.reportschema.selAndPtrs.RSPlace place)
        {
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr.getContent());
            elmevio.reportschema.document.RSTable table = content.getElems().get(ptr.getPos()).asTable();
            // The copy spans every row but only columns ixCB..ixCE.
            elmevio.reportschema.document.RSTable cutTable = createCutTable(table, ixCB, ixCE, 0, table.getRows().size() - 1);
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(content, ptr.getContent());
            elmevio.manip.impl.structmanip.TableManip tm = cm.getTableManip(ptr.getPos());
            // As with rows, the expressions use the original column indices and must be read
            // before cutCols changes the table.
            elmevio.reportschema.document.RSContentModifierArray expressions = cm.getCutTableCondSel(ptr.getPos(), ixCB, ixCE, 0, table.getRows().size() - 1);
            tm.cutCols(ixCB, ixCE);
            cm.updateTable(tm);
            content = cm.getResult();
            elmevio.reportschema.document.RSContent cutContent = createWith(cutTable);
            cutContent = cutContent.setContentModifiers(expressions);
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr.getContent(), content);
            elmevio.manip.impl.types.DataContext dataContext = elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr.getContent());
            elmevio.reportschema.clipboard.ContentClipboardExt contentClipboard = elmevio.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContext, cutContent, report, ptr.getContent());

            elmevio.reportschema.clipboard.RSClipboard clipboard = elmevio.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
            elmevio.manip.impl.types.NewExprDict reportExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
            elmevio.manip.impl.types.NewExprDict clipboardExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(cutContent, schema, elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContext));

            // Unlike cutRows, the place is mapped after the clipboard and expressions are built; a
            // null place passes through unchanged.
            if (place != null)
            {
                place = elmevio.manip.impl.complex.common.PlaceMapper.mapPlaceAfterTableColsCut(place, ptr, ixCB, ixCE);
            }
            // The caret goes to row 0 of column ixCB, or of column ixCB-1 when the cut reached the
            // last column. With 4 columns, cutting columns 2..3 gives ixCE=3 >= 3, so the caret
            // lands on column 1.
            elmevio.manip.impl.types.CutResult result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.manip.impl.helpers.CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), ixCE >= table.getCols().size() - 1 ? ixCB - 1 : ixCB, 0), clipboard, place, clipboardExpressions, reportExpressions);
            return result;
        }

        /// 
        /// Method cuts a part of the selected table(the selection is withing the table, not on his border).  
        /// 
        private static elmevio.manip.impl.types.CutResult cutPartOfTable(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, int ixCB, int ixCE, int ixRB, int ixRE, elmevio.reportschema.selAndPtrs.RSPlace place)
        {
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr.getContent());
            elmevio.reportschema.document.RSTable table = content.getElems().get(ptr.getPos()).asTable();
            // createCutTable takes the column range first and then the row range.
            elmevio.reportschema.document.RSTable cutTable = createCutTable(table, ixCB, ixCE, ixRB, ixRE);
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(content, ptr.getContent());
            elmevio.manip.impl.structmanip.TableManip tm = cm.getTableManip(ptr.getPos());
            elmevio.reportschema.document.RSContentModifierArray expressions = cm.getCutTableCondSel(ptr.getPos(), ixCB, ixCE, ixRB, ixRE);
            // cutCells takes begin column, begin row, end column, end row, an order that differs
            // from createCutTable's above.
            tm.cutCells(ixCB, ixRB, ixCE, ixRE);
            cm.updateTable(tm);
            content = cm.getResult();
            elmevio.reportschema.document.RSContent cutContent = createWith(cutTable);
            cutContent = cutContent.setContentModifiers(expressions);
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr.getContent(), content);
            elmevio.manip.impl.types.DataContext dataContext = elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr.getContent());
            elmevio.reportschema.clipboard.ContentClipboardExt contentClipboard = elmevio.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContext, cutContent, report, ptr.getContent());

            elmevio.reportschema.clipboard.RSClipboard clipboard = elmevio.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
            elmevio.manip.impl.types.NewExprDict reportExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
            elmevio.manip.impl.types.NewExprDict clipboardExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(cutContent, schema, elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContext));
            // The place is passed on without any mapping. The caret goes to the cell at the
            // top-left corner of the cut block, column ixCB and row ixRB.
            elmevio.manip.impl.types.CutResult result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.manip.impl.helpers.CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), ixCB, ixRB), clipboard, place, clipboardExpressions, reportExpressions);
            return result;
        }


        /// 
        /// Method returns a new table representing the cut part.
        /// 
        private static elmevio.reportschema.document.RSTable createCutTable(elmevio.reportschema.document.RSTable table, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            // The new table keeps the selected column definitions, the selected cells and the
            // border lines that surround them.
            elmevio.reportschema.document.RSTableCols cols = createCutTableColumns(table, ixCB, ixCE);
            elmevio.reportschema.document.RSTableRows rows = createCutTableRows(table, ixCB, ixCE, ixRB, ixRE);
            // Vertical border lines sit on column boundaries, so n columns have n+1 of them; the
            // column range is widened by one. Cutting columns 1..2 takes the lines at boundaries
            // 1, 2 and 3.
            elmevio.reportschema.document.RSBorderLinesArray vertBorderLines = createTableBorderLines(table.getVertBorders(), ixCB, ixCE + 1, ixRB, ixRE);
            // Likewise, horizontal lines sit on row boundaries, so the row range is widened by one
            // while columns stay ixCB..ixCE.
            elmevio.reportschema.document.RSBorderLinesArray horizBorderLines = createTableBorderLines(table.getHorizBorders(), ixCB, ixCE, ixRB, ixRE + 1);
            // The alignment, indent, margin and extra border thickness are taken unchanged from
            // the source table.
            table = elmevio.reportschema.document.RSTable.create(table.getHAlign(), table.getIndent(), table.getMargin(), horizBorderLines, vertBorderLines, cols, rows, table.getAddBorderThickness());
            return table;
        }

        /// 
        /// Method returns new borderLines for the cut table.
        /// 
        private static elmevio.reportschema.document.RSBorderLinesArray createTableBorderLines(elmevio.reportschema.document.RSBorderLinesArray border, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            // The border array is indexed row first, then column, and both ranges are inclusive.
            // The result holds (ixRE-ixRB+1) lists of (ixCE-ixCB+1) lines each; for rows 0..2 and
            // columns 1..3 that is 3 lists of 3.
            elmevio.reportschema.document.RSBorderLinesArray lines = new elmevio.reportschema.document.RSBorderLinesArray();
            for (int i = ixRB; i <= ixRE; i++)
            {
                elmevio.reportschema.document.RSBorderLines colLines = new elmevio.reportschema.document.RSBorderLines();
                for (int j = ixCB; j <= ixCE; j++)
                {
                    // The array returned by add is kept; the code only ever uses that return
                    // value.
                    colLines = colLines.add(border.get(i).get(j));
                }
                lines = lines.add(colLines);
            }
            return lines;
        }

        /// 
        /// Method returns new rows for the cut table.
        /// 
        private static elmevio.reportschema.document.RSTableRows createCutTableRows(elmevio.reportschema.document.RSTable table, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            // Copies rows ixRB..ixRE; within each row only the cells in columns ixCB..ixCE are
            // kept.
            elmevio.reportschema.document.RSTableRows rows = new elmevio.reportschema.document.RSTableRows();
            elmevio.reportschema.document.RSTableRows t_rows = table.getRows();
            for (int i = ixRB; i <= ixRE; i++)
            {
                elmevio.reportschema.document.RSTableCells cols = new elmevio.reportschema.document.RSTableCells();
                elmevio.reportschema.document.RSTableCells t_cols = t_rows.get(i).getCells();
                for (int j = ixCB; j <= ixCE; j++)
                {
                    cols = cols.add(t_cols.get(j));
                }
                // The new row is built from the copied cells alone.
                rows = rows.add(elmevio.reportschema.document.RSTableRow.create(cols));
            }
            return rows;
        }
        /// 
        /// Method returns new collumns for the cut table.
        /// 
        private static elmevio.reportschema.document.RSTableCols createCutTableColumns(elmevio.reportschema.document.RSTable table, int ixCB, int ixCE)
        {
            // Copies the column definitions ixCB..ixCE in order, so the cut table has one
            // definition per copied cell column.
            elmevio.reportschema.document.RSTableCols cols = new elmevio.reportschema.document.RSTableCols();
            for (int i = ixCB; i <= ixCE; i++)
            {
                cols = cols.add(table.getCols().get(i));
            }
            return cols;
        }


        /// 
        /// method cutting the table as a whole. 
	///  The Tablecut cutRersult: 
	///   the reportschema : 
	///     - content : the content without the cut table. 
	///     - contentModifier : expressions associated for all of the tableelements 
	///   the clipboard  
	///      - content: the cut element , together with his expressions (for all the table). 
	///   the places : 
	///     - place: mapped after the cut of the table element. 
        /// 
        private static elmevio.manip.impl.types.CutResult cutAllTable(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, elmevio.reportschema.selAndPtrs.RSPlace place)
        {
            // A whole-table cut removes the table element itself instead of emptying its rows and
            // columns.
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr.getContent());
            elmevio.reportschema.document.RSTable table = content.getElems().get(ptr.getPos()).asTable();
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(content, ptr.getContent());
            // The expressions cover the full row and column range and are read before the element
            // is deleted.
            elmevio.reportschema.document.RSContentModifierArray expressions = cm.getCutTableCondSel(ptr.getPos(), 0, table.getCols().size() - 1, 0, table.getRows().size() - 1);
            // Begin and end positions are the same, so exactly one element, the table, is deleted.
            cm.deleteElements(ptr.getPos(), ptr.getPos());
            content = cm.getResult();
            // The clipboard content wraps the original table object itself; no region copy is
            // needed because everything is cut.
            elmevio.reportschema.document.RSContent cutContent = createWith(table);
            cutContent = cutContent.setContentModifiers(expressions);
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr.getContent(), content);
            elmevio.manip.impl.types.DataContext dataContext = elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr.getContent());
            elmevio.reportschema.clipboard.ContentClipboardExt contentClipboard = elmevio.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContext, cutContent, report, ptr.getContent());
            elmevio.reportschema.clipboard.RSClipboard clipboard = elmevio.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
            elmevio.manip.impl.types.NewExprDict reportExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
            elmevio.manip.impl.types.NewExprDict clipboardExpressions = elmevio.manip.impl.common.ExpressionExtractor.extract(cutContent, schema, elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContext));

            if (place != null)
            {
                // The place is adjusted for the removal of the pointed-to element; a null place is
                // left as it is.
                place = elmevio.manip.impl.complex.common.PlaceMapper.tryCutPtrElem(ptr, place);
            }

            // This is the element count after the deletion; it decides where the caret goes.
            int size = content.getElems().size();
            elmevio.manip.impl.types.CutResult result;
            // When the table was the only element, the caret goes into the now-empty content.
            if (size == 0)
            {
                result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(ptr.getContent(), elmevio.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true)), clipboard, place, clipboardExpressions, reportExpressions);
            }
            else if (ptr.getPos() == size)
            {
                // ptr.getPos() == size means the table was the last element. With 3 elements and
                // the table at position 2, size becomes 2, so the caret goes to the end of element
                // 1.
                result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(ptr.getContent(), elmevio.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(content, size - 1)), clipboard, place, clipboardExpressions, reportExpressions);
            }
            else
            {
                // Otherwise the caret goes to the beginning of the element that moved up into the
                // table's old position, the one that followed it.
                result = elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(ptr.getContent(), elmevio.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(content, ptr.getPos())), clipboard, place, clipboardExpressions, reportExpressions);
            }

            return result;
        }

        /// <summary>
        /// Wraps a table as a content with a single table element; both the region copies and the
        /// whole-table cut use it for the clipboard.
        /// </summary>
        public static elmevio.reportschema.document.RSContent createWith(elmevio.reportschema.document.RSTable table)
        {
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.helpers.ContentHelper.createWith(elmevio.reportschema.document.RSContentElem.createTable(table));
            return content;
        }
    }
}
