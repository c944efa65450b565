/*
 * Recursively rewrites report content so that every table gets concrete column widths fitted to an
 * available width. The public entry converts the length context once. The private overloads then
 * walk content, tables, rows, cells and cell content, passing each column's computed width down as
 * the context for the content inside its cells. Minimum and optimal measurements travel alongside
 * in parallel structures and are consumed by position: the n-th table takes the n-th table entry,
 * and cell c of row r takes entry [r][c]. Elements that are not tables are passed through
 * unchanged.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling
{
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling;
    using elmevio.reportschema.document;
    using ocean.common;

    public class Scaling
    {
        /// <summary>
        /// Only entry point: the Length context is converted to a ColWidth once, so every nested
        /// call works in ColWidth units.
        /// </summary>
        public static RSContent scaleColumns(RSContent rsContent, MinContentData minData, OptContentData optData, elmevio.reportschema.@base.Length lenContext)
        {
            ColWidth context = Utils.lengthToColWidth(lenContext);
            RSContent result = scaleColumns(rsContent, minData, optData, context);
            return result;
        }

        private static RSContent scaleColumns(RSContent rsContent, MinContentData minData, OptContentData optData, ColWidth context)
        {
            RSContentElems elems = rsContent.getElems();
            RSContentElems outputDocElems = RSContentElems.EMPTY;
            RSContentElem e;
            // The increment clause appends e before advancing, so each continue below still copies
            // the element unchanged into the output. Only the table branch replaces e first.
            for (int i = 0, tableCounter = 0; i < elems.size() ; outputDocElems = outputDocElems.add(e), i++)
            {
                e = elems.get(i);
                if (e.isPar())
                {
                    continue;
                }
                else if (e.isTable())
                {
                    // tableCounter counts tables only, so the measurement lists must hold one
                    // entry per table in content order, skipping paragraphs, grids and other
                    // elements.
                    MinTableData minTableData = minData.getTableContent().get(tableCounter);
                    OptTableData optTableData = optData.getTableContent().get(tableCounter);
                    tableCounter++;

                    RSTable table2 = scaleColumns(e.asTable(), minTableData, optTableData, context);
                    e = RSContentElem.createTable(table2);
                }
                else if (e.isGrid())
                {
                    continue;
                }
                else if (e.isIter())
                {
                    continue;
                }
                else if (e.isPageBr())
                {
                    continue;
                }
                else if (e.isChart())
                {
                    continue;
                }
                else
                {
                    // Any element kind not matched above aborts the whole scaling.
                    throw Err.errM(e);
                }
            }
            RSContent content2 = rsContent.setElems(outputDocElems);
            return content2;
        }

        /// <summary>
        /// Widths are computed first because processContent needs each column's final width as the
        /// context for its cells; the same array then becomes the table's column definitions.
        /// </summary>
        private static RSTable scaleColumns(RSTable table, MinTableData minTableData, OptTableData optTableData, ColWidth context)
        {
            ColWidthArray colWidths = computeWidths(table, minTableData, optTableData, context);
            RSTableRows rows = processContent(table.getRows(), colWidths, minTableData, optTableData);
            table = table.setRows(rows);
            RSTableCols cols = Utils.colWidthsToRSTableCol(colWidths);
            table = table.setCols(cols);

            RSTable table2 = table;
            return table2;
        }

        private static RSTableRows processContent(RSTableRows rows, ColWidthArray colWidths, MinTableData minTableData, OptTableData optTableData)
        {
            RSTableRows content = RSTableRows.EMPTY;
            for (int r = 0; r < rows.size(); r++)
            {
                RSTableCells outputCells = RSTableCells.EMPTY;
                for (int c = 0; c < rows.get(r).getCells().size(); c++)
                {
                    elmevio.reportschema.document.RSTableCell cell = rows.get(r).getCells().get(c);
                    // Measurement data is looked up by the same row and cell position as the
                    // table, and cell c takes column c's width.
                    MinContentData minData = minTableData.getCells().get(r).get(c);
                    OptContentData optData = optTableData.getCells().get(r).get(c);
                    ColWidth colWidth = colWidths.get(c);
                    elmevio.reportschema.document.RSTableCell scaledCell = scaleColumns(cell, minData, optData, colWidth);
                    outputCells = outputCells.add(scaledCell);
                }
                content = content.add(RSTableRow.create(outputCells));
            }
            RSTableRows table2 = content;
            return table2;
        }

        /// <summary>
        /// Nested content, including inner tables, is scaled against the width of the column
        /// holding the cell.
        /// </summary>
        private static elmevio.reportschema.document.RSTableCell scaleColumns(elmevio.reportschema.document.RSTableCell tableCell, MinContentData minData, OptContentData optData, ColWidth context)
        {
            RSCell cell = tableCell.getCell();
            RSContent input = cell.getContent();
            RSContent output = scaleColumns(input, minData, optData, context);
            elmevio.reportschema.document.RSTableCell tableCell2 = tableCell.setCell(cell.setContent(output));
            return tableCell2;
        }

        private static ColWidthArray computeWidths(RSTable table, MinTableData minTableData, OptTableData optTableData, ColWidth context)
        {
            // The table's target width is settled first and then split among the columns by
            // TableScaling.scale.
            ColOptTableWidthOrPct optTableWidthOrPct = optTableData.getTableWidth();
            ColWidth minTableWidth = minTableData.getTableWidth();
            ColWidth finalTableWidth = chooseFinalTableWidth(optTableWidthOrPct, minTableWidth, context);
            ColWidthArray widths = TableScaling.scale(finalTableWidth, optTableData.getColWidths(), minTableData.getColWidths());
            ColWidthArray table2 = widths;
            return table2;
        }

        private static ColWidth chooseFinalTableWidth(ColOptTableWidthOrPct optTableWidthOrPct, ColWidth minTableWidth, ColWidth context)
        {
            ColWidth optWidth = contextualizeOptWidthOrPct(context, optTableWidthOrPct);
            ColWidth finalWidth;
            // The minimum wins, so a table can end up wider than its context. Example: context 500
            // and explicit 800 give 500 from contextualizeOptWidthOrPct, but a minimum of 600
            // makes the final width 600.
            if (Utils.lesser(optWidth, minTableWidth))
            {
                finalWidth = minTableWidth;
            }
            else
            {
                finalWidth = optWidth;
            }
            ColWidth result = finalWidth;
            return result;
        }

        /// <summary>
        /// Turns the table's preferred width into a concrete width no larger than the context,
        /// except for a percentage, which Utils.contextualizeColPct resolves against the context.
        /// </summary>
        private static ColWidth contextualizeOptWidthOrPct(ColWidth context, ColOptTableWidthOrPct optWidthOrPct)
        {
            ColWidth result;
            if (optWidthOrPct.isContentWidth())
            {
                if (Utils.lesser(context, optWidthOrPct.asContentWidth()))
                {
                    result = context;
                }
                else
                {
                    result = optWidthOrPct.asContentWidth();
                }
            }
            else if (optWidthOrPct.isContentWidthPotentiallyInfinite())
            {
                // An unbounded content width simply takes all of the available context.
                result = context;
            }
            else if (optWidthOrPct.isExplicitWidth())
            {
                if (Utils.lesser(context, optWidthOrPct.asExplicitWidth()))
                {
                    result = context;
                }
                else
                {
                    result = optWidthOrPct.asExplicitWidth();
                }
            }
            else if (optWidthOrPct.isExplicitPct())
            {
                // The percentage is resolved against the context by Utils.contextualizeColPct and
                // is not capped here.
                result = Utils.contextualizeColPct(context, optWidthOrPct.asExplicitPct());
            }
            else
            {
                // Any other width kind aborts.
                throw Err.errM(optWidthOrPct);
            }
            return result;
        }
    }
}
