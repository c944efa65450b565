/*
 * Lays out the elements of one content node as a vertical stack of element regions that fits the
 * given layout dimensions, and reports the break where a later layout should resume. The static
 * entry builds a single-use layouter positioned at a start line, then walks the elements from that
 * position, sending each to a routine for its kind (iteration, paragraph, table, grid, page break,
 * chart). Each routine returns either a visible region or an invisible marker, together with the
 * next break. Visible regions are stacked by setting their Y to the running height, and the
 * remaining height in layDim shrinks by the same amount. The walk stops when the page is judged
 * full or, when a target break is given, once the accumulated next break equals that target.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.chart.intf.types;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.fontms;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.layout.typeset;
using elmevio.sybelia.layout.types;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema;
using elmevio.reportschema.@base;


using java.lang;



using ocean.common;

using Object = System.Object;
using Throwable = System.Exception;



namespace elmevio.sybelia.layout.@base
{

/// <summary>
/// The only constructor call is in tryLayoutContent, and tryDoLayout changes cur, curH, layDim,
/// nextBreak and nextFromNewPage as it runs, so each instance serves one layout pass.
/// </summary>
public class ContentLayouter
{
    /// <summary>
    /// Elements of this content are addressed by the position part of an RSLinePtr.
    /// </summary>
    private readonly ContentNode node;
    private readonly bool showHidden;

    /// <summary>
    /// Selector obtained from enterContent on the node's RS; the loop narrows it to each element
    /// with trimToElem.
    /// </summary>
    private readonly ContentSelAccessor sel;
    private readonly ElemLayouter elemLayouter;

    /// <summary>
    /// Where this pass begins: it is the start of the first element, and at the end it is used to
    /// detect that no progress was made.
    /// </summary>
    private readonly RSLinePtr contentStart;

    /// <summary>
    /// Remaining layout space: decH lowers its height after each visible region, so later elements
    /// are laid out against what is left.
    /// </summary>
    private LayDim layDim;

    /// <summary>
    /// Regions placed so far, each already carrying its final Y.
    /// </summary>
    private RCElemRgns cur;
    /// <summary>
    /// Starts as a break at contentStart; each included element overwrites it, and the
    /// empty-content case sets it to End.
    /// </summary>
    private LBreak nextBreak;
    private long curH;   // total height of cur; 0 if empty
    private long curW;   // max width in cur; 0 if empty
    /// <summary>
    /// Copied from the last visible region included; isPageFull stops on it, and result passes it
    /// on.
    /// </summary>
    private bool nextFromNewPage;

    /// <summary>
    /// A null nextBreakOrNull means fill the available height; a non-null one means lay out exactly
    /// up to that break. Returns null when nothing could be placed (see tryDoLayout).
    /// </summary>
    public static SingleContentRgn tryLayoutContent(ContentNode node, LayDim layDim, ContentSelAccessor sel,
            RSLinePtr contentStart, LBreak nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden)
    {
        // Beginning with a break equal to contentStart lets tryDoLayout tell, by equality, whether
        // any element advanced it.
        LBreak curBreak = LBreak.createBreak(contentStart);
        ContentLayouter doLayouter = new ContentLayouter(node, layDim, curBreak, sel, elemLayouter, showHidden,
        contentStart);
        SingleContentRgn result = doLayouter.tryDoLayout(nextBreakOrNull);
        return result;
    }

    private ContentLayouter(ContentNode node, LayDim layDim, LBreak lbreak, ContentSelAccessor accessor,
    ElemLayouter elemLayouter, bool showHidden, RSLinePtr contentStart)
    {
        this.node = node;
        this.layDim = layDim;
        this.nextBreak = lbreak;
        this.sel = accessor.enterContent(node.getRS());
        this.elemLayouter = elemLayouter;
        this.showHidden = showHidden;
        this.contentStart = contentStart;
        this.cur = new RCElemRgns();
        this.curH = this.curW = 0;
    }

    /// <summary>
    /// Null is returned in two cases: the empty-content sign did not fit, or nextBreak never moved
    /// off contentStart.
    /// </summary>
    private SingleContentRgn tryDoLayout(LBreak breakToFitOrNull)
    {
        // Only the first element can start mid-element (inside a paragraph, row or iteration).
        // Each later element starts with a BeforeElem line.
        RSLinePtr curStart = this.contentStart;
        int pos = curStart.getPos();

        SingleElemRgn lastRgnOrNull = null;
        bool enoughSpaceForLast = true;

        // The start already lies past the last item or row of the final element, so the content is
        // finished. It yields an empty region ending with End.
        if (falseContent(curStart))
        {
            nextBreak = LBreak.createEnd();
            return result();
        }

        // The stop test runs before each element, so it judges the previous element's result. On
        // the first pass lastRgnOrNull is null and enoughSpaceForLast is true.
        for (int i = pos; i < node.size(); i++)
        {
            if (layoutDone(lastRgnOrNull, enoughSpaceForLast, breakToFitOrNull))
                break;

            ContentSelAccessor curSel = this.sel.trimToElem(i);

            // The lastItem flag makes the kind routines report End, not a break before a following
            // element.
            lastRgnOrNull = tryLayoutRCElem(node.getElem(i), layDim, curStart, i == node.size() - 1,
            curSel, breakToFitOrNull, elemLayouter, showHidden);
            // A null region (the element did not fit) gives false here, which isPageFull turns
            // into a stop on the next iteration.
            enoughSpaceForLast = includeSubRegion(lastRgnOrNull);
            // The position is advanced from curStart, so it keeps pace with i. For example,
            // contentStart (2, inside a paragraph) leads to element 3 starting at (3, BeforeElem).
            curStart = RSLinePtr.create(
                curStart.getPos() + 1,
                LineType.createBeforeElem());
        }

        // An empty cur means no visible region was added: every element was invisible, the first
        // one did not fit, or the loop never ran.
        if (cur.size() == 0)
        {
            // The empty-content sign is tried only when the last attempt did not fail for lack of
            // space.
            if (enoughSpaceForLast)
            {
                bool done = includeEmptyContentSign(curStart, breakToFitOrNull);
                if (!done)
                    return null;
            }
        }

        // eq is compared against a freshly built break, so a match means no included element or
        // sign moved nextBreak.
        if (this.nextBreak.eq(LBreak.createBreak(this.contentStart)))
            return null; //noting done in this content, addition would be introduced otherwise

        return result();
    }

    /// <summary>
    /// Reports true only when the start points at the final element and that element is an
    /// iteration or grid whose start index is past its last item or row. Other kinds give false,
    /// and an unknown kind throws.
    /// </summary>
    private bool falseContent(RSLinePtr startL)
    {
        if (startL.getPos() == node.size() - 1)
        {
            LineType startLinePtr = startL.getLine();
            ContentElemNode ce = node.getElem(startL.getPos());
            if (ce.isIter())
            {
                IterNode iterNode = ce.asIter();
                // getStartIter maps BeforeElem to item 0, so an iteration with no items gives 0 >
                // -1 and counts as finished. An iteration with 3 items and a start at item 3 also
                // counts as finished.
                IterLinePtr iterStartPtr = getStartIter(startLinePtr);

                if (iterStartPtr.getItem() > iterNode.getNumIters() - 1)
                    return true;
            }
            else if (ce.isGrid())
            {
                GridNode gridNode = ce.asGrid();
                RowLinePtr rowStartPtr = getStartGrid(startLinePtr);

                int numRows = gridNode.getNumRows();
                // Without the zero check, a grid with no rows would give row 0 > -1 and be treated
                // as finished.
                if (numRows != 0 && getRowIx(rowStartPtr) > numRows - 1)
                    return true;
            }
            else if (ce.isPageBr())
            {
            }
            else if (ce.isPar())
            {
            }
            else if (ce.isTable())
            {
            }
            else if (ce.isChart())
            {
            }
            else
                throw SybeliaErr.err();
        }
        return false;
    }

    /// <summary>
    /// Lays out the node's empty-content element as the last item with an empty selector.
    /// showHidden is forced true, so the hidden checks in the kind routines do not turn it into an
    /// invisible marker. Returns false when it does not fit.
    /// </summary>
    private bool includeEmptyContentSign(RSLinePtr startL, LBreak breakToFitOrNull)
    {
        SingleElemRgn lastRgnOrNull;
        lastRgnOrNull = tryLayoutRCElem(node.getEmptyContentNode(), layDim, startL, true,
        ContentSelAccessor.createEmpty(), breakToFitOrNull, elemLayouter, true);

        if (lastRgnOrNull != null)
        {
            includeSubRegion(lastRgnOrNull);
            // Once the sign is placed, the content counts as finished, whatever break the sign's
            // own region reported.
            nextBreak = LBreak.createEnd();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Without a target break, the decision is whether the page is full. With a target, layout
    /// stops exactly when the running nextBreak reaches it.
    /// </summary>
    private bool layoutDone(SingleElemRgn lastRgnOrNull, bool enoughSpaceForLast, LBreak breakToFitOrNull)
    {
        if (breakToFitOrNull == null)
            return isPageFull(enoughSpaceForLast, lastRgnOrNull);
          else
            return breakToFitOrNull.eq(nextBreak);
    }

    /// <summary>
    /// Stops when the last element did not fit, when it asked for a new page, when it was split
    /// inside one of its lines, when it ended the content, or when it was a page break. A break
    /// before the next element continues only if fitsInPage(0) holds. Invisible elements never stop
    /// the walk.
    /// </summary>
    private bool isPageFull(bool enoughSpaceForLast, SingleElemRgn lastRgnOrNull)
    {
        if (!enoughSpaceForLast)
            return true;

        // Reached only before the first element. With height 0, this reports full only if
        // something is already placed and the remaining height is negative.
        if (lastRgnOrNull == null)
            return !fitsInPage(0);

        if (nextFromNewPage)
            return true;

        RCElemRgnOpt elemOrRgn = lastRgnOrNull.getElem();
        if (elemOrRgn.isRgn())
        {
            RCElemRgn rgn = elemOrRgn.asRgn();
            // For these kinds, a break on an inner line means the element was cut off here, so
            // nothing more goes on this page.
            if (rgn.isPar() || rgn.isTable() || rgn.isGrid() || rgn.isIter() || rgn.isChart())
            {
                LBreak nextBreak = lastRgnOrNull.getNextBreak();
                if (nextBreak.isBreak())
                {
                    LineType bline = nextBreak.asBreak().getLine();
                    if (bline.isGridLine() || bline.isTableLine() || bline.isIterLine() || bline.isPar())
                        return true;
                    if (bline.isBeforeElem())
                        return !fitsInPage(0);
                    throw Err.errM(bline);
                }
                else if (nextBreak.isEnd())
                {
                    // End means the whole content has been laid out, so the walk ends.
                    return true;
                }
                else
                    throw SybeliaErr.err();
            }
            else if (rgn.isPageBr())
            {
                // A page break always ends the page.
                return true;
            }
            else
                throw SybeliaErr.err();
        }
        else if (elemOrRgn.isInvisible())
        {
            // Invisible elements take no height, so the walk continues with the next element.
            return false;
        }
        else
            throw SybeliaErr.err();
    }

    /// <summary>
    /// An empty content always fits. Otherwise the height must not exceed the remaining height; for
    /// example, curH 40 with a remaining height of -5 gives false for hight 0.
    /// </summary>
    private bool fitsInPage(long hight)
    {
        return (curH == 0 || hight <= layDim.getH());
    }

    ///	 returns false if there is no region to include
    private bool includeSubRegion(SingleElemRgn rgnOrNull)
    {
        if (rgnOrNull == null)
            return false;

        // Only visible regions take space. An invisible element just advances the break and leaves
        // cur, curH and nextFromNewPage unchanged.
        RCElemRgnOpt elemOrRgn = rgnOrNull.getElem();
        bool retVal = true;
        LBreak nextBreak = rgnOrNull.getNextBreak();
        if (elemOrRgn.isRgn())
        {
            RCElemRgn rgn = elemOrRgn.asRgn();
            long rh = getH(rgn);
            long rw = getW(rgn);
            // Places the region directly below the ones already placed. With earlier heights 20
            // and 15, a region of height 30 gets Y 35 and curH becomes 65. The returned copy must
            // be used, not the argument.
            rgn = setY(rgn, curH);
            cur = cur.add(rgn);
            curW = Math.max(curW, rw);
            curH += rh;
            // Shrinking the remaining height here is what lets later elements and fitsInPage see
            // less room.
            layDim = layDim.decH(rh);
            this.nextBreak = nextBreak;
            nextFromNewPage = rgnOrNull.getNextFromNewPage();
        }
        else if (elemOrRgn.isInvisible())
        {
            this.nextBreak = nextBreak;
        }
        else
            throw SybeliaErr.err();

        return retVal;
    }

    /// <summary>
    /// The content region sits at the origin, takes its width from layDim and its height from the
    /// stacked height curH, and carries the accumulated break and new-page flag.
    /// </summary>
    private SingleContentRgn result()
    {
        ContentRgn newCRgn = ContentRgn.create(0, 0, layDim.getW(), curH, node.getPtr(), cur);
        return SingleContentRgn.create(newCRgn, nextBreak, nextFromNewPage);
    }

    /// <summary>
    /// Dispatches on the six region kinds; any other kind throws. getH and setY follow the same
    /// pattern.
    /// </summary>
    private static long getW(RCElemRgn rgn)
    {
        if (rgn.isIter())
            return rgn.asIter().getW();
        else if (rgn.isPar())
            return rgn.asPar().getW();
        else if (rgn.isTable())
            return rgn.asTable().getW();
        else if (rgn.isGrid())
            return rgn.asGrid().getW();
        else if (rgn.isPageBr())
            return rgn.asPageBr().getW();
        else if (rgn.isChart())
            return rgn.asChart().getW();
        else
            throw SybeliaErr.err();
    }

    private static long getH(RCElemRgn rgn)
    {
        if (rgn.isIter())
            return rgn.asIter().getH();
        else if (rgn.isPar())
            return rgn.asPar().getH();
        else if (rgn.isTable())
            return rgn.asTable().getH();
        else if (rgn.isGrid())
            return rgn.asGrid().getH();
        else if (rgn.isPageBr())
            return rgn.asPageBr().getH();
        else if (rgn.isChart())
            return rgn.asChart().getH();
        else
            throw SybeliaErr.err();
    }

    /// <summary>
    /// Builds a new RCElemRgn wrapping the kind-specific region after its own setY.
    /// </summary>
    private static RCElemRgn setY(RCElemRgn rgn, long y)
    {
        if (rgn.isIter())
            return RCElemRgn.createIter(rgn.asIter().setY(y));
        else if (rgn.isPar())
            return RCElemRgn.createPar(rgn.asPar().setY(y));
        else if (rgn.isTable())
            return RCElemRgn.createTable(rgn.asTable().setY(y));
        else if (rgn.isGrid())
            return RCElemRgn.createGrid(rgn.asGrid().setY(y));
        else if (rgn.isPageBr())
            return RCElemRgn.createPageBr(rgn.asPageBr().setY(y));
        else if (rgn.isChart())
            return RCElemRgn.createChart(rgn.asChart().setY(y));
        else
            throw SybeliaErr.err();
    }

    /// <summary>
    /// Used for charts: a hidden, not shown chart becomes an invisible marker, and the built region
    /// is dropped.
    /// </summary>
    private static RCElemRgnOpt getElemRgnOpt(RCElemRgn rgn, bool isInvisible)
    {
        if (isInvisible)
            return RCElemRgnOpt.createInvisible();
        else
            return RCElemRgnOpt.createRgn(rgn);
    }

    /// <summary>
    /// A table's next break points at a table line within the same element position; when the table
    /// is finished, it points at the following element or End.
    /// </summary>
    private static SingleElemRgn asSingleElemRgn(SingleTableRgn rgn, int pos, bool lastItem)
    {
        RCElemRgnOpt elemRgn = RCElemRgnOpt.createRgn(RCElemRgn.createTable(rgn.getTable()));

        LBreak nextBreak = getNextRowBreak(rgn.getNext(), lastItem, pos, false);
        return SingleElemRgn.create(elemRgn, nextBreak, rgn.getNextFromNewPage());
    }

    /// <summary>
    /// Same as the table variant, but the continuation is a grid line.
    /// </summary>
    private static SingleElemRgn asSingleElemRgn(SingleGridRgn rgn, int pos, bool lastItem)
    {
        RCElemRgnOpt elemRgn = RCElemRgnOpt.createRgn(RCElemRgn.createGrid(rgn.getGrid()));

        LBreak nextBreak = getNextRowBreak(rgn.getNext(), lastItem, pos, true);
        return SingleElemRgn.create(elemRgn, nextBreak, rgn.getNextFromNewPage());
    }

    /// <summary>
    /// A paragraph either ends (break to the next element, or End) or continues at a paragraph line
    /// within this element. Paragraphs never request a new page.
    /// </summary>
    private static SingleElemRgn asSingleElemRgn(SingleParRgn rgn, int pos, bool lastItem)
    {
        RCElemRgnOpt elemRgn = RCElemRgnOpt.createRgn(RCElemRgn.createPar(rgn.getPar()));

        LBreak nextBreak;
        LParLinePtr nextParOrNull = rgn.getNext();
        if (nextParOrNull.isLast())
        {
            nextBreak = getNextElemBreak(lastItem, pos);
        }
        else if (nextParOrNull.isPos())
        {
            LineType ptr = LineType.createPar(nextParOrNull.asPos());
            nextBreak = LBreak.createBreak(RSLinePtr.create(pos, ptr));
        }
        else
            throw Err.err();
        return SingleElemRgn.create(elemRgn, nextBreak, false);
    }

    /// <summary>
    /// A continuing iteration is resumed at an iteration line made of the next item index and the
    /// line inside that item, at this element's position.
    /// </summary>
    private static SingleElemRgn asSingleElemRgn(SingleIterRgn rgn, int pos, bool lastItem)
    {
        RCElemRgnOpt elemRgn = RCElemRgnOpt.createRgn(RCElemRgn.createIter(rgn.getIter()));

        LBreak nextBreak;
        IterItemPos iterNextRowOrNull = rgn.getNext();
        if (iterNextRowOrNull.isLast())
        {
            nextBreak = getNextElemBreak(lastItem, pos);
        }
        else if (iterNextRowOrNull.isPos())
        {
            RSLinePtr insideLinePtr = iterNextRowOrNull.asPos().getPos();
            LineType ptr = LineType
                .createIterLine(IterLinePtr.create(iterNextRowOrNull.asPos().getItem(), insideLinePtr));
            nextBreak = LBreak.createBreak(RSLinePtr.create(pos, ptr));
        }
        else
            throw Err.err();
        return SingleElemRgn.create(elemRgn, nextBreak, rgn.getNextFromNewPage());
    }

    /// <summary>
    /// isGridRow chooses a grid-line or table-line break; an unrecognised position kind throws.
    /// </summary>
    private static LBreak getNextRowBreak(RowItemPos nextRgn, bool lastItem, int pos, bool isGridRow)
    {
        LBreak result;

        if (nextRgn.isLast())
        {
            result = getNextElemBreak(lastItem, pos);
        }
        else if (nextRgn.isPos())
        {
            RowLinePtr rowLinePtr = nextRgn.asPos();
            LineType ptr;
            if (isGridRow)
                ptr = LineType.createGridLine(rowLinePtr);
            else
                ptr = LineType.createTableLine(rowLinePtr);
            result = LBreak.createBreak(RSLinePtr.create(pos, ptr));
        }
        else
            throw SybeliaErr.err();
        return result;
    }

    /// <summary>
    /// For example, curElemPos 4 gives a break at (5, BeforeElem) when it is not the last item, and
    /// End when it is.
    /// </summary>
    private static LBreak getNextElemBreak(bool lastItem, int curElemPos)
    {
        LBreak result;
        if (lastItem)
            result = LBreak.createEnd();
        else
        {
            LineType ptr = LineType.createBeforeElem();
            result = LBreak.createBreak(RSLinePtr.create(curElemPos + 1, ptr));
        }
        return result;
    }

    /// <summary>
    /// For splittable kinds (iteration, paragraph, table, grid), the target break is first turned
    /// into a kind-specific position to stop at. Page breaks and charts are never split, so only
    /// their hidden state is computed. Paragraph, table, grid and chart routines can return null
    /// when the element does not fit.
    /// </summary>
    private SingleElemRgn tryLayoutRCElem(ContentElemNode rce, LayDim dim, RSLinePtr line, bool lastItem,
            ContentSelAccessor sel, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
    {
        LineType start = line.getLine();
        int pos = line.getPos();

        if (rce.isIter())
        {
            IterItemPos iterNextRowOrNull = tryAsNextIterPos(pos, breakToFitOrNull);

            IterNode iterNode = rce.asIter();
            IterSelAccessor accessor = prepareSelector(iterNode, sel);

            return layoutIter(iterNode, dim, accessor, start, iterNextRowOrNull, elemLayouter, showHidden, pos,
            lastItem);
        }
        else if (rce.isPar())
        {
            LParLinePtr parStartOrNull = tryAsNextParLine(pos, breakToFitOrNull);
            ParSelAccessor accessor = sel.getCurrentParSelAccessor();
            ParNode node = rce.asPar();
            return tryLayoutPar(node, dim, accessor, start, parStartOrNull, elemLayouter, showHidden, pos, lastItem);
        }
        else if (rce.isTable())
        {
            RowItemPos nextRowOrNull = tryAsNextRowLine(pos, breakToFitOrNull);
            TableNode node = rce.asTable();
            TableSelAccessor accessor = sel.getCurrentTableSelAccessor(node.getRS());
            return tryLayoutTable(node, dim, accessor, start, nextRowOrNull, elemLayouter, showHidden, pos, lastItem);
        }
        else if (rce.isGrid())
        {
            RowItemPos nextRowOrNull = tryAsNextRowLine(pos, breakToFitOrNull);
            GridNode node = rce.asGrid();
            GridSelAccessor accessor = prepareSelector(node, sel);
            return tryLayoutGrid(node, dim, accessor, start, nextRowOrNull, elemLayouter, showHidden, pos, lastItem);
        }
        else if (rce.isPageBr())
        {
            bool isHidden = rce.asPageBr().isHidden(sel.getCurrentPageBrModifiers(), sel.getSelValues());
            return layoutPageBr(dim, pos, lastItem, isHidden, showHidden);
        }
        else if (rce.isChart())
        {
            bool isHidden = rce.asChart().isHidden(sel.getCurrentChartModifiers(), sel.getSelValues());

            return tryLayoutChart(rce.asChart(), dim, elemLayouter, sel, pos, lastItem, isHidden, showHidden);
        }
        else
            throw SybeliaErr.err();
    }

    /// <summary>
    /// Null means no target. Last means lay out the rest of the paragraph, because the target is
    /// End or lies at another element position. Pos means stop at the target's paragraph line.
    /// </summary>
    private static LParLinePtr tryAsNextParLine(int posInCont, LBreak breakToFitOrNull)
    {
        LParLinePtr nextOrNull;
        if (breakToFitOrNull == null)
            nextOrNull = null;
        else
        {
            LBreak breakToFit = breakToFitOrNull;
            if (breakToFit.isBreak())
            {
                int bPos = breakToFit.asBreak().getPos();
                if (posInCont == bPos)
                {
                    LineType bline = breakToFit.asBreak().getLine();
                    // At the target position the line must be a paragraph line. tryGetPar gives
                    // null for the other line kinds, and that value goes to Err.errN before
                    // createPos.
                    ParLinePtr parLinePtrOrNull = tryGetPar(bline);
                    Err.errN(parLinePtrOrNull);
                    nextOrNull = LParLinePtr.createPos(parLinePtrOrNull);
                }
                else
                    nextOrNull = LParLinePtr.createLast();
            }
            else if (breakToFit.isEnd())
            {
                nextOrNull = LParLinePtr.createLast();
            }
            else
                throw Err.errM(breakToFit);
        }
        return nextOrNull;
    }

    /// <summary>
    /// Row counterpart of tryAsNextParLine: null for no target, Last when the target is End or at
    /// another position, and Pos with the target's table or grid row otherwise.
    /// </summary>
    private static RowItemPos tryAsNextRowLine(int pos, LBreak breakToFitOrNull)
    {
        RowItemPos nextOrNull;
        if (breakToFitOrNull == null)
            nextOrNull = null;
        else
        {
            LBreak breakToFit = breakToFitOrNull;
            if (breakToFit.isBreak())
            {
                int bPos = breakToFit.asBreak().getPos();
                if (pos == bPos)
                {
                    LineType bline = breakToFit.asBreak().getLine();
                    nextOrNull = RowItemPos.createPos(getRowLinePtr(bline));
                }
                else
                    nextOrNull = RowItemPos.createLast();
            }
            else if (breakToFit.isEnd())
            {
                nextOrNull = RowItemPos.createLast();
            }
            else
                throw Err.errM(breakToFit);
        }
        return nextOrNull;
    }

    /// <summary>
    /// Only grid and table lines carry a row pointer; every other line kind throws.
    /// </summary>
    private static RowLinePtr getRowLinePtr(LineType line)
    {
        RowLinePtr result;
        if (line.isGridLine())
            result = line.asGridLine();
        else if (line.isTableLine())
            result = line.asTableLine();
        else if (line.isIterLine() || line.isPar() || line.isBeforeElem())
            throw SybeliaErr.err();
        else
        {
            throw SybeliaErr.err();
        }
        return result;
    }

    /// <summary>
    /// At the target position, only an iteration line is accepted; BeforeElem and the line kinds of
    /// other elements throw.
    /// </summary>
    private static IterItemPos tryAsNextIterPos(int pos, LBreak breakToFitOrNull)
    {
        IterItemPos nextOrNull;
        if (breakToFitOrNull == null)
            nextOrNull = null;
        else
        {
            LBreak breakToFit = breakToFitOrNull;
            if (breakToFit.isBreak())
            {
                int bPos = breakToFit.asBreak().getPos();
                if (pos == bPos)
                {
                    LineType bline = breakToFit.asBreak().getLine();
                    if (bline.isIterLine())
                        nextOrNull = IterItemPos.createPos(convert(bline.asIterLine()));
                    else if (bline.isBeforeElem())
                        throw Err.err();
                    else if (bline.isTableLine() || bline.isGridLine() || bline.isPar())
                        throw Err.err();
                    else
                        throw Err.errM(bline);
                }
                else
                    nextOrNull = IterItemPos.createLast();
            }
            else if (breakToFit.isEnd())
            {
                nextOrNull = IterItemPos.createLast();
            }
            else
                throw Err.errM(breakToFit);
        }
        return nextOrNull;
    }

    /// <summary>
    /// Carries over the item index and the inner line pointer unchanged.
    /// </summary>
    private static IterPos convert(IterLinePtr ptr)
    {
        return IterPos.create(ptr.getItem(), ptr.getPos());
    }

    /// <summary>
    /// BeforeElem means the grid starts before row 0; a line belonging to another element kind
    /// throws. The three getStart variants below work the same way for tables, paragraphs and
    /// iterations.
    /// </summary>
    private static RowLinePtr getStartGrid(LineType start)
    {
        RowLinePtr result;
        if (start.isGridLine())
            result = start.asGridLine();
        else if (start.isTableLine() || start.isIterLine() || start.isPar())
            throw Err.err();
        else if (start.isBeforeElem())
            result = RowLinePtr.createBeforeRow(0);
        else
            throw Err.errM(start);
        return result;
    }

    private static RowLinePtr getStartTable(LineType start)
    {
        RowLinePtr result;
        if (start.isTableLine())
            result = start.asTableLine();
        else if (start.isGridLine() || start.isIterLine() || start.isPar())
            throw Err.err();
        else if (start.isBeforeElem())
            result = RowLinePtr.createBeforeRow(0);
        else
            throw Err.errM(start);
        return result;
    }

    private static ParLinePtr getStartPar(LineType start)
    {
        ParLinePtr result;
        if (start.isPar())
            result = start.asPar();
        else if (start.isGridLine() || start.isIterLine() || start.isTableLine())
            throw Err.err();
        else if (start.isBeforeElem())
            result = ParLinePtr.create(0, ParLineElemPtr.createText(0));
        else
            throw Err.errM(start);
        return result;
    }

    /// <summary>
    /// BeforeElem maps to item 0, whose inner content starts before its element 0.
    /// </summary>
    private static IterLinePtr getStartIter(LineType start)
    {
        IterLinePtr result;
        if (start.isIterLine())
            result = start.asIterLine();
        else if (start.isGridLine() || start.isPar() || start.isTableLine())
            throw Err.err();
        else if (start.isBeforeElem())
            result = IterLinePtr.create(0, RSLinePtr.create(0, LineType.createBeforeElem()));
        else
            throw Err.errM(start);
        return result;
    }

    /// <summary>
    /// A hidden page break that is not shown becomes invisible and does not force a new page.
    /// Otherwise its size comes from the page-top sign, it records isHidden, and it sets
    /// nextFromNewPage, which makes isPageFull stop after it.
    /// </summary>
    private static SingleElemRgn layoutPageBr(LayDim dim, int pos, bool lastItem, bool isHidden, bool showHidden)
    {
        LBreak nextBreak = getNextElemBreak(lastItem, pos);
        if (!showHidden && isHidden)
        {
            RCElemRgnOpt rgnNull = RCElemRgnOpt.createInvisible();
            return SingleElemRgn.create(rgnNull, nextBreak, false);
        }
        DelimitingSign signOnPageTop = CommonSigns.mkPageBrSign(dim);
        DelimitingSign signOnNextPage = CommonSigns.mkAfterPageBrSign(dim);
        PageBrRgn pbRgn = PageBrRgn.create(0, 0,
                signOnPageTop.getRect().getW(), signOnPageTop.getRect().getH(),
                pos, signOnPageTop, signOnNextPage, isHidden);
        RCElemRgnOpt pageBrRgn = RCElemRgnOpt.createRgn(RCElemRgn.createPageBr(pbRgn));

        return SingleElemRgn.create(pageBrRgn, nextBreak, true);
    }

    /// <summary>
    /// Scales the chart to the available width, keeping its aspect ratio. For example, 800x400 in a
    /// width of 600 becomes 600x300. If it is then too tall, it is scaled down to the height only
    /// on an empty page; otherwise null is returned so it moves on. A hidden chart is still fully
    /// laid out and then replaced by an invisible marker.
    /// </summary>
    private static SingleElemRgn tryLayoutChart(ChartNode node, LayDim laydim, ElemLayouter elemLayouter,
            ContentSelAccessor sel, int pos, bool lastItem, bool isHidden, bool showHidden)
    {
        elmevio.reportschema.document.RSChart chart = node.getRS();
        ChartDataOpt data = node.getData();
        long height = (int)LengthHelper.calcLogPx(chart.getHeight());
        long width = (int)LengthHelper.calcLogPx(chart.getWidth());
        long base_lay_width = laydim.getW();
        long base_lay_height = laydim.getH();

        if (width > base_lay_width)
        {
            height = Math.round( (double)height * base_lay_width / width);
            width = base_lay_width;
        }

        if (height > base_lay_height)
            if (laydim.isEmptyPage())
            {  
                width = Math.round( (double)width * base_lay_height / height);
                height = base_lay_height;
            }
            else
                return null;
            
        DelimitingSign signBeforeChart = CommonSigns.mkBeforeElemSign(0, 0, laydim);
        DelimitingSign signAfterChart = CommonSigns.mkAfterElemSign(width, height, laydim);
        // A single text line at the origin holding the token of the before-chart sign.
        TextLines tl = TextLines.EMPTY.add(
                TextLine.create(0, 0, signBeforeChart.getRect().getW(), signBeforeChart.getRect().getH(),
                        LTokens.EMPTY.add(signBeforeChart.getToken())));
            
        FontMS fontMS = laydim.getTm().getFontMS();
        // The chart body is produced by elemLayouter at the final width and height, using the font
        // from the layout's text metrics.
        ChartRgn chartRgn = ChartRgn.create(getHorizontalPosition(chart, laydim, width), 0, width, height,
                elemLayouter.layoutChart(ChartWithData.create(chart, data, width, height), fontMS), pos, tl,
                signBeforeChart, signAfterChart, isHidden);

        LBreak nextBreak = getNextElemBreak(lastItem, pos);
        return SingleElemRgn.create(getElemRgnOpt(RCElemRgn.createChart(chartRgn), isHidden && !showHidden),
            nextBreak, false);
    }

    /// <summary>
    /// The indent is first clamped so the chart does not pass the right edge. With width 600, chart
    /// 400 and indent 50: left gives 50, center (600-400-50)/2+50 = 125, right 200. An indent of
    /// 300 is clamped to 200.
    /// </summary>
    private static long getHorizontalPosition(elmevio.reportschema.document.RSChart chart, LayDim laydim, long vw)
    {
        elmevio.reportschema.document.RSHAlign align = chart.getHAlign();
        long indent = LengthHelper.calcLogPx(chart.getIndent());

        if (indent + vw > laydim.getW())
            indent = laydim.getW() - vw;

        if (align.isLeft())
            return indent;

        else if (align.isCenter())
            return (laydim.getW() - vw - indent) / 2 + indent;

        else if (align.isRight())
            return laydim.getW() - vw;

        else
            throw Err.errM(align);
    }

    /// <summary>
    /// A null from TableLayouter is passed on to mean the table does not fit. A hidden table that
    /// is not shown is skipped as invisible, with the break moving to the next element.
    /// </summary>
    private static SingleElemRgn tryLayoutTable(TableNode node, LayDim dim, TableSelAccessor accessor,
            LineType start, RowItemPos nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden, int pos,
            bool lastItem)
    {
        RowLinePtr checkedStart = getStartTable(start);

        bool isHidden = node.isHidden(accessor.getWholeElemModifiers(node.getRS()), accessor.getSelValues());
        if (showHidden || !isHidden)
        {
            SingleTableRgn oneTable = TableLayouter.tryLayout(node, dim, accessor, checkedStart, nextBreakOrNull, elemLayouter, showHidden);
            if (oneTable == null)
                return null;
            else
                return asSingleElemRgn(oneTable, pos, lastItem);
        }
        else
            return asInvisibleElemRgn(pos, lastItem);
    }

    /// <summary>
    /// A grid whose start row is past its last row is skipped as invisible; a grid with no rows is
    /// never skipped this way. A null from GridLayouter means it does not fit.
    /// </summary>
    private static SingleElemRgn tryLayoutGrid(GridNode node, LayDim dim, GridSelAccessor accessor,
            LineType start, RowItemPos nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden, int pos,
            bool lastItem)
    {
        RowLinePtr checkedStart = getStartGrid(start);

        int rowCount = node.getNumRows();
        if (rowCount != 0 && getRowIx(checkedStart) > rowCount - 1)
            return createElemToSkip(pos, lastItem);

        bool isHidden = node.isHidden(accessor.getWholeElemModifiers(node.getRS()), accessor.getSelValues());
        if (showHidden || !isHidden)
        {
            SingleGridRgn oneGrid = GridLayouter.tryLayout(node, dim, accessor, checkedStart, nextBreakOrNull,
            elemLayouter, showHidden);
            if (oneGrid == null)
                return null;
            else
                return asSingleElemRgn(oneGrid, pos, lastItem);
        }
        else
            return asInvisibleElemRgn(pos, lastItem);
    }

    private static SingleElemRgn asInvisibleElemRgn(int pos, bool lastItem)
    {
        RCElemRgnOpt invisibleRgn = RCElemRgnOpt.createInvisible();

        LBreak nextBreak = getNextElemBreak(lastItem, pos);
        return SingleElemRgn.create(invisibleRgn, nextBreak, false);
    }

    /// <summary>
    /// An iteration whose start item is past its last item is skipped. Otherwise it is laid out
    /// unless hidden and not shown.
    /// </summary>
    private static SingleElemRgn layoutIter(IterNode node, LayDim dim, IterSelAccessor accessor, LineType start,
            IterItemPos nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden, int pos, bool lastItem)
    {
        IterLinePtr checkedStart = getStartIter(start);

        if (checkedStart.getItem() > node.getNumIters() - 1)
            return createElemToSkip(pos, lastItem);

        bool isHidden = node.isHidden(accessor.getParentModifiers(), accessor.getSelValues());
        if (showHidden || !isHidden)
        {
            SingleIterRgn oneIter = IterLayouter.layout(node, dim, accessor, checkedStart, nextBreakOrNull,
            elemLayouter, showHidden);
            return asSingleElemRgn(oneIter, pos, lastItem);
        }
        else
            return asInvisibleElemRgn(pos, lastItem);
    }

    /// <summary>
    /// Produces the same kind of value as asInvisibleElemRgn; here it is used for grids and
    /// iterations whose start is already beyond their content.
    /// </summary>
    private static SingleElemRgn createElemToSkip(int pos, bool lastItem)
    {
        return SingleElemRgn.create(RCElemRgnOpt.createInvisible(), getNextElemBreak(lastItem, pos), false);
    }

    /// <summary>
    /// Paragraph layout is delegated to elemLayouter; a null result means it does not fit, and it
    /// is passed on.
    /// </summary>
    private static SingleElemRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor accessor, LineType start,
            LParLinePtr parBreakOrNull, ElemLayouter elemLayouter, bool showHidden, int pos, bool isLast)
    {
        ParLinePtr checkedStart = getStartPar(start);

        bool isHidden = node.isHidden(accessor.getWholeElemModifiers(node.getRS()), accessor.getSelValues());
        if (showHidden || !isHidden)
        {
            SingleParRgn result = elemLayouter.tryLayoutPar(node, dim, accessor, checkedStart, parBreakOrNull,
            showHidden);
            if (result == null)
                return null;
            else
                return asSingleElemRgn(result, pos, isLast);
        }
        else
            return asInvisibleElemRgn(pos, isLast);
    }

    /// <summary>
    /// Takes the element-level selector and replaces its selection values with the element's
    /// expression values, evaluated for all of its modifiers.
    /// </summary>
    private static GridSelAccessor prepareSelector(GridNode gridNode, ContentSelAccessor sel)
    {
        GridSelAccessor result = sel.getCurrentGridSelAccessor(gridNode.getRS());
        result = result.updateSelValues(gridNode.getExprValues(result.getAllModifiers()));
        return result;
    }

    private static IterSelAccessor prepareSelector(IterNode iterNode, ContentSelAccessor sel)
    {
        IterSelAccessor result = sel.getCurrentIterSelAccessor(iterNode.getRS());
        result = result.updateSelValues(iterNode.getExprValues(result.getAllModifiers()));
        return result;
    }

    /// <summary>
    /// Returns null for the line kinds of other elements and for BeforeElem; any unknown kind
    /// throws.
    /// </summary>
    private static ParLinePtr tryGetPar(LineType line)
    {
        if (line.isGridLine() || line.isTableLine() || line.isIterLine() || line.isBeforeElem())
            return null;
        else if (line.isPar())
            return line.asPar();
        else
            throw Err.errM(line);
    }

    /// <summary>
    /// A pointer inside a row gives that row's index, and a pointer before a row gives the index it
    /// stands before; for example, BeforeRow(0) gives 0.
    /// </summary>
    private static int getRowIx(RowLinePtr ptr)
    {
        int result;
        if (ptr.isInsideRow())
            result = ptr.asInsideRow().getRow();
        else if (ptr.isBeforeRow())
            result = ptr.asBeforeRow();
        else
            throw Err.errM(ptr);
        return result;
    }

}
}
