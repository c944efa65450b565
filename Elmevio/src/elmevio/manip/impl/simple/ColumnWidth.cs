/*
 * Changes either the column widths or the indent of the grid or table stored at contentPos in the
 * content reached by ptr, as chosen by the TableHDims kind. The element is rebuilt and put back
 * with ReportManip.putContentElem. The content then replaces the old one in the report, and an
 * empty result wraps the new report.
 */
#pragma warning disable 1591
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.types;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
namespace elmevio.manip.impl.simple
{
public class ColumnWidth
{
    public static NewManipResult setColumnWidth(ReportSchema rs, RSReportContPtr ptr, int contentPos, TableHDims newHDims)
    {
        RSContent content = ReportManip.getContent(rs, ptr);
        RSContentElem elem = content.getElems().get(contentPos);

        // Widths are applied by index from 0 to widths.size() - 1, so a shorter list leaves the
        // remaining columns as they were. For three columns and two widths, only columns 0 and 1
        // change.
        if (newHDims.isWidths())
        {
            LengthArray widths = newHDims.asWidths();
            if (elem.isGrid())
            {
                RSGrid grid = elem.asGrid();
                RSGridColumns cols = grid.getColumns();
                for (int i = 0; i < widths.size(); i++)
                {
                    RSGridColumn col = cols.get(i);
                    col = col.setWidth(widths.get(i));
                    cols = cols.put(i, col);
                    grid = grid.setColumns(cols);
                    elem = RSContentElem.createGrid(grid);
                }
            }
            else
            {
                // Any element that is not a grid is read as a table.
                RSTable table = elem.asTable();
                RSTableCols cols = table.getCols();
                for (int i = 0; i < widths.size(); i++)
                {
                    RSTableCol col = cols.get(i);
                    col = col.setWidth(widths.get(i));
                    cols = cols.put(i, col);
                    table = table.setCols(cols);
                    elem = RSContentElem.createTable(table);
                }
            }
        }
        else if (newHDims.isIndent())
        {
            if (elem.isGrid())
            {
                RSGrid grid = elem.asGrid();
                grid = grid.setIndent(newHDims.asIndent());
                elem = RSContentElem.createGrid(grid);
            }
            else
            {
                RSTable table = elem.asTable();
                table = table.setIndent(newHDims.asIndent());
                elem = RSContentElem.createTable(table);
            }
        }
        else
        {
            // A TableHDims that is neither widths nor indent throws.
            throw ManipErrors.inconsistentSchema();
        }

        content = ReportManip.putContentElem(content, contentPos, elem);
        NewManipResult result = ResultHelper.createEmpty(ReportManip.changeRSContent(rs, ptr, content));

        return result;
    }
}
}
