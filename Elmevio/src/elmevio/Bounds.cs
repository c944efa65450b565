/*
 * Finds the caret position at the very start or very end of a piece of report content by walking
 * the live node tree. A Bounds instance fixes the direction (begin) and whether a paragraph end
 * counts as after-element (afterElem), and each static entry point creates one per call. The walk
 * goes from a content node to its first or last element, and from grids, tables and iterations
 * into their first or last cell or iteration, back to content, until it reaches a paragraph or an
 * element the caret cannot enter. Charts and page breaks end the walk with a caret before or after
 * the element. In the cell entry points, grids and tables found directly in a cell also end it
 * this way.
 */
using elmevio.sybelia.rdom.@base;
using elmevio.reportschema.document;
using elmevio.reportschema;
using elmevio.sybelia.common;
using elmevio.sybelia.rdom.impl;
using ocean.common;
using GridNode = elmevio.sybelia.rdom.intf.RDOM.GridNode;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using ContentElemNode = elmevio.sybelia.rdom.intf.RDOM.ContentElemNode;
using ChartNode = elmevio.sybelia.rdom.intf.RDOM.ChartNode;
using TableNode = elmevio.sybelia.rdom.intf.RDOM.TableNode;
using IterNode = elmevio.sybelia.rdom.intf.RDOM.IterNode;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
using PageBrNode = elmevio.sybelia.rdom.intf.RDOM.PageBrNode;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
using ReportElemPtr = elmevio.reportschema.selAndPtrs.ReportElemPtr;
using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;
using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
using RSCaretElemPar = elmevio.reportschema.selAndPtrs.RSCaretElemPar;
using RSParElemPtr = elmevio.reportschema.selAndPtrs.RSParElemPtr;


namespace elmevio
{
    namespace sybelia
    {
        namespace caret
        {
            namespace helper
            {
                public class Bounds
                {
                    private readonly Report report;

                    /// <summary>
                    /// True asks for the first caret position and false for the last; each index
                    /// choice below reads it as 0 versus size minus 1.
                    /// </summary>
                    private readonly bool begin;

                    /// <summary>
                    /// Set only by the grid column and cell entry points. At the end of a paragraph
                    /// it selects an after-element caret instead of a paragraph-end caret, and it
                    /// has no effect when begin is true.
                    /// </summary>
                    private readonly bool afterElem;


                    /// <summary>
                    /// Public construction leaves afterElem false, so getDocBound and callers of
                    /// the virtual getBound overloads get paragraph-end carets.
                    /// </summary>
                    public Bounds(Report report, bool begin)
                    {
                        this.report = report;
                        this.begin = begin;
                        this.afterElem = false;
                    }

                    private Bounds(Report report, bool begin, bool afterElem)
                    {
                        this.report = report;
                        this.begin = begin;
                        this.afterElem = afterElem;
                    }

                    /// <summary>
                    /// Looks up the top-level content of the given kind and returns its first or
                    /// last caret.
                    /// </summary>
                    public static  RSCaret getDocBound(Report report, ReportElemPtr kind, bool begin)
                    {
                        return new Bounds(report, begin).getDocBound(kind);
                    }

                    /// <summary>
                    /// Bound of one grid column, where col is the column index passed to the grid
                    /// cell getters; afterElem is on, so a paragraph reached at the end yields an
                    /// after-element caret.
                    /// </summary>
                    public static  RSCaret getGridColBound(Report report, bool begin, GridNode grid, int col)
                    {
                        return new Bounds(report, begin, true).getGridColBound(grid, col);
                    }

                    /// <summary>
                    /// Bound of a single cell's content; unlike getBound, a grid or table found
                    /// directly in the cell is not entered.
                    /// </summary>
                    public static  RSCaret getCellBound(Report report, bool begin, ContentNode node)
                    {
                        return new Bounds(report, begin, true).getCellBound(node);
                    }

                    /// <summary>
                    /// Picks the top or bottom cell of the column. On begin it tries header row 0,
                    /// then page header row 0, then detail row 0; on end it tries footer, then page
                    /// footer, then detail at the last row. For example, column 2 of a five-row
                    /// grid without footer or page footer ends at detail cell (2, 4).
                    /// </summary>
                    private  RSCaret getGridColBound(GridNode node, int col)
                    {
                        if (begin)
                        {
                            if (node.hasHeader())
                            {
                                return getCellBound(node.getHeaderCell(col, 0));
                            }
                            if (node.hasPageHeader(false))
                            {
                                return getCellBound(node.getPageHeaderCell(col, 0, 0));
                            }

                            return getCellBound(node.getDetailCell(col, 0));
                        }

                        int lastRow = node.getNumRows() - 1;
                        if (node.hasFooter())
                        {
                            return getCellBound(node.getFooterCell(col, lastRow));
                        }
                        if (node.hasPageFooter(false))
                        {
                            return getCellBound(node.getPageFooterCell(col, lastRow, 0));
                        }
                        else
                        {
                            return getCellBound(node.getDetailCell(col, lastRow));
                        }
                    }

                    /// <summary>
                    /// An empty cell gives an empty-content caret anchored on the cell itself;
                    /// otherwise the first element (begin) or the last element (end) decides the
                    /// caret.
                    /// </summary>
                    private  RSCaret getCellBound(ContentNode node)
                    {
                        if (node.size() == 0)
                        {
                            return mkCaret(node, CaretBuilder.mkEmptyContent(begin));
                        }

                        return getCellElemBound(node.getElem(!begin ? node.size() - 1 : 0));
                    }

                    private  RSCaret getCellElemBound(ContentElemNode elem)
                    {
                        // These elements are treated as atomic here: the caret sits before (begin)
                        // or after (end) the element, addressed by the element's position inside
                        // its parent content.
                        if (elem.isGrid() || elem.isTable() || elem.isChart() || elem.isPageBr())
                        {
                            RSCaretElemPtr rElem;
                            if (begin)
                            {
                                rElem = CaretBuilder.mkBeforeElem();
                            }
                            else
                            {
                                rElem = CaretBuilder.mkAfterElem();
                            }
                            return CaretBuilder.mkCaret(elem.getParent().getPtr(), elem.getContentPos(), rElem);
                        }
                        if (elem.isPar())
                        {
                            return getBound(elem.asPar());
                        }

                        // An iteration is entered through getBound(IterNode), from where the
                        // ordinary descent continues, so grids and tables nested deeper are
                        // entered.
                        if (elem.isIter())
                        {
                            return getBound(elem.asIter());
                        }
                        // Any other element kind raises an error.
                        throw SybeliaErr.err();
                    }

                    private  RSCaret getDocBound(ReportElemPtr kind)
                    {
                        // The try lookup may find no content for the kind; the result is handed to
                        // Err.errN before it is walked.
                        ContentNode node = report.tryGetTopContent(kind);
                        Err.errN(node);
                        return getBound(node);
                    }

                    /// <summary>
                    /// Same empty-versus-first/last rule as getCellBound, but the chosen element
                    /// goes through getBound(ContentElemNode), which enters grids and tables. Being
                    /// virtual, this overload and the element overload are where a subclass can
                    /// change the walk.
                    /// </summary>
                    public virtual RSCaret getBound(ContentNode node)
                    {
                        if (node.size() == 0)
                        {
                            return mkCaret(node, CaretBuilder.mkEmptyContent(begin));
                        }

                        return getBound(node.getElem(!begin ? node.size() - 1 : 0));
                    }

                    private  RSCaret mkCaret(ContentNode node, RSCaretPtr ptr)
                    {
                        return CaretBuilder.mkCaret(node.getPtr(), ptr);
                    }

                    /// <summary>
                    /// Dispatches on the element kind to the matching overload; an element matching
                    /// none of the six kinds raises an error.
                    /// </summary>
                    public virtual RSCaret getBound(ContentElemNode node)
                    {
                        if (node.isGrid())
                        {
                            return getBound(node.asGrid());
                        }
                        if (node.isIter())
                        {
                            return getBound(node.asIter());
                        }
                        if (node.isPar())
                        {
                            return getBound(node.asPar());
                        }
                        if (node.isTable())
                        {
                            return getBound(node.asTable());
                        }
                        if (node.isPageBr())
                        {
                            return getBound(node.asPageBr());
                        }

                        if (node.isChart())
                        {
                            return getBound(node.asChart());
                        }
                        throw SybeliaErr.err();
                    }

                    /// <summary>
                    /// A chart cannot hold a caret, so the caret is placed before or after it,
                    /// addressed through its parent element's position in the grandparent's
                    /// content.
                    /// </summary>
                    private  RSCaret getBound(ChartNode node)
                    {
                        RSCaretElemPtr elemPos;
                        if (begin)
                        {
                            elemPos = CaretBuilder.mkBeforeElem();
                        }
                        else
                        {
                            elemPos = CaretBuilder.mkAfterElem();
                        }

                        return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), elemPos);
                    }

                    /// <summary>
                    /// Enters the top-left cell on begin and the bottom-right cell on end; for a
                    /// table with 3 columns and 4 rows the end walk continues in getCell(2, 3).
                    /// </summary>
                    private  RSCaret getBound(TableNode node)
                    {
                        return getBound(node.getCell(!begin ? node.getNumCols() - 1 : 0,
                            !begin ? node.getNumRows() - 1 : 0));
                    }

                    /// <summary>
                    /// Enters the first detail iteration on begin or the last one, index
                    /// getNumIters() - 1, on end.
                    /// </summary>
                    private  RSCaret getBound(IterNode node)
                    {
                        return getBound(node.getIter(RSIterEdge.createDetail(!begin ? node.getNumIters() - 1 : 0)));
                    }

                    /// <summary>
                    /// Same header, page header, detail order as getGridColBound, but always at
                    /// column 0 on begin and the last column on end, and the page header and footer
                    /// checks are passed true rather than false.
                    /// </summary>
                    private  RSCaret getBound(GridNode node)
                    {
                        if (begin)
                        {
                            if (node.hasHeader())
                            {
                                return getBound(node.getHeaderCell(0, 0));
                            }
                            else if (node.hasPageHeader(true))
                            {
                                return getBound(node.getPageHeaderCell(0, 0, 0));
                            }
                            else
                            {
                                return getBound(node.getDetailCell(0, 0));
                            }
                        }
                        else
                        {
                            // r holds the last column index and c the last row index; they are
                            // passed in that order as the cell getters' first and second
                            // arguments.
                            int r = node.getNumCols() - 1;
                            int c = node.getNumRows() - 1;
                            if (node.hasFooter())
                            {
                                return getBound(node.getFooterCell(r, c));
                            }
                            else if (node.hasPageFooter(true))
                            {
                                return getBound(node.getPageFooterCell(r, c, 0));
                            }
                            else
                            {
                                return getBound(node.getDetailCell(r, c));
                            }
                        }
                    }

                    private  RSCaret getBound(ParNode node)
                    {
                        // A paragraph that is empty, or any paragraph when looking for the end,
                        // gets a caret at its end; otherwise the caret goes before its first
                        // inline element.
                        if (node.size() == 0 || !begin)
                        {
                            RSCaretElemPtr elemPtr;
                            // Only the column and cell entry points set afterElem, so only they
                            // turn the paragraph end into an after-element caret.
                            if (afterElem && (!begin))
                            {
                                elemPtr = CaretBuilder.mkAfterElem();
                            }
                            else
                            {
                                elemPtr = CaretBuilder.mkParEnd();
                            }

                            return mkParPtr(node,
                                elemPtr);
                        }

                        // The first inline element's schema kind decides the pointer form: text
                        // gets a text position at offset 0 and the listed non-text kinds get an
                        // element position at index 0, both with the flag true.
                        RSParElemKind kind = node.getElem(0).getRS().getKind();
                        if (kind.isText())
                        {
                            return mkParPtr(node, CaretBuilder.mkParText(0, 0, true));
                        }

                        if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
                        {
                            return mkParPtr(node, CaretBuilder.mkParOther(0, true));
                        }

                        // An inline kind outside these lists raises an error naming the kind.
                        throw Err.errM(kind);
                    }

                    /// <summary>
                    /// Page breaks are handled like charts: before on begin, after on end.
                    /// </summary>
                    private  RSCaret getBound(PageBrNode node)
                    {
                        RSCaretElemPtr elemPos;
                        if (begin)
                        {
                            elemPos = CaretBuilder.mkBeforeElem();
                        }
                        else
                        {
                            elemPos = CaretBuilder.mkAfterElem();
                        }

                        return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), elemPos);
                    }

                    /// <summary>
                    /// Paragraph carets use the same addressing as charts and page breaks: the
                    /// parent element's position within the content two levels up.
                    /// </summary>
                    private  RSCaret mkParPtr(ParNode node, RSCaretElemPtr ptr)
                    {
                        return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), ptr);
                    }
                }
            }
        }
    }
}
