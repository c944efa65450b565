/*
 * Turns a vertical position on a laid-out page into a caret range covering one whole line.
 * trySelectLine finds the top content region at that y. trySelectLineInRegion then descends, at
 * each level taking the child whose vertical span lies closest to y, until it reaches a leaf kind.
 * A text line spans its first to last token, a grid or table cell spans its entire row, and a page
 * break or chart spans the element itself. Iterations and empty regions give null.
 */
using elmevio.sybelia.caret.helper;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.ldom.intf;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.rdom.@base;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.caret.walk
{
public class LineSelector
{
  public static CaretPos trySelectLine(LPageObj obj, long y,
    bool editHeaderFooter, TextMetrics tm)
  {
    // The x argument is 0; from here on only y guides the descent.
    ContentRegion cr = ContentRegionLocator.tryFindTopContentRegion(obj, 0, y, editHeaderFooter);
    if (cr == null) {
      return null;
    } 
    return trySelectLineInRegion(cr, y, tm, obj.getRdom());
  }
  
  /// <summary>
  /// Ties keep the earlier child, because getNearest replaces best only when the candidate is
  /// strictly closer.
  /// </summary>
  private static Region getNearestChild(Region region, long y) {
    Region best = region.tryGetChild(0);
    Err.errN(best);
    
    for(int i = 1; i < region.size(); i++) {
      Region child = region.tryGetChild(i);
      Err.errN(child);
      best = getNearest(child, best, y);
    }
    return best;  
  }
  
  private static Region getNearest(Region child, Region best, long y) {
    Rect rectChild = child.getRect();
    Rect rectBest = best.getRect();
    long d = getD(y, rectChild.getY(), rectChild.getH()) - getD(y, rectBest.getY(), rectBest.getH());
    
    if (d < 0) {
      return child;
    } else {
      return best;
    }
  }
  
  /// <summary>
  /// Distance from x1 to the span [x, x+w], zero inside it. Example: span at 10 with height 20 and
  /// x1=50 gives 50-30=20; x1=5 gives 10-5=5; x1=25 gives 0.
  /// </summary>
  private static long getD(long x1, long x, long w) {
    return (x1 >= x) ? 
        (x1 <= x+w ? 0 : (x1 - (x+w)))
        : 
        (x - x1);
  }
  
  private static CaretPos trySelectLineInRegion(Region region, long y,
    TextMetrics tm, Report report)
  {
    // Page break and chart are tested before the size check, so they are selected even without
    // children; the last branch recurses into the closest child.
    RegionVariant v = region.asVariant();
    if (v.isPageBr()) {
      return getPageBrLine(v.asPageBr());
    } else if (v.isChart()) {
      return getChartLine(v.asChart());
    } else if (region.size() == 0) {
      return null;
    } else if (v.isTextLine()) {
      return getTextLine(v.asTextLine());
    } else if (v.isGCell()) {
      return getGridLine(v.asGCell(), report);
    } else if (v.isTCell()) {
      return getTableLine(v.asTCell(), report);
    } else if (v.isIter()) {
      return null;
    } else { 
      Region nearestChild = getNearestChild(region, y);
      return trySelectLineInRegion(nearestChild, y, tm, report);
    }
  }
  
  private static CaretPos getPageBrLine(PageBrRegion region) {
    ContentElemRegion parent = region.getParent();
    return CaretPos.create(mkBeforeElem(parent), mkAfterElem(parent));
  }

  private static CaretPos getChartLine(ChartRegion region) {
    ContentElemRegion parent = region.getParent();
    return CaretPos.create(mkBeforeElem(parent), mkAfterElem(parent));
  }
  
  /// <summary>
  /// The line's parent is the text region and its parent the content element, whose position and
  /// container pointer build both carets. Passing shift true lets an end on a paragraph-end token
  /// become a caret after the element.
  /// </summary>
  private static CaretPos getTextLine(TextLineRegion line) {
    int contentPos = line.getParent().getParent().getContentPos();
    
		RSCaretPtr p1 = SybeliaWalk.getLineBound(contentPos, line, true, true);
		RSCaret c1 = CaretBuilder.mkCaret(line.getParent().getParent().getParent().getRgn().getPtr(),
		  p1);
		RSCaretPtr p2 = SybeliaWalk.getLineBound(contentPos, line, false, true);
		RSCaret c2 = CaretBuilder.mkCaret(line.getParent().getParent().getParent().getRgn().getPtr(),
		  p2);
		  
		return CaretPos.create(c1, c2);
  }
  
  /// <summary>
  /// The row runs from column 0 to the last column: start is the first cell's begin bound, end the
  /// last cell's end bound.
  /// </summary>
  private static CaretPos getGridLine(GCellRegion region, Report report) {
    GridRegion parent = region.getParent();
    int maxCol = parent.getNode().getNumCols() - 1;
    RSIterEdge row = region.getEdge().getRow();
    RSCaret start = Bounds.getCellBound(report, true, parent.getNode().getCell(0, row));
    RSCaret end = Bounds.getCellBound(report, false, parent.getNode().getCell(maxCol, row));
    return CaretPos.create(start, end);
  }

  /// <summary>
  /// Same as getGridLine, but the row index comes from the table cell instead of a row edge.
  /// </summary>
  private static CaretPos getTableLine(TCellRegion region, Report report) {
    TableRegion parent = region.getParent();
    int maxCol = parent.getNode().getNumCols() - 1;
    int row = region.getRgn().getRow();
    RSCaret start = Bounds.getCellBound(report, true, parent.getNode().getCell(0, row));
    RSCaret end = Bounds.getCellBound(report, false, parent.getNode().getCell(maxCol, row));
    return CaretPos.create(start, end);
  }

  /// <summary>
  /// The prefix points at the region holding the element, so the caret addresses the element by its
  /// content position there.
  /// </summary>
  private static RSCaret mkAfterElem(ContentElemRegion region)
  {
    return CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(),
      CaretBuilder.mkAfterElem(region.getContentPos()));
  }

  private static RSCaret mkBeforeElem(ContentElemRegion region)
  {
    return CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(),
      CaretBuilder.mkBeforeElem(region.getContentPos()));
  }
}
}
