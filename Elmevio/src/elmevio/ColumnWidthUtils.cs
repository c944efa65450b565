/*
 * Supports dragging a column boundary or the indent of a laid-out grid or table. Both entry points
 * locate the element's layout region from the column pointer and return an empty result when it is
 * not found. calcColumnNewX clamps the mouse X to the range the dragged line may occupy, while
 * tryCalcColumnNewWidths turns the mouse X into new column widths or a new indent. Widths are
 * computed from the schema and the region width, converted to logical pixels for the arithmetic,
 * and converted back to point lengths for the result.
 */
using System;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.layout.@base;
using elmevio.sybelia.ldom.impl;
using elmevio.sybelia.ldom.intf;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;


namespace elmevio
{
    namespace sybelia
    {
        namespace caret
        {
            namespace column
            {
                public class ColumnWidthUtils
                {
                    private static readonly long MIN_WIDTH = LengthHelper.calcLogPx(LengthHelper.createCm(0.2)); // not stated: room for the default 0.1 cm cell margins on both sides

                    private readonly ColumnPtr ptr;
                    private readonly LDOM.ContentElemRegion cer;


                    public ColumnWidthUtils(ColumnPtr ptr, LDOM.ContentElemRegion cer)
                    {
                        this.ptr = ptr;
                        this.cer = cer;
                    }

                    /// <summary>
                    /// Returns null when the region cannot be found in the page layout.
                    /// </summary>
                    public static  TableHDims tryCalcColumnNewWidths(LDOM.LPageObj layt, ColumnPtr ptr, long mouseX)
                    {
                        LDOM.ContentElemRegion cer =tryFindElem(layt, ptr);
                        return cer == null ? null : new ColumnWidthUtils(ptr, cer).calcNewWidths(mouseX);
                    }

                    public static  ColumnXOpt calcColumnNewX(LDOM.LPageObj layt, ColumnPtr ptr, long mouseX)
                    {
                        LDOM.ContentElemRegion cer =tryFindElem(layt, ptr);
                        // A missing region yields the none option instead of null.
                        return cer == null ? ColumnXOpt.createNone() : new ColumnWidthUtils(ptr, cer).calcNewX(mouseX);
                    }

                    private  ColumnXOpt calcNewX(long mouseX)
                    {
                        int colIx = this.ptr.getColumn();//colIx could be ==0 which refers to Indent, otherwise it's #1..Size

                        int size =getSize();

                        Point segmentSize =this.getSegmentSize(colIx, ColumnWidths.asLogPx(this.getColWidths()));

                        long minX;
                        long maxX;

                        // For a boundary k > 0, the segment spans column k and its right
                        // neighbour, and the line must stay MIN_WIDTH away from both ends. The
                        // boundary after the last column can move up to the right edge of the
                        // parent content.
                        if (colIx > 0)
                        {
                            //wenn Indent nicht gezogen wird
                            minX = segmentSize.getX() + MIN_WIDTH;
                            maxX = colIx < size ? segmentSize.getY() - MIN_WIDTH : getContentX() + getContentWidth();
                        }
                        else
                        {
                            //wenn Indent gezogen wird
                            minX = getContentX();
                            // The indent can move from the content's left edge until the table, at
                            // its current total width, would touch the content's right edge.
                            maxX = minX + getContentWidth() - getTotalColumnSum();
                        }

                        // The minimum is applied first and the maximum last, so if the range is
                        // inverted the maximum wins.
                        mouseX = Math.Max(mouseX, minX);
                        mouseX = Math.Min(mouseX, maxX);

                        return ColumnXOpt.createX(mouseX);
                    }

                    private  long getTotalColumnSum()
                    {
                        //Table menu currently  gives "total sum of column width"
                        //    so Grid  and Table must do the same
                        return cer.isGrid() ? cer.asGrid().getRgn().getW() : cer.asTable().getRgn().getW();
                    }

                    private  TableHDims calcNewWidths(long mouseX)
                    {                                                   
                        int colIx = this.ptr.getColumn();//colIx could be ==0 which refers to Indent, otherwise it's #1..Size

                        LengthArray widths =this.getColWidths();

                        if (colIx > 0)
                        {
                            //wenn Indent nicht geganzt wird
                            long[] logWidths = ColumnWidths.asLogPx(widths);
                            Point segmentSize = this.getSegmentSize(colIx, logWidths);
                            // Only the lower limit is enforced here; the upper limit is applied in
                            // calcNewX.
                            mouseX = Math.Max(mouseX, segmentSize.getX() + MIN_WIDTH);
                            // The column left of the boundary takes the distance from its left
                            // edge to the mouse, and a right neighbour, if any, takes the rest of
                            // the segment, so the pair keeps its sum. Example: region X 100,
                            // widths 50, 80, 70, colIx 2 gives segment 150 to 300, and mouse 200
                            // gives widths 50, 50, 100.
                            logWidths[colIx - 1] = mouseX - segmentSize.getX();
                            // When colIx equals the column count, the last column changes alone
                            // and the total width changes with it.
                            if (colIx < getSize())
                            {
                                logWidths[colIx] = segmentSize.getY() - mouseX;
                            }
                            return TableHDims.createWidths(ColumnWidths.asPtLength(logWidths));
                        }
                        else
                        {
                            //wenn Indent geganzt wird
                            mouseX = Math.Max(mouseX, getContentX());
                            // The new indent is the mouse distance from the content's left edge,
                            // never negative.
                            return TableHDims.createIndent(LengthHelper.createLogPx(mouseX - getContentX()));
                        }
                    }

                    /// <summary>
                    /// Boundary k &gt; 0 becomes the zero-based index of the column on its left;
                    /// index 0 is kept as is and then describes the first column.
                    /// </summary>
                    private  Point getSegmentSize(int colIx, long[] widths)
                    {
                        //colIx could be ==0 which refers to Indent, otherwise it's #1..Size

                        if (colIx > 0)
                        {
                            colIx--;
                        }

                        return cer.isGrid()
                            ? getSegmentSize(cer.asGrid().getRect().getX(), widths, colIx)
                            : getSegmentSize(cer.asTable().getRect().getX(), widths, colIx);
                    }


                    /// <summary>
                    /// Returns the segment as a point. Its X is the left edge of column colIx,
                    /// found by adding the widths before it to the region X. Its Y is the right
                    /// edge of colIx, or of colIx + 1 when that column exists.
                    /// </summary>
                    private  Point getSegmentSize(long x, long[] widths, int colIx)
                    {
                        for (int column = 0; column < colIx; column++)
                        {
                            x += widths[column];
                        }

                        return colIx + 1 < this.getSize()
                            ? Point.create(x, x + widths[colIx] + widths[colIx + 1])
                            : Point.create(x, x + widths[colIx]);
                    }

                    private  int getSize()
                    {
                        return cer.isGrid() ? (cer.asGrid().getNode().getNumCols()) : (cer.asTable().getNode().getNumCols());
                    }

                    /// <summary>
                    /// Content bounds come from the element's parent region, the area the table or
                    /// grid is laid out in.
                    /// </summary>
                    private  long getContentX()
                    {
                        return this.cer.getParent().getRect().getX();
                    }

                    private  long getContentWidth()
                    {
                        return this.cer.getParent().getRect().getW();
                    }

                    /// <summary>
                    /// Grids use ColumnWidths.calcColWidths and tables use calcCellWidths, each
                    /// given the region width.
                    /// </summary>
                    private  LengthArray getColWidths()
                    {
                        return cer.isGrid() ? getGridColWidths(cer.asGrid()) : getTableColWidths(cer.asTable());
                    }

                    /// <summary>
                    /// Region lookup is keyed by the pointer's content pointer and its position
                    /// within that content.
                    /// </summary>
                    private static  LDOM.ContentElemRegion tryFindElem(LDOM.LPageObj layt, ColumnPtr colPtr)
                    {
                        return elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(layt, colPtr.getContentPtr(),
                            colPtr.getContentPos());
                    }
                    private  LengthArray getGridColWidths(LDOM.GridRegion region)
                    {
                        long width = region.getRgn().getW();
                        RSGrid rs = region.getNode().getRS();

                        return ColumnWidths.calcColWidths(rs, width);
                    }
                    private  LengthArray getTableColWidths(LDOM.TableRegion region)
                    {
                        long width = region.getRgn().getW();
                        RSTable rs = region.getNode().getRS();
                        return ColumnWidths.calcCellWidths(rs, width);
                    }
                }
            }
        }
    }
}
