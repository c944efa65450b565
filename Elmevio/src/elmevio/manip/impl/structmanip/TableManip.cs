/*
 * Edits one table at index pos in the container that context points to. It can clear a block of
 * cells, remove rows or columns with their border lines, or paste content into one cell or a whole
 * table at an offset. The code reassigns the value returned by each put, remove and set, and the
 * edited table replaces the table field. Every edit appends a ManipAction to shape. Row cuts,
 * column cuts and pastes also wrap mapper in a MapperCombinerCond, so earlier mappers run first.
 * Callers read the outcome through getResult, getShape and getMapper.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.manip.impl.structmanip.mappers;
using elmevio.manip.impl.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using RSTable = elmevio.reportschema.document.RSTable;
using RSContentElem = elmevio.reportschema.document.RSContentElem;


namespace elmevio.manip.impl.structmanip {
    public class TableManip {
        
        /// <summary>
        /// Index of the table in its container, used in every recorded action, every mapper built
        /// here and the cell edge of the content paste.
        /// </summary>
        readonly int pos;
        
        RSTable table;
        
        /// <summary>
        /// Accumulated selection mapper, starting from the one passed in; cutCells leaves it
        /// unchanged.
        /// </summary>
        CondSelMapper mapper;
        
        ManipShape shape;
        
        /// <summary>
        /// before and after are only handed to MapperTableRowsCutCond in cutRows.
        /// </summary>
        readonly RSContentElem before;
        
        readonly RSContentElem after;
        
        readonly RSReportContPtr context;
        
        public TableManip(CondSelMapper mapper, RSReportContPtr context, int pos, RSTable table, RSContentElem before, RSContentElem after) {
            this.mapper = mapper;
            shape = ManipShape.EMPTY;
            this.context = context;
            this.pos = pos;
            this.table = table;
            this.before = before;
            this.after = after;
        }
        
        public virtual CondSelMapper getMapper() {
            return mapper;
        }
        
        public virtual RSTable getResult() {
            return table;
        }
        
        public virtual int getPos() {
            return pos;
        }
        
        public virtual ManipShape getShape() {
            return shape;
        }
        
        /// <summary>
        /// Empties the content of each cell in the inclusive block of columns ixCB..ixCE and rows
        /// ixRB..ixRE; row count, columns and borders stay. For example ixCB=1, ixCE=2, ixRB=ixRE=0
        /// empties cells (0,1) and (0,2).
        /// </summary>
        public virtual void cutCells(int ixCB, int ixRB, int ixCE, int ixRE) {            
            RSTableRows rows = table.getRows();
            for (int rI = ixRB; rI <= ixRE; ++rI) {
                RSTableCells cells = rows.get(rI).getCells();
                for (int cI = ixCB; cI <= ixCE; ++cI) {
                    RSTableCell tCell = cells.get(cI);
                    cells = cells.put(cI, tCell.setCell(tCell.getCell().setContent(this.createEmptyContent())));
                }
                rows = rows.put(rI, RSTableRow.create(cells));
            }
            table = table.setRows(rows);               
            // No mapper is added, as row and column counts do not change.
            shape = shape.add(ManipAction.create(context, ActionKind.createTableCellsCut(TableCellsCutAction.create(pos, ixCB, ixRB, ixCE, ixRE))));
        }        
        

        public virtual void cutRows(int ixRB,int ixRE) {            
            RSTableRows rows = table.getRows();
            int  oldRowsNo = rows.size();
            RSBorderLinesArray horizBorders = table.getHorizBorders();
            RSBorderLinesArray vertBorders = table.getVertBorders();
            // The cut mapper and the action on the next line are both built from the table before
            // the cut, with its old row count.
            MapperTableRowsCutCond cutMapper = new MapperTableRowsCutCond(context, pos, ixRB, ixRE, oldRowsNo, before, after);
            shape = shape.add(ManipAction.create(context, ActionKind.createTableRowsCut(TableRowsCutAction.create(pos, ixRB, ixRE, oldRowsNo, table))));
            bool lastTablePosition = (ixRE == table.getRows().size() - 1);
            // Each pass removes index ixRB because later entries shift down after every removal;
            // the loop runs ixRE-ixRB+1 times.
            for (int rI = ixRB; rI <= ixRE; rI++) {
                if (lastTablePosition) {
                    horizBorders = horizBorders.remove(ixRB + 1);
                } else {
                    horizBorders = horizBorders.remove(ixRB);
                }
                vertBorders = vertBorders.remove(ixRB);
                rows = rows.remove(ixRB);
            }
            table = table.setRows(rows);
            table = table.setHorizBorders(horizBorders);
            table = table.setVertBorders(vertBorders);
            mapper = new MapperCombinerCond(mapper, cutMapper);           
        }

        

        public virtual void cutCols(int ixCB, int ixCE) {            
            RSTableRows rows = table.getRows();
            RSTableCols cols = table.getCols();
            int oldColNo = cols.size();
            RSBorderLinesArray horizBorders = table.getHorizBorders();
            RSBorderLinesArray vertBorders = table.getVertBorders();
            int rowNo = table.getRows().size();
            bool lastTablePosition = (ixCE == table.getCols().size() - 1);
            MapperTableColsCutCond cutMapper = new MapperTableColsCutCond(context, pos, ixCB, ixCE, oldColNo);            
            // As in cutRows, the action keeps the table as it was before the cut.
            shape = shape.add(ManipAction.create(context, ActionKind.createTableColsCut(TableColsCutAction.create(pos, ixCB, ixCE, table))));
            mapper = new MapperCombinerCond(mapper, cutMapper);
            for (int rowI = 0; rowI < rowNo; ++rowI) {
                RSBorderLines cHorizBorders = horizBorders.get(rowI);
                RSBorderLines cVertBorders = vertBorders.get(rowI);
                RSTableRow row = rows.get(rowI);
                RSTableCells cells = row.getCells();
                for (int j = ixCB; j <= ixCE; ++j) {
                    cells = cells.remove(ixCB);
                    cHorizBorders = cHorizBorders.remove(ixCB);
                    if (lastTablePosition) {
                        cVertBorders = cVertBorders.remove(ixCB + 1);
                    } else {
                        cVertBorders = cVertBorders.remove(ixCB);
                    }
                }
                row = row.setCells(cells);
                rows = rows.put(rowI, row);
                horizBorders = horizBorders.put(rowI, cHorizBorders);
                vertBorders = vertBorders.put(rowI, cVertBorders);
            }
            RSBorderLines lastHorizBorder = horizBorders.get(rowNo);
            for (int i = ixCB; i <= ixCE; ++i) {
                lastHorizBorder = lastHorizBorder.remove(ixCB);
                cols = cols.remove(ixCB);
            }
            horizBorders = horizBorders.put(rowNo, lastHorizBorder);
            table = table.setRows(rows);
            table = table.setHorizBorders(horizBorders);
            table = table.setVertBorders(vertBorders);
            table = table.setCols(cols);
        }



        RSContent createEmptyContent() {
            RSContent content = ContentHelper.createEmpty();
            return content;
        }        
         
        
        /// <summary>
        /// Grows the table only if cell (row, col) lies outside it. Missing columns are 1+col minus
        /// the column count, floored at 0: 3 columns and col 4 give 2 more. Rows are counted the
        /// same way.
        /// </summary>
        public virtual void tablePaste(int row, int col, RSContent content) {
            int remainedCols = 1 + col - table.getCols().size();
            if (remainedCols < 0) {
                remainedCols = 0;
            }
            int remainedRows = 1 + row - table.getRows().size();
            if (remainedRows < 0) {
                remainedRows = 0;
            }
            table = TableExpander.expandTable(table, remainedCols, remainedRows, table.getCols().size(), false);
            RSTableRows tableRows = table.getRows();
            RSTableRow tRow = tableRows.get(row);
            RSTableCells cells = tRow.getCells();
            RSTableCell tCell = cells.get(col);
            RSCell cell = tCell.getCell();
            RSContentEdge edge = RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col)));
            // The nested ContentManip's context gets an edge naming this table and cell, and its
            // recorded actions are concatenated into shape ahead of the paste action.
            ContentManip contentManip = new ContentManip(cell.getContent(), ContextHelper.addEdge(context, edge));
            int len = content.getElems().size();
            for (int i = 0; i < len; i++) {
                contentManip.insertContentElem(content.getElems().get(i), i);
            }
            cell = cell.setContent(contentManip.getResult());
            shape = shape.concat(contentManip.getShape());
            tCell = tCell.setCell(cell);
            cells = cells.put(col, tCell);
            tRow = tRow.setCells(cells);
            tableRows = tableRows.put(row, tRow);
            table = table.setRows(tableRows);
            MapperTablePasteCond tablePasteMapper = new MapperTablePasteCond(pos, col, remainedCols, row, 0, true);
            mapper = new MapperCombinerCond(mapper, tablePasteMapper);
            shape = shape.add(ManipAction.create(context, ActionKind.createTablePaste(TablePasteAction.create(pos, col, col, row, row, true, table))));
        }

        /// <summary>
        /// Pastes pasteTable with its top-left cell at (row, col); rEndCol and rEndRow are the
        /// inclusive bottom-right corner of the pasted block.
        /// </summary>
        public virtual void tablePaste(int row, int col, RSTable pasteTable, bool cross) {            
            int remainedCols = 0;    
            int rEndCol = col + pasteTable.getCols().size() - 1;
            int rEndRow = row + pasteTable.getRows().size() - 1;            
            
            // With cross, only the columns missing past the right edge are added: 4 columns with 3
            // pasted at col 2 gives 3+2-4 = 1. Without cross, pasteTable's full column count is
            // added at col. Rows are only added as far as they are missing.
            if (cross) {
                remainedCols = pasteTable.getCols().size() + col - table.getCols().size();
                if (remainedCols < 0) {
                    remainedCols = 0;
                }
            } else {
                remainedCols = pasteTable.getCols().size();
            }
            int remainedRows = pasteTable.getRows().size() + row - table.getRows().size();
            if (remainedRows < 0) {
                remainedRows = 0;
            }    
            // Expansion comes first because pasteRows and pasteBorders read and overwrite
            // destination rows and lines by index.
            table = TableExpander.expandTable(table, remainedCols, remainedRows, col, cross);
            table = this.pasteRows(table, pasteTable.getRows(), row, col);
            table = table.setVertBorders(this.pasteBorders(table.getVertBorders(), pasteTable.getVertBorders(), row, col));
            table = table.setHorizBorders(this.pasteBorders(table.getHorizBorders(), pasteTable.getHorizBorders(), row, col));
            MapperTablePasteCond tablePasteMapper = new MapperTablePasteCond(pos, col, remainedCols, row, remainedRows, cross);
            mapper = new MapperCombinerCond(mapper, tablePasteMapper);
            shape = shape.add(ManipAction.create(context, ActionKind.createTablePaste(TablePasteAction.create(pos, col, rEndCol, row, rEndRow, cross, table))));
        }
        
        RSBorderLinesArray pasteBorders(RSBorderLinesArray destarray, RSBorderLinesArray srcarray, int row, int col) {
            int i1 = 0;
            int rowI = row;
            for (int len = srcarray.size(); i1 < len; i1++) {
                RSBorderLines borders = srcarray.get(i1);
                RSBorderLines destBorders = destarray.get(rowI);
                int colI = col;
                for (int i2 = 0; i2 < borders.size(); i2++) {
                    destBorders = destBorders.put(colI, borders.get(i2));
                    ++colI;
                }
                destarray = destarray.put(rowI, destBorders);
                ++rowI;
            }
            return destarray;
        }

        /** Paste rows into a table */
        RSTable pasteRows(RSTable ta, RSTableRows rows, int row, int col) {
            // Pasted cells replace the destination cells rather than merging; source row rowI-row
            // goes to row rowI, shifted right by col.
            RSTableRows tableRows = ta.getRows();
            int rowI = row;
            for (int len = rows.size(); rowI < row + len; rowI++) {
                RSTableRow row2 = rows.get(rowI - row);
                RSTableRow row1 = tableRows.get(rowI);
                RSTableCells colls2 = row2.getCells();
                RSTableCells colls1 = row1.getCells();
                int colI = col;
                for (int i = 0; i < colls2.size(); i++) {
                    colls1 = colls1.put(colI, colls2.get(i));
                    colI++;
                }
                row1 = row1.setCells(colls1);
                tableRows = tableRows.put(rowI, row1);
            }
            ta = ta.setRows(tableRows);
            return ta;
        }
    }
}
