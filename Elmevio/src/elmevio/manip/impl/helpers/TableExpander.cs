/*
 * Grows a report table by adding columns and rows while keeping its cells, column definitions and
 * horizontal and vertical border grids in step. expandTable widens and lengthens the table, either
 * appending at the right edge (cross) or inserting at beginCol, and fills new slots with empty
 * cells styled like the top-left cell and borders with no line style. expandTableRows and
 * expandTableCols insert after a given row or column and copy that row's or column's styles and
 * borders instead. Each public method passes the table's parts through private helpers in turn,
 * reassigning the value each setter returns.
 */
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.manip.impl;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.helpers
{
	/// <summary>
	/// Stateless; every member is static and works only on the values passed in.
	/// </summary>
	public class TableExpander
	{
        /// <summary>
        /// Zero for both counts returns the input as is; a negative count throws wrongData, even
        /// when the other count is zero. Columns go in at beginCol, or after the last column when
        /// cross is set, and rows are always appended at the bottom.
        /// </summary>
        public static RSTable expandTable(RSTable ta, int newColCount, int newRowCount, int beginCol, bool cross)
        {
            RSTable table;
            if (newColCount == 0 && newRowCount == 0)
            {
                table = ta;
            }
            else
            {
                if ((newColCount < 0) || ( newRowCount < 0 ))
                {
                   throw ManipErrors.wrongData();
                }

                // Taken before setCols so it is the old column count plus the new ones; read
                // afterwards it would already include the added columns. Example: 3 columns and
                // newColCount 2 give 5, the number of cells and horizontal border entries in each
                // appended row.
                int totalNewCols = ta.getCols().size() + newColCount;
                ta = ta.setCols(expandCols(ta.getCols(), newColCount, beginCol, cross));
                ta = ta.setRows(expandRows(ta.getRows(), newColCount, newRowCount, totalNewCols, beginCol, cross));
                ta = ta.setHorizBorders(expandHorizBorders(ta.getHorizBorders(), newColCount, newRowCount, totalNewCols, beginCol, cross));
                ta = ta.setVertBorders(expandVertBorders(ta.getVertBorders(), newColCount, newRowCount, totalNewCols, beginCol, cross));
                table = ta;
            }
            return table;
        }

        /// <summary>
        /// Inserts newRowCount rows right after row beginRow, copying that row's cell alignment and
        /// background and its border lines; zero returns the table unchanged and a negative count
        /// throws wrongData.
        /// </summary>
        public static RSTable expandTableRows(RSTable ta, int newRowCount, int beginRow)
        {
            RSTable table;
            if( newRowCount == 0 )
            {
                table = ta;
            }
            else
            {
                if (newRowCount < 0)
                {
                    throw ManipErrors.wrongData();
                }
                // The column count tells the helpers how many cells and border entries a copied
                // row needs.
                int colCount = ta.getCols().size();
                ta = ta.setRows(insertRows(ta.getRows(), colCount, newRowCount, beginRow));
                ta = ta.setHorizBorders(expandHorizBordersForNewRows(ta.getHorizBorders(), colCount, newRowCount, beginRow));
                ta = ta.setVertBorders(expandVertBordersForNewRows(ta.getVertBorders(), colCount, newRowCount, beginRow));
                table = ta;
            }
            return table;
        }

        /// <summary>
        /// Inserts newColCount columns right after column beginCol, copying its width, the cell
        /// styles in that column and its border entries; zero returns the table unchanged and a
        /// negative count throws wrongData.
        /// </summary>
        public static RSTable expandTableCols(RSTable ta, int newColCount, int beginCol)
        {
            RSTable table;
            if( newColCount == 0 )
            {
                table = ta;
            }
            else
            {
                if( newColCount < 0 )
                {
                   throw ManipErrors.wrongData();
                }
                int rowCount = ta.getRows().size();
                // insertCols sets both the rows and the column definitions itself, so its result
                // is reassigned before the border steps read the table.
                ta = insertCols(ta, newColCount, beginCol);
                ta = ta.setHorizBorders(expandHorizBordersForNewCols(ta.getHorizBorders(), rowCount, newColCount, beginCol));
                ta = ta.setVertBorders(expandVertBordersForNewCols(ta.getVertBorders(), rowCount, newColCount, beginCol));
                table = ta;
            }
            return table;
        }

        /// <summary>
        /// Builds one template row whose cells take vertical alignment and background colour from
        /// the same column of row beginRow, with empty content, then inserts it newRowCount times.
        /// Row beginRow must exist and hold at least colCount cells.
        /// </summary>
        private static RSTableRows insertRows(RSTableRows rows, int colCount, int newRowCount, int beginRow)
        {
            RSTableCells newRow = RSTableCells.EMPTY;
            for (int i = 0; i < colCount; i++)
            {
                RSCell bestCell = rows.get(beginRow).getCells().get(i).getCell();
                newRow = newRow.add(RSTableCell.create(1, 1,
                                                       RSCell.create(bestCell.getVAlign(),
                                                                     bestCell.getBgColor(),
                                                                     ContentHelper.createEmpty())));
            }
            for (int j = 0; j < newRowCount; j++)
            {
                // Positions beginRow + 1 + j keep the new rows contiguous and in order after
                // beginRow: beginRow 2 and three rows put them at 3, 4 and 5. The same template
                // object is inserted each time.
                rows = rows.insert(beginRow + 1 + j, RSTableRow.create(newRow));
            }
            return rows;
        }

        /// <summary>
        /// Rebuilds every row as the cells up to and including beginCol, then newColCount empty
        /// cells styled after that row's own cell at beginCol, then the remaining cells, and
        /// afterwards inserts matching column definitions. Example: 4 columns, beginCol 1 and two
        /// new give c0, c1, n, n, c2, c3.
        /// </summary>
        private static RSTable insertCols(RSTable ta, int newColCount, int beginCol)
        {
            RSTableRows newRows = RSTableRows.EMPTY;
            Length bestSize = null;
            for (int i = 0; i < ta.getRows().size(); i++)
            {
                RSTableRow row = ta.getRows().get(i);
                RSTableCells cells = RSTableCells.EMPTY;
                for (int j = 0; j < (beginCol + 1); j++)
                {
                    cells = cells.add(row.getCells().get(j));
                }
                for (int j = 0; j < newColCount; j++)
                {
                    RSCell bestCell = row.getCells().get(beginCol).getCell();
                    cells = cells.add(RSTableCell.create(1, 1,
                                                          RSCell.create(bestCell.getVAlign(),
                                                                        bestCell.getBgColor(),
                                                                        ContentHelper.createEmpty())));


                }
                // The tail bound uses the old column count because the column definitions are only
                // replaced after the rows, so each row is expected to hold exactly that many
                // cells.
                for (int j = beginCol + 1; j < ta.getCols().size(); j++)
                {
                    cells = cells.add(row.getCells().get(j));
                }
                newRows = newRows.add(RSTableRow.create(cells));
            }
            ta = ta.setRows(newRows);
            RSTableCols newCols = ta.getCols();
            // New columns copy whatever tryGetWidth returns for column beginCol.
            bestSize = newCols.get(beginCol).tryGetWidth();
            for (int i = 0; i < newColCount; i++)
            {
                newCols = newCols.insert(beginCol + 1 + i, RSTableCol.create(bestSize));
            }
            ta = ta.setCols(newCols);
            return ta;
        }

        /// <summary>
        /// All new cells take vertical alignment and background from the top-left cell, so the
        /// table needs at least one row with one cell. Each existing row first gets its new cells;
        /// then, if newRowCount is positive, rows of totalNewCols empty cells are appended.
        /// </summary>
        private static RSTableRows expandRows(RSTableRows rows, int newColCount, int newRowCount, int totalNewCols, int beginCol, bool cross)
        {
            RSCell bestCell = rows.get(0).getCells().get(0).getCell();
            for( int i = 0; i < rows.size(); i++ )
            {
                RSTableRow row = rows.get(i);
                RSTableCells cells = row.getCells();
                if( cross )
                {            
                    // Cross mode appends after the row's current last cell, so the position
                    // depends on each row's own length rather than on the column count.
                    int nextCellNum = cells.size();
                    for( int j = nextCellNum; j < nextCellNum + newColCount; j++ )
                    {
                        cells = cells.insert(j, RSTableCell.create(1, 1,
                                                                   RSCell.create(bestCell.getVAlign(),
                                                                                 bestCell.getBgColor(),
                                                                                 ContentHelper.createEmpty())));
                    }                
                }
                else
                {
                    // Inserting at j + beginCol places the new cells before the cell that was at
                    // beginCol: a, b, c with beginCol 1 and two new cells gives a, n, n, b, c.
                    // This matches where expandCols puts the column definitions.
                    for( int j = 0; j < newColCount; j++ )
                    {
                        cells = cells.insert(j + beginCol,
                                             RSTableCell.create(1, 1,
                                                                RSCell.create(bestCell.getVAlign(),
                                                                              bestCell.getBgColor(),
                                                                              ContentHelper.createEmpty())));
                    }
                }
                row = row.setCells(cells);
                // put replaces row i in place, so the loop index stays aligned with the original
                // rows.
                rows = rows.put(i, row);
            }
            if( newRowCount == 0 )
            {
                return rows;
            }
            else
            {
                RSTableCells newRow = RSTableCells.EMPTY;
                for( int j = 0; j < totalNewCols; j++ )
                {
                    newRow = newRow.add(RSTableCell.create(1, 1,
                                                           RSCell.create(bestCell.getVAlign(),
                                                                         bestCell.getBgColor(),
                                                                         ContentHelper.createEmpty())));
                }
                for( int i = 0; i < newRowCount; i++ )
                {
                    // New rows always go at the bottom, whatever cross or beginCol are.
                    rows = rows.add( RSTableRow.create(newRow) );
                }
                return rows;
            }
        }

        /// <summary>
        /// Adds definitions created with a null width argument, appended after the last column in
        /// cross mode or inserted starting at beginCol otherwise, mirroring expandRows so cells and
        /// columns line up. Unlike insertCols, no width is copied.
        /// </summary>
        private static RSTableCols expandCols(RSTableCols cols, int newColCount, int beginCol, bool cross)
        {
            if( cross )
            {
                int oldColCount = cols.size();
                for( int i = oldColCount; i < oldColCount + newColCount; i++ )
                {
                    cols = cols.insert(i, RSTableCol.create(null));
                }
            }
            else
            {
                for(int i = 0; i < newColCount; i++ )
                {
                    cols = cols.insert(i + beginCol, RSTableCol.create(null));
                }
            }
            return cols;
        }

        /// <summary>
        /// Copies the first colCount entries of border row beginRow and inserts that copy
        /// newRowCount times after it, matching the rows insertRows adds.
        /// </summary>
        private static RSBorderLinesArray expandHorizBordersForNewRows(
            RSBorderLinesArray array,
            int colCount, int newRowCount,
            int beginRow)
        {
            RSBorderLines row = RSBorderLines.EMPTY;
            for (int i = 0; i < colCount; i++)
            {
                row = row.add(array.get(beginRow).get(i));
            }
            for (int j = 0; j < newRowCount; j++)
            {
                array = array.insert(beginRow + 1 + j, row);
            }
            return array;
        }

        private static RSBorderLinesArray expandVertBordersForNewRows(
            RSBorderLinesArray array,
            int colCount, int newRowCount,
            int beginRow)
        {
            RSBorderLines row = RSBorderLines.EMPTY;
            // Vertical border rows are read with one entry more than the column count, unlike
            // horizontal ones.
            for (int i = 0; i < colCount + 1; i++)
            {
                row = row.add(array.get(beginRow).get(i));
            }
            for (int j = 0; j < newRowCount; j++)
            {
                array = array.insert(beginRow + 1 + j, row);
            }
            return array;
        }

        /// <summary>
        /// For every border row, inserts newColCount copies of its entry at beginCol right after
        /// that entry, so new columns inherit the border of column beginCol. The source is read
        /// from the unmodified array row; since insertions come after beginCol, that index would
        /// not shift anyway.
        /// </summary>
        private static RSBorderLinesArray expandHorizBordersForNewCols(RSBorderLinesArray array,
                                                                  int rowCount,
                                                                  int newColCount,
                                                                  int beginCol)
        {
            RSBorderLinesArray newBorders = RSBorderLinesArray.EMPTY;
            for (int i = 0; i < array.size(); i++)
            {
                RSBorderLines border = array.get(i);
                for (int j = 0; j < newColCount; j++)
                {
                    border = border.insert(beginCol + 1 + j,
                                          array.get(i).get(beginCol));
                }
                newBorders = newBorders.add(border);
            }
            return newBorders;
        }

        /// <summary>
        /// Same duplication as the horizontal case, applied to the vertical border rows.
        /// </summary>
        private static RSBorderLinesArray expandVertBordersForNewCols(RSBorderLinesArray array,
                                                                  int rowCount,
                                                                  int newColCount,
                                                                  int beginCol)
        {
            RSBorderLinesArray newBorders = RSBorderLinesArray.EMPTY;
            for (int i = 0; i < array.size(); i++)
            {
                RSBorderLines border = array.get(i);
                for (int j = 0; j < newColCount; j++)
                {
                    border = border.insert(beginCol + 1 + j,
                                          array.get(i).get(beginCol));
                }
                newBorders = newBorders.add(border);
            }
            return newBorders;
        }

        /// <summary>
        /// New border entries are the top-left line with its style set to none. totalColCount comes
        /// from the first border row only, so in cross mode every row is assumed to share that
        /// length.
        /// </summary>
        private static RSBorderLinesArray expandHorizBorders(RSBorderLinesArray array,
                                                             int newColCount,
                                                             int newRowCount,
                                                             int totalNewCols,
                                                             int beginCol,
                                                             bool cross)
        {
            RSBorderLine bestLine = array.get(0).get(0);
            int totalColCount = array.get(0).size();
            for (int i = 0; i < array.size(); i++)
            {
                RSBorderLines borders = array.get(i);
                // Resetting the style on each pass yields the same none line every time.
                bestLine = bestLine.setLineStyle(LineStyle.createNone());
                if( !cross )
                {
                    for (int j = 0; j < newColCount; j++)
                    {
                        // Same positions expandRows uses for cells, keeping the borders aligned
                        // with the inserted columns.
                        borders = borders.insert(j + beginCol, bestLine);
                    }
                }
                else
                {
                    for (int j = totalColCount; j < totalColCount + newColCount; j++)
                    {
                        borders = borders.insert(j, bestLine);
                    }
                }
                array = array.put(i, borders);
            }
            if (newRowCount == 0)
            {
                return array;
            }
            else
            {
                // Appended border rows hold totalNewCols none lines, one per column of the widened
                // table.
                RSBorderLines newRow = RSBorderLines.EMPTY;
                bestLine = bestLine.setLineStyle(LineStyle.createNone());
                for (int i = 0; i < totalNewCols; i++)
                {
                    newRow = newRow.add(bestLine);
                }

                for (int i = 0; i < newRowCount; i++)
                {
                    array = array.add(newRow);
                }
                return array;
            }
        }

        /// <summary>
        /// Works like expandHorizBorders but hands per-row column insertion to the overload below
        /// and appends rows of totalNewCols + 1 none lines, one more than the column count.
        /// </summary>
        private static RSBorderLinesArray expandVertBorders(RSBorderLinesArray array,
                                                            int newColCount,
                                                            int newRowCount,
                                                            int totalNewCols,
                                                            int beginCol,
                                                            bool cross)
        {
            RSBorderLine bestLine = array.get(0).get(0);
            bestLine = bestLine.setLineStyle(LineStyle.createNone());
            array = expandVertBorders(array, bestLine, newColCount, newRowCount, totalNewCols, beginCol, cross);
            if (newRowCount == 0)
            {
                return array;
            }
            else
            {
                RSBorderLines newRow = RSBorderLines.EMPTY;
                bestLine = bestLine.setLineStyle(LineStyle.createNone());
                for (int i = 0; i < totalNewCols + 1; i++)
                {
                    newRow = newRow.add(bestLine);
                }
                for (int i = 0; i < newRowCount; i++)
                {
                    array = array.add(newRow);
                }
                return array;
            }
        }

        private static RSBorderLinesArray expandVertBorders(RSBorderLinesArray array, 
                                                                RSBorderLine bl,
                                                                int newColCount,
                                                                int newRowCount,
                                                                int totalNewCols,
                                                                int beginCol,
                                                                bool cross)
        {
            // Recovers the original column count. In cross mode entries go in from oldColsNum + 1
            // onward: with 3 old columns (entries 0 to 3) and 2 new, lines land at 4 and 5, after
            // the last existing entry.
            int oldColsNum = totalNewCols - newColCount;            
            for (int i = 0; i < array.size(); i++)
            {
                RSBorderLines bls = array.get(i);
                if( cross )
                {                
                    for (int j = oldColsNum + 1; j <= oldColsNum + newColCount; j++)
                    {
                        bls = bls.insert(j, bl);
                    }
                }
                else
                {
                    bls = expandVertBordersVLine( bls, bl, beginCol, newColCount, totalNewCols );
                }
                array = array.put(i, bls);
            }
            return array;
        }

        /// <summary>
        /// Captures the entry at beginCol before any insert, then picks a case. beginCol 0 puts all
        /// the none lines at the front. A beginCol below the old column count (beginCol +
        /// newColCount &lt; totalNewCols) inserts after beginCol. Any larger beginCol appends at
        /// the end.
        /// </summary>
        private static RSBorderLines expandVertBordersVLine(RSBorderLines bls,
                                                            RSBorderLine bl,
                                                            int beginCol,
                                                            int newColCount,
                                                            int totalNewCols)
        {
            RSBorderLine begBorder = bls.get(beginCol);
            for (int j = 0; j < newColCount; j++)
            {           
                // Checked first, so beginCol 0 always inserts at the front, each none line going
                // before the previous one.
                if ( beginCol == 0 )
                {
                    bls = bls.insert(beginCol, bl);
                }
                else if (beginCol + newColCount < totalNewCols)
                {   
                    // Example: entries L0 to L3, beginCol 1, two new columns, totalNewCols 5. At j
                    // 0 a copy of L1 goes in at 2, giving L0, L1, L1, L2, L3. At j 1 a none line
                    // goes in at 2, giving L0, L1, none, L1, L2, L3, so the copied border ends up
                    // last among the new entries.
                    if ( j == 0 )
                    {
                        bls = bls.insert(beginCol + 1, begBorder);
                    }
                    else
                    {
                        bls = bls.insert(beginCol + 1, bl);
                    }
                }
                else
                {
                    // Reached when beginCol is at or beyond the old column count, so the none
                    // lines are added at the end.
                    bls = bls.add(bl);
                }
            }
            return bls;
        }
	}
}
