/*
 * Decides whether a chart placement lies inside a selection, using the same dispatch as the caret
 * check. Caret selections contain nothing. Grid, iteration and table selections go to InsideCommon
 * with the chart's content context, and normal selections are resolved here. When both ends of a
 * normal selection share one position, a chart element there yields true and other element kinds
 * are handed to InsideCommon. A selection spanning several positions contains the chart when
 * either end reaches it or the chart pointer lies between the two positions.
 */
using elmevio.manip.impl.helpers;
using static elmevio.manip.impl.err.ManipErrors;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.complex.cutandpaste.inside
{
public class InsideChartChecker {
    public static bool isInsideChart(RSChartPlace place, RSSel sel) {
        bool isInside;
        if (sel.isCaret()) {
            isInside = false;
        } else if (sel.isGrid()) {
            isInside = InsideCommon.isInsideGridSelPtr(place.getChartPtr().getContent(), sel.asGrid());
        } else if (sel.isIter()) {
            isInside = InsideCommon.isInsideIterSelPtr(place.getChartPtr().getContent(), sel.asIter());
        } else if (sel.isTable()) {
            isInside = InsideCommon.isInsideTableSelPtr(place.getChartPtr().getContent(),sel.asTable());
        } else if (sel.isNormal()) {
            isInside = isInsideNormalSel(place,sel.asNormal());
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideNormalSel(RSChartPlace place, RSNormalSel sel) {
        RSReportContPtr selContext = sel.getContext();
        bool isInside;
        if (sel.getBegin().getPos() == sel.getEnd().getPos()) {
            isInside = isInsideNormalSelPtr(place, sel.getBegin(), sel.getEnd(), selContext);
        } else {
            if (!(isInsideSelPtr(place, sel.getBegin(),selContext, true) || isInsideSelPtr(place,sel.getEnd(), selContext, false) || isBetween(place, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext))) {
                isInside = false;
            } else {
                isInside = true;
            }
        }
        return isInside;
    }

    private static bool isInsideNormalSelPtr(RSChartPlace place, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext) {
        // Callers must pass two ends at the same content position.
        if (begin.getPos() != end.getPos()) throw wrongData(); 
        RSReportContPtr chartContext = place.getChartPtr().getContent();
        RSSelElemPtr beginElemPtr = begin.getElemPtr();
        bool isInside;
        if (beginElemPtr.isTableRow() || beginElemPtr.isIter() || beginElemPtr.isPageBr() || beginElemPtr.isPar() || beginElemPtr.isGridRow()) {
            isInside = InsideCommon.isInsideNormalSelPtr(chartContext, begin, end, selContext);
        } else if (beginElemPtr.isChart()) {
            isInside = true;
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideSelPtr(RSChartPlace place, RSSelPtr ptr, RSReportContPtr selContext, bool begin) {
        RSContentElemPtr posPtr = RSContentElemPtr.create(selContext, ptr.getPos());
        bool isInside;
        // Three cases: the chart is not at or below this end's position, it is exactly that
        // position, or it is nested deeper and InsideCommon decides.
        if (!ContextHelper.isInsideOrEqal(place.getChartPtr(), posPtr)) {
            isInside = false;
        } else if (ContextComparator.isSame(posPtr, place.getChartPtr())) {
            RSSelElemPtr selElemPtr = ptr.getElemPtr();
            if (selElemPtr.isTableRow() || selElemPtr.isIter() || selElemPtr.isPageBr() || selElemPtr.isPar() || selElemPtr.isGridRow()) {
                throw wrongData();
            }
            if (selElemPtr.isChart()) {
                isInside = true;
            } else {
                throw inconsistentSchema();
            }
        } else {
            isInside = InsideCommon.isInsideSelPtr(place.getChartPtr().getContent(), ptr,selContext, begin);
        }
        return isInside;
    }

    private static bool isBetween(RSChartPlace place, int begin, int end, RSReportContPtr selContext) {
        RSContentElemPtr beginPos = RSContentElemPtr.create(selContext, begin);
        RSContentElemPtr endPos = RSContentElemPtr.create(selContext, end);
        // The chart's own pointer is compared directly, with no split into prefix and suffix as
        // for a caret.
        return ContextHelper.isBetween(place.getChartPtr(), beginPos, endPos);    
    }
}
}
