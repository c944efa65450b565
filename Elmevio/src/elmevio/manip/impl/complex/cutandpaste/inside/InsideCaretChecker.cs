/*
 * Decides whether a caret lies inside a selection. The public entry dispatches on the selection
 * kind. Caret selections contain nothing. Grid, iteration and table selections go to InsideCommon
 * with the caret's context prefix, and normal selections are resolved here. A normal selection
 * whose ends share one content position is checked as a whole. One that spans several positions
 * contains the caret when the caret is covered by its begin end, by its end end, or lies between
 * them. Paragraph selections are compared down to element indexes and character offsets, while
 * other element kinds go back to InsideCommon, and unexpected pointer shapes raise wrongData or
 * inconsistentSchema.
 */
using elmevio.manip.impl.helpers;
using static elmevio.manip.impl.err.ManipErrors;
using elmevio.manip.impl.complex.cutandpaste.helpers;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.complex.cutandpaste.inside
{
public class InsideCaretChecker {
    /// <summary>
    /// Only the normal branch looks at the caret's suffix; the other selection kinds compare just
    /// the caret's context prefix.
    /// </summary>
    public static bool isInsideCaret(RSCaret caret, RSSel sel) {
        bool isInside;
        // A caret selection marks a point, not a range, so nothing is inside it.
        if (sel.isCaret()) {
            isInside = false;
        } else if (sel.isGrid()) {
            isInside = InsideCommon.isInsideGridSelPtr(caret.getPrefix(),sel.asGrid());
        } else if (sel.isIter()) {
            isInside = InsideCommon.isInsideIterSelPtr(caret.getPrefix(), sel.asIter());
        } else if (sel.isTable()) {
            isInside = InsideCommon.isInsideTableSelPtr(caret.getPrefix(), sel.asTable());
        } else if (sel.isNormal()) {
            isInside = isInsideNormalSel(caret, sel.asNormal());
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideNormalSel(RSCaret caret, RSNormalSel sel) {
        RSReportContPtr selContext = sel.getContext();
        bool isInside;
        // Ends sharing one position sit in the same element and are examined together; otherwise
        // the begin end is checked from its side, the end end from its side, and the gap between
        // them separately.
        if (sel.getBegin().getPos() == sel.getEnd().getPos()) {
            isInside = isInsideNormalSelPtr(caret, sel.getBegin(), sel.getEnd(), selContext);
        } else {
            if (!(isInsideSelPtr(caret, sel.getBegin(), selContext, true) || isInsideSelPtr(caret, sel.getEnd(), selContext, false) || isBetween(caret, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext))) {
                isInside = false;
            } else {
                isInside = true;
            }
        }
        return isInside;
    }

    private static bool isInsideNormalSelPtr(RSCaret caret, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext) {
        // Callers must pass two ends at the same content position.
        if (begin.getPos() != end.getPos()) throw wrongData();
        RSContentElemPtr posPtr = RSContentElemPtr.create(selContext, begin.getPos());
        RSReportContPtr caretContext = caret.getPrefix();
        RSSelElemPtr beginElemPtr = begin.getElemPtr();
        RSSelElemPtr endElemPtr = end.getElemPtr();
        bool isInside;
        // For these element kinds no inner caret position is compared, so only the caret's context
        // prefix matters.
        if (beginElemPtr.isGridRow() || beginElemPtr.isIter() || beginElemPtr.isPageBr() || beginElemPtr.isTableRow() || beginElemPtr.isChart()) {
            isInside = InsideCommon.isInsideNormalSelPtr(caretContext, begin, end, selContext);
        } else if (beginElemPtr.isPar()) {
            // A caret with empty content is never treated as inside a paragraph selection.
            if (caret.getSufix().isEmptyContent()) {
                isInside = false;
            } else if (caret.getSufix().isInside()) {
                RSCaretInsidePtr caretPtr = caret.getSufix().asInside();
                RSContentElemPtr caretPos = RSContentElemPtr.create(caret.getPrefix(), caretPtr.getPos());
                // The caret must be in the selected paragraph, or nested below it, before
                // positions inside the paragraph are compared.
                if (!ContextHelper.isInsideOrEqal(caretPos, posPtr)) {
                    isInside = false;
                } else {
                    // Both ends share the position, so a selection that begins in a paragraph must
                    // also end in it.
                    if (!endElemPtr.isPar()) {
                        throw wrongData();
                    }
                    isInside = isInsideNormalPar(caretPtr.getElemPtr(), beginElemPtr.asPar(), endElemPtr.asPar());
                }
            } else {
                throw inconsistentSchema();
            }
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideNormalPar(RSCaretElemPtr caretPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr) {
        // Only a caret pointer into the paragraph is valid here; pointers before or after an
        // element are rejected.
        if (caretPtr.isAfterElem() || caretPtr.isBeforeElem()) 
            throw wrongData();
        bool isInside;
        if (caretPtr.isPar()) {
            RSCaretParPtr parPtr = caretPtr.asPar();
            // A caret at the paragraph end is covered only when the selection also runs to the
            // paragraph end.
            if (parPtr.isParEnd()) {
                if (endParPtr.isParEnd()) {
                    isInside = true;
                } else if (endParPtr.isOtherElem()) {
                    isInside = false;
                } else if (endParPtr.isTextElem()) {
                    isInside = false;
                } else {
                    throw inconsistentSchema();
                }
            } else if (parPtr.isInside()) {
                RSCaretElemPar carParElemPtr = parPtr.asInside();
                isInside = isInsideNormalPar(carParElemPtr, beginParPtr, endParPtr);
            } else {
                throw inconsistentSchema();
            }
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideNormalPar(RSCaretElemPar carParElemPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr) {
        int beginPos = getPos(beginParPtr);
        int endPos = getPos(endParPtr);
        int caretPos = carParElemPtr.getParPos();
        // A paragraph end (-1) is mapped to one past the caret's element so that it sorts after
        // the caret. For a caret at element 3, with begin at 2 and end at the paragraph end,
        // endPos becomes 4 and 3 lies between 2 and 4. A begin at the paragraph end gives beginPos
        // 4, which leaves the caret outside.
        if (beginPos == -1) beginPos = caretPos + 1;
        if (endPos == -1) endPos = caretPos + 1;

        bool isInside;
        // Caret and both ends on one element: the position inside that element decides.
        if (beginPos == endPos && beginPos == caretPos) {
            isInside = isInsideNormalParElem(carParElemPtr, beginParPtr, endParPtr);
        } else if (caretPos == beginPos) {
            isInside = isInsideParElem(carParElemPtr, beginParPtr, true);
        } else if (caretPos == endPos) {
            isInside = isInsideParElem(carParElemPtr, endParPtr, false);
        }
        else {
            // Caret on neither end element: it is inside only when its element lies strictly
            // between them.
            if (caretPos > beginPos && caretPos < endPos) {
                isInside = true;
            } else {
                isInside = false;
            }
        }
        return isInside;
    }


    /// <summary>
    /// Compares the caret with one selection end; begin tells which side of that end counts as
    /// covered.
    /// </summary>
    private static bool isInsideParElem(RSCaretElemPar carParElemPtr, RSSelParPtr selParPtr, bool begin) {
        bool isInside;
        // A begin at the paragraph end covers no caret inside the paragraph, while an end at the
        // paragraph end covers the caret.
        if (selParPtr.isParEnd()) {
            if (begin) {
                isInside = false;
            } else {
                isInside = true;
            }
        } else if (selParPtr.isOtherElem()) {
            isInside = isInsidePar(carParElemPtr, selParPtr.asOtherElem(), begin);
        } else if (selParPtr.isTextElem()) {
            isInside = isInsidePar(carParElemPtr, selParPtr.asTextElem(), begin);
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsideNormalParElem(RSCaretElemPar carParElemPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr) {
        // Callers reach this only when both ends and the caret name the same element index.
        if (getPos(beginParPtr) != getPos(endParPtr) || getPos(endParPtr) != carParElemPtr.getParPos()) {
            throw wrongData();
        }
        bool isInside;
        // A non-text element is not split, so once both ends name it the caret on it is covered.
        if (carParElemPtr.getParElemPtr().isOther()) {
            if (!(beginParPtr.isOtherElem() && endParPtr.isOtherElem()))
                 throw wrongData();
            isInside = true;
        } else if (carParElemPtr.getParElemPtr().isTextPos()) {
            if (!(beginParPtr.isTextElem() && endParPtr.isTextElem())) 
                throw wrongData();
            // For text, character offsets decide, and the comparison is left to InsideHelper.
            int carTextPos = carParElemPtr.getParElemPtr().asTextPos().getCharPos();
            int beginTextPos = beginParPtr.asTextElem().getCharPos();
            int endTextPos = endParPtr.asTextElem().getCharPos();
            isInside = InsideHelper.isInsidePos(carTextPos, beginTextPos, endTextPos);
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    /// <summary>
    /// Maps a selection paragraph pointer to its element index, with -1 for the paragraph end,
    /// which callers handle separately.
    /// </summary>
    private static int getPos(RSSelParPtr parPtr) {
        int pos;
        if (parPtr.isParEnd()) {
            pos = -1;
        } else if (parPtr.isOtherElem()) {
            pos = parPtr.asOtherElem();
        } else if (parPtr.isTextElem()) {
            pos = parPtr.asTextElem().getParElemPos();
        } else {
            throw inconsistentSchema();
        }
        return pos;
    }

    private static bool isBetween(RSCaret caret, int begin, int end, RSReportContPtr selContext) {
        RSContentElemPtr beginPos = RSContentElemPtr.create(selContext, begin);
        RSContentElemPtr endPos = RSContentElemPtr.create(selContext, end);
        bool isBetween;
        // A caret with empty content is compared by its context prefix alone; otherwise its inner
        // position is added to the prefix first.
        if (caret.getSufix().isEmptyContent()) {
            isBetween = ContextHelper.isBetween(caret.getPrefix(), beginPos, endPos);
        } else if (caret.getSufix().isInside()) {
            RSContentElemPtr caretPos = RSContentElemPtr.create(caret.getPrefix(), caret.getSufix().asInside().getPos());
            isBetween = ContextHelper.isBetween(caretPos, beginPos, endPos);
        } else {
            throw inconsistentSchema();
        }
        return isBetween;
    }

    /// <summary>
    /// Checks one end of a selection that spans several positions; begin tells which side of this
    /// end counts as covered.
    /// </summary>
    private static bool isInsideSelPtr(RSCaret caret, RSSelPtr ptr, RSReportContPtr selContext, bool begin) {
        RSContentElemPtr posPtr = RSContentElemPtr.create(selContext, ptr.getPos());
        RSReportContPtr caretContext = caret.getPrefix();
        RSSelElemPtr selElemPtr = ptr.getElemPtr();
        bool isInside;
        if (selElemPtr.isGridRow() || selElemPtr.isIter() || selElemPtr.isPageBr() || selElemPtr.isTableRow() || selElemPtr.isTableRow() || selElemPtr.isChart() ) {
            isInside = InsideCommon.isInsideSelPtr(caretContext, ptr, selContext, begin);
        } else if (selElemPtr.isPar()) {
            if (caret.getSufix().isEmptyContent()) {
                isInside = false;
            } else if (caret.getSufix().isInside()) {
                RSCaretInsidePtr caretPtr = caret.getSufix().asInside();
                RSContentElemPtr caretPos = RSContentElemPtr.create(caret.getPrefix(), caretPtr.getPos());
                // A caret outside the element at this end is not covered by it; the gap between
                // the ends is left to isBetween.
                if (!ContextHelper.isInsideOrEqal(caretPos, posPtr)) {
                    isInside = false;
                } else {
                    isInside = isInsidePar(caretPtr.getElemPtr(), selElemPtr.asPar(), begin);
                }
            } else {
                throw inconsistentSchema();
            }
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    /// <summary>
    /// Resolves a caret inside a paragraph against one selection end in that paragraph.
    /// </summary>
    private static bool isInsidePar(RSCaretElemPtr elemPtr, RSSelParPtr selParPtr, bool begin) {
        if (elemPtr.isAfterElem() || elemPtr.isBeforeElem()) 
            throw wrongData();
        bool isInside;
        if (elemPtr.isPar()) {
            RSCaretParPtr parPtr = elemPtr.asPar();
            // From a begin end a caret at the paragraph end always counts. From an end end it
            // counts only when that end is also the paragraph end.
            if (parPtr.isParEnd()) {
                if (begin) {
                    isInside = true;
                } else if (selParPtr.isParEnd()) {
                    isInside = true;
                } else if (selParPtr.isOtherElem()) {
                    isInside = false;
                } else if (selParPtr.isTextElem()) {
                    isInside = false;
                } else {
                    throw inconsistentSchema();
                }
            } else if (parPtr.isInside()) {
                RSCaretElemPar carParElemPtr = parPtr.asInside();
                isInside = isInsideParElem(carParElemPtr, selParPtr, begin);
            } else {
                throw inconsistentSchema();
            }
        } else {
            throw inconsistentSchema();
        }
        return isInside;
    }

    private static bool isInsidePar(RSCaretElemPar carParElemPtr, int elemPos, bool begin) {
        int parPos = carParElemPtr.getParPos();
        bool isInside;
        if (begin) {
            // Inclusive comparison by element index: a begin at element 2 covers a caret at
            // element 2 or later, and an end at element 2 covers element 2 or earlier.
            isInside = (parPos >= elemPos);
        } else {
            isInside = (parPos <= elemPos);
        }
        return isInside;
    }

    private static bool isInsidePar(RSCaretElemPar carParElemPtr, RSSelTextPtr selTextPtr, bool begin) {
        int parElemPos = selTextPtr.getParElemPos();
        int parPos = carParElemPtr.getParPos();
        bool isInside;
        // Different elements: the element indexes decide, and they cannot tie here.
        if (parElemPos != parPos) {
            if (begin) {
                isInside = (parPos >= parElemPos);
            } else {
                isInside = (parPos <= parElemPos);
            }
        } else {
            int charPos = selTextPtr.getCharPos();
            RSParElemPtr parElemPtr = carParElemPtr.getParElemPtr();
            // A caret on a non-text element where the selection end names text in that same
            // element is treated as inconsistent data.
            if (parElemPtr.isOther()) 
                throw wrongData();
            if (parElemPtr.isTextPos()) {
                RSParTextPtr textPos = parElemPtr.asTextPos();
                int charPos2 = textPos.getCharPos();
                // Same text element: character offsets decide inclusively, so a begin at char 5
                // covers a caret at char 5.
                if (begin) {
                    isInside = (charPos2 >= charPos);
                } else {
                    isInside = (charPos2 <= charPos);
                }
            } else {
                throw inconsistentSchema();
            }
        }
        return isInside;
    }
}
}
