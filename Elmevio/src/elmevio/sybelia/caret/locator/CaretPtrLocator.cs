/*
 * Maps a point (x, y) on a layout page to a caret in the report document. A top content region is
 * located first, then tryFindCaretInRegion descends recursively, picking the child nearest to the
 * point by vertical and then horizontal distance. It stops at a token, a page break, a chart, or
 * the before/after sign of a grid, table or iteration. The public entry points can then rewrite
 * the raw caret: "after a paragraph element" becomes the paragraph end, "after a page break"
 * becomes "before" it, and empty-content flags are normalized. Tokens that are inner pieces of a
 * variable text split over several lines are skipped as caret targets.
 */
namespace elmevio.sybelia.caret.locator;

using System;

using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.ldom.intf;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.rdom.@base;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

/// <summary>
/// Stateless helper; every member is static and works only on the objects passed in.
/// </summary>
public class CaretPtrLocator {

    /// <summary>
    /// Fraction of the left page margin, measured from x = 0, that isInLeftMargin treats as inside
    /// the margin.
    /// </summary>
    private const double REVERSE_CURSOR_AREA_WIDTH_RATIO = 0.66;

    /// <summary>
    /// With possAftElem set, the located caret is returned unchanged. Otherwise an "after par/page
    /// break" suffix is rewritten and an empty-content suffix is forced to its true form.
    /// </summary>
    public static RSCaret tryFindCaret(LPageObj obj, long x, long y, bool possAftElem, bool editHeaderFooter, TextMetrics tm) {        
        RSCaret c = tryFindCaret(obj, x, y, editHeaderFooter, tm);
        if (c == null) {
            return null;
        } else if (possAftElem) {
            return c;
        }
        Report report = obj.getRdom();
        c = convertAfterParElemToParEnd(report, c);    
        return normalizeEmptyContent(c);        
    }

    /// <summary>
    /// Any empty-content suffix becomes createEmptyContent(true). Inside suffixes are kept, and any
    /// other suffix kind raises an error.
    /// </summary>
    private static RSCaret normalizeEmptyContent(RSCaret caret) {
        RSCaretPtr sufix = caret.getSufix();
        if (sufix.isEmptyContent()) {
            return caret.setSufix(RSCaretPtr.createEmptyContent(true));
        } else if (sufix.isInside()) {
            return caret;
        }
        throw Err.errM(sufix);
    }

    /// <summary>
    /// Normalizes a begin/end pair. It acts only when the begin suffix is empty content, and the
    /// begin is then always forced to true.
    /// </summary>
    private static CaretPos normalizeEmptyContent(CaretPos cp) {
        bool EMPTY_CONT_DFT = true;
        RSCaretPtr begPtr = cp.getBeg().getSufix();
        RSCaretPtr endPtr = cp.getEnd().getSufix();
        if (begPtr.isEmptyContent()) {
            bool emptyCont1 = begPtr.asEmptyContent();
            RSCaret newEnd = cp.getEnd();
            if (endPtr.isEmptyContent()) {
                bool emptyCont2 = endPtr.asEmptyContent();
                // If the begin flag was false it gets flipped to true, so an empty-content end is
                // flipped too (emptyCont2 ^ true is !emptyCont2). Example: begin false, end false
                // gives begin true, end true. Begin false, end true gives end false.
                if (!emptyCont1) {
                    newEnd = newEnd.setSufix(RSCaretPtr.createEmptyContent(emptyCont2 ^ EMPTY_CONT_DFT));                    
                }
            }
            RSCaret newBeg = normalizeEmptyContent(cp.getBeg());
            return CaretPos.create(newBeg, newEnd);
        } else if (begPtr.isInside()) {
            return cp;
        }
        throw Err.errM(begPtr);
    }

    /// <summary>
    /// The returned position pairs the raw caret as begin with its converted form as end. A click
    /// after a paragraph element therefore spans from after-elem to par-end.
    /// </summary>
    public static CaretPos tryFindCaretPos(LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm) {
        RSCaret c = tryFindCaret(obj, x, y, editHeaderFooter, tm);
        if (c == null) {
            return null;
        }
        Report report = obj.getRdom();
        RSCaret afterConverted = convertAfterParElemToParEnd(report, c);        
        CaretPos pos = CaretPos.create(c, afterConverted);
        pos = normalizeEmptyContent(pos);
        return pos;
    }

    /// <summary>
    /// Public overload that takes the report from the page object.
    /// </summary>
    public static RSCaret convertAfterParElemToParEnd(LPageObj obj, RSCaret caret) {
        RSCaret converted = convertAfterParElemToParEnd(obj.getRdom(), caret);
        return converted;
    }

    private static RSCaret convertAfterParElemToParEnd(Report report, RSCaret caret) {
        // The node is looked up before the suffix kind is checked, so it happens for empty-content
        // carets as well.
        ContentNode node = report.getContentNode(caret.getPrefix());
        RSCaretPtr sufix = caret.getSufix();
        if (sufix.isEmptyContent()) {
            return caret;
        } else if (sufix.isInside()) {
            RSCaretInsidePtr insidePtr = sufix.asInside();
            RSCaretElemPtr ptr = insidePtr.getElemPtr();
            // Only an inside "after element" pointer is rewritten. Before-element and par pointers
            // pass through, and any other element-pointer kind raises an error.
            if (ptr.isBeforeElem()) {
                // nothing to do
            } else if (ptr.isAfterElem()) {
                // caret located behind [par] is meaning is in ParEnd sign
                if (node.getElem(insidePtr.getPos()).isPar()) {
                    return caret.setSufix(CaretBuilder.mkParEnd(insidePtr.getPos()));
                }                
                // A caret after a page break is moved to before the same element, at the same
                // content position.
                if (node.getElem(insidePtr.getPos()).isPageBr()) {                    
                    return caret.setSufix(CaretBuilder.mkBeforeElem(insidePtr.getPos()));
                }
            } else if (ptr.isPar()) {
                // nothing to do
            } else {
                throw Err.errM(ptr);
            }
            return caret;
        }
        throw Err.errM(sufix);
    }

    /// <summary>
    /// Uses the top of the line as y, so only horizontal position and token eligibility decide the
    /// token. It returns null if the line or all of its tokens reject a caret.
    /// </summary>
    public static RSCaret tryFindCaretInLine(TextLineRegion line, long x, TextMetrics tm) {                        
        if (!canCaretStandInside(line)) {
            return null;
        }        
        long y = line.getRect().getY();
        LTokenObj child = tryGetNearestChild(line, x, y);
        if (child == null) {
            return null;
        }
        RSCaret caret = findCaretInToken(child, x, tm);
        Report report = line.getPage().getRdom();
        return convertAfterParElemToParEnd(report, caret);
    }
    
    /// <summary>
    /// Returns null when no top content region is found at the point; editHeaderFooter is passed to
    /// the region lookup.
    /// </summary>
    private static RSCaret tryFindCaret(LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm) {
        ContentRegion region = ContentRegionLocator.tryFindTopContentRegion(obj, x, y, editHeaderFooter);
        if (region == null) {
            return null;
        }
        RSCaret c = tryFindCaretInRegion(region, x, y, tm);
        return c;
    }

    private static RSCaret tryFindCaretInRegion(Region region, long x, long y, TextMetrics tm) {
        // The order of checks matters: page breaks and charts are resolved before the empty-region
        // test. A grid, table or iteration with no children returns null without testing its
        // signs.
        RegionVariant rv = region.asVariant();        
        if (rv.isLToken()) {
            return findCaretInToken(rv.asLToken(), x, tm);
        } else if (rv.isPageBr()) {
            if (isCaretInBeforeElemSign(rv.asPageBr().getRect(), x, y, rv.asPageBr().getRgn().getPageBrSign()))
                return mkBeforeElem(rv);
            else if (isCaretInAfterElemSign(rv.asPageBr().getRect(), x, y, rv.asPageBr().getRgn().tryGetAfterElemSign()))
                return mkAfterElem(rv);
            else {
                // Neither sign was hit: the caret goes before the break only if x is left of its
                // rectangle and y is above its bottom edge, otherwise after it.
                Rect rect = rv.asPageBr().getRect();
                if (rect.getX() > x && y < rect.getY() + rect.getH())
                    return mkBeforeElem(rv);
                else
                    return mkAfterElem(rv);
            }
        } else if (rv.isChart()) {
             return getSimpleCaret(x, rv.asChart().getRect(), rv);
        } else if (region.size() == 0) {
            return null;
        }
        else if (rv.isGrid()) {
            // The grid, table and iteration branches fall through to the nearest-child descent
            // when neither sign is hit.
            if (isCaretInBeforeElemSign(rv.asGrid().getRect(), x, y, rv.asGrid().getRgn().tryGetBeforeElemSign()))                
                return mkBeforeElem(rv);
            if (isCaretInAfterElemSign(rv.asGrid().getRect(), x, y, rv.asGrid().getRgn().tryGetAfterElemSign()))
                return mkAfterElem(rv);
        }
        else if (rv.isTable()) {
            if (isCaretInBeforeElemSign(rv.asTable().getRect(), x, y, rv.asTable().getRgn().tryGetBeforeElemSign()))
                return mkBeforeElem(rv);
            if (isCaretInAfterElemSign(rv.asTable().getRect(), x, y, rv.asTable().getRgn().tryGetAfterElemSign()))
                return mkAfterElem(rv);
        }
        else if (rv.isIter()) {
            if (isCaretInBeforeElemSign(rv.asIter().getRect(), x, y, rv.asIter().getRgn().tryGetBeforeElemSign()))
                return mkBeforeElem(rv);
            if (isCaretInAfterElemSign(rv.asIter().getRect(), x, y, rv.asIter().getRgn().tryGetAfterElemSign()))
                return mkAfterElem(rv);
        }
        // Recursion continues until a token, page break or chart branch returns, or an empty
        // region yields null.
        Region child = getNearestChild(region, x, y);
        return tryFindCaretInRegion(child, x, y, tm);
    }    

    private static RSCaret getSimpleCaret(long x, Rect rect, RegionVariant variant) {        
        // Splits the rectangle at its horizontal midpoint. Example: x = 100, w = 40 gives half =
        // 120, so x = 119 is before and x = 120 is after.
        long half = rect.getX() + rect.getW() / 2;
        if (x < half)
            return mkBeforeElem(variant);                
        else 
            return mkAfterElem(variant);                        
    }

    /// <summary>
    /// Resolves each supported region kind to its parent content element region; any other kind
    /// raises an error.
    /// </summary>
    private static RSCaret mkBeforeElem(RegionVariant region) {
        if (region.isGrid())
            return mkBeforeElem(region.asGrid().getParent());
        else if (region.isTable())
            return mkBeforeElem(region.asTable().getParent());
        else if (region.isIter())
            return mkBeforeElem(region.asIter().getParent());
        else if (region.isPageBr())
            return mkBeforeElem(region.asPageBr().getParent());
        else if (region.isChart())
            return mkBeforeElem(region.asChart().getParent());
        throw Err.err();
    }

    private static RSCaret mkAfterElem(RegionVariant region) {
        if (region.isGrid())
            return mkAfterElem(region.asGrid().getParent());
        else if (region.isTable())
            return mkAfterElem(region.asTable().getParent());
        else if (region.isIter())
            return mkAfterElem(region.asIter().getParent());
        else if (region.isPageBr())
            return mkAfterElem(region.asPageBr().getParent());
        else if (region.isChart())
            return mkAfterElem(region.asChart().getParent());
        throw Err.err();
    }

    private static RSCaret mkAfterElem(ContentElemRegion region) {
        // The prefix is the pointer of the enclosing content region; the suffix points after this
        // element's content position.
        RSCaret caret = CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(), 
                CaretBuilder.mkAfterElem(region.getContentPos()));
        return caret;
    }

    private static RSCaret mkBeforeElem(ContentElemRegion region) {
        RSCaret caret = CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(), CaretBuilder.mkBeforeElem(region.getContentPos()));
        return caret;
    }
    
    /// <summary>
    /// Sign coordinates are relative to the base rectangle, and y is not used. Example: base x =
    /// 50, sign x = 0, w = 10 gives a hit for x &lt; 60.
    /// </summary>
    private static bool isCaretInBeforeElemSign(Rect @base, long x, long y, DelimitingSign signOrNull) { 
        if (signOrNull == null) {
            return false;
        }
        Rect rect = signOrNull.getRect();
        //we sign on the left side
        return x < @base.getX() + rect.getX() + rect.getW();
    }

    /// <summary>
    /// Hit for any x right of the sign's left edge. Example: base x = 50, sign x = 200 gives a hit
    /// for x &gt; 250.
    /// </summary>
    private static bool isCaretInAfterElemSign(Rect @base, long x, long y, DelimitingSign signOrNull) {
        if (signOrNull == null) {
            return false;
        }
        Rect rect = signOrNull.getRect();
        //we sign on the right side, so position in the right side after the sign         
        return x > @base.getX() + rect.getX();
    }

    private static bool isCaretInDelimitingSign(Rect @base, long x, long y, DelimitingSign signOrNull) {
        if (signOrNull == null) {
            return false;
        }
        Rect rect = signOrNull.getRect();
        // Moves the sign rectangle into the base's coordinate space; isInsideRect then counts its
        // edges as inside.
        Rect before = Rect.create(@base.getX() + rect.getX(), @base.getY() + rect.getY(), rect.getW(), rect.getH());
        return isInsideRect(x, y, before);
    }

    private static bool isInsideRect(long x, long y, Rect rect) {
        return getDist(rect, x, y) <= 0;
    }
    
    private static Region getNearestChild(Region region, long x, long y) {
        //choose child which is min distance from this chosen region
        Region best = region.tryGetChild(0);
        Err.errN(best);
        for (int i = 1; i < region.size(); i++) {
            Region child = region.tryGetChild(i);
            Err.errN(child);
            if (!canCaretStandInside(child)) {
                continue;
            }                            
            best = getNearest(child, best, x, y);
        }
        return best;
    }

    private static LTokenObj tryGetNearestChild(TextLineRegion region, long x, long y) {
        // Returns null when no token accepts a caret. Ties keep the earlier token because
        // getNearest prefers best on equal distance.
        LTokenObj best = null;
        for (int i = 0; i < region.size(); i++) {
            LTokenObj child = region.getToken(i);
            if (!canCaretStandInside(child)) {
                continue;
            }                            
            best = correctBest(best, child, x, y);
        }
        return best;
    }

    private static LTokenObj correctBest(LTokenObj bestOrNull, LTokenObj child, long x, long y) {
        if (bestOrNull == null) {
            return child;
        }
        LTokenObj best = (LTokenObj) getNearest(child, bestOrNull, x, y);
        return best;
    }

    /// <summary>
    /// True only for a token whose paragraph element has non-null text of length 0.
    /// </summary>
    private static bool isZeroLenghtText(LTokenObj child) {
        ParElemNode node = child.tryGetParElemNode();
        if (node == null) {
            return false;
        }
        String text = node.tryGetText();
        if (text == null) {
            return false;
        }
        return text.Length == 0;
    }

    /// <summary>
    /// Vertical distance decides first, and horizontal distance only breaks a vertical tie. A full
    /// tie keeps best. Example: point y = 5, child spans y 0..10 and best spans 20..30, so the
    /// child wins (0 &lt; 15).
    /// </summary>
    private static Region getNearest(Region child, Region best, long x, long y) {        
        Rect childRect = child.getRect();
        Rect bestRect = best.getRect();
        long cmp = getD(y, childRect.getY(), childRect.getH()) - getD(y, bestRect.getY(), bestRect.getH());
        if (cmp < 0) {
            return child;
        } else if (cmp > 0) {
            return best;
        }
        //equal leftRightDist        
        //x is minimal distance in left or right
        long cmp2 = getD(x, childRect.getX(), childRect.getW()) - getD(x, bestRect.getX(), bestRect.getW());
        return cmp2 >= 0 ? best : child;
    }

    /// <summary>
    /// Manhattan distance from the point to the rectangle; it is 0 anywhere inside or on the edge.
    /// </summary>
    private static long getDist(Rect rect, long x, long y) {
        return getD(x, rect.getX(), rect.getW()) + getD(y, rect.getY(), rect.getH());
    }

    // for sure x1 might be less than x
    private static long getD(long x1, long x, long w) { 
        // Distance from x1 to the closed interval [x, x + w]. Example: x = 10, w = 5 gives 3 for
        // x1 = 7, 0 for x1 = 12, and 3 for x1 = 18.
        return (x1 < x) ? x - x1 : ((x1 > (x + w)) ? x1 - ((x + w)) : 0);
    }

    private static RSCaret findCaretInToken(LTokenObj token, long x, TextMetrics tm) {
        // Walks two levels up from the token to its text region, and two more to the content
        // region that supplies the caret prefix.
        TextRegion textRgn = token.getParent().getParent();
        ContentRegion contentUnit = textRgn.getParent().getParent();
        RSCaretElemPtr pos = token.locateCaret(x, tm);                

        // A content node with no elements gets an empty-content caret. It is at the end (false)
        // only if the node's pointer path is non-empty and x lies right of the token's rectangle;
        // otherwise it is at the beginning.
        if (contentUnit.getNode().size() == 0) {
            bool beg = true;
            if (contentUnit.getNode().getPtr().getPtr().size() != 0) {
                Rect rect = token.getRect();
                // x > rect beg => end
                if (x > rect.getX() + rect.getW()) {
                    beg = false;
                }
            }
            return CaretBuilder.mkCaret(contentUnit.getRgn().getPtr(), 
                                        CaretBuilder.mkEmptyContent(beg));
        } else if (textRgn.isPar()) {
            return CaretBuilder.mkCaret(
                contentUnit.getRgn().getPtr(), 
                textRgn.asPar().getRgn().getContentPos(), pos);
        } else if (textRgn.isChart()) {
            return CaretBuilder.mkCaret(
                contentUnit.getRgn().getPtr(),
                textRgn.asChart().getContentPos(), pos);
        }
        throw Err.err();
    }

    public static bool isInLeftMargin(LPageObj obj, long x) {
        // True when 0 <= x <= leftMargin * 0.66. Example: a margin of 100 logical px accepts x
        // from 0 to 66.
        long leftMargin = LengthHelper.calcLogPx(obj.getMargin().getLeft());
        if (x > leftMargin * REVERSE_CURSOR_AREA_WIDTH_RATIO) { // right of margin
            return false;
        } else if (x < 0) { // left of obj
            return false;                                
        } else { // in left margin
            return true;
        }
    }

    /// <summary>
    /// Returns the text pointer only for variable text tokens. Listed non-text kinds give null, and
    /// an unlisted kind raises an error.
    /// </summary>
    private static TokenTextPtr tryAsVarTextToken(LToken token) {
        TokenPtr ptr = token.getPtr();
        if (ptr.isText()) {
            TokenTextPtr text = ptr.asText();
            return text.getIsVar() ? text : null;
        } else if (
                ptr.isParEnd() || 
                ptr.isBr() || 
                ptr.isHTab() || 
                ptr.isPagebr() ||
                ptr.isImage() ||
                ptr.isEmptyContent() ||
                ptr.isParBrSym() ||
                ptr.isAnchor())
        {
            return null;
        }
        throw Err.errM(ptr);
    }

    /// <summary>
    /// True when every token is a variable text piece with the same paragraph position. An empty
    /// token list also returns true.
    /// </summary>
    private static bool onlyUnbreakableTokens(LTokens tokens) {
        int posFound = -1;
        for (int i = 0; i < tokens.size(); i++) {
            TokenTextPtr ptr = tryAsVarTextToken(tokens.get(i));
            if (ptr == null) {
                return false;
            }
            int parPos = ptr.getParPos();
            if (posFound == -1) {
                posFound = parPos;
            } else if (posFound != parPos) {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Only tokens and text lines are filtered; every other region kind accepts a caret.
    /// </summary>
    private static bool canCaretStandInside(Region child) {
        RegionVariant rgn = child.asVariant();
        if (rgn.isLToken()) {
            return canCaretStandInside(rgn.asLToken());
        } else if (rgn.isTextLine()) {
            return canCaretStandInside(rgn.asTextLine());
        }
        return true;
    }

    private static bool canCaretStandInside(LTokenObj token) {
        if (isZeroLenghtText(token)) { // end of paragraph problem
            // 2nd line [\0.] is same position as [.par end 3] caret
            // if zero lenghtText then caret at left margin should stand on end of paragraph 
            return false;
        }
        TokenTextPtr ptr = tryAsVarTextToken(token.getToken());
        if (ptr != null) {
            // A variable text piece accepts a caret only if it starts at character 0 or ends at
            // its last character (charEnd is inclusive). Example: text length 10 accepts pieces
            // 0..3 and 8..9 but not 4..7.
            return ptr.getCharStart() == 0 || ptr.getCharEnd() == ptr.getParElemTextLen() - 1;
        }                        
        return true;
    }

    public static bool canCaretStandInside(TextLineRegion line) {
        LTokens tokens = line.getRgn().getTokens();
        // Applies the same start/end rule to a whole line made only of one variable text. The
        // line's first and last tokens must be variable text pieces, which Err.errN checks.
        if (onlyUnbreakableTokens(tokens)) {
            // &table iter var; &var; check beginpos - endpos of text for canCaretStandInside            
            TokenTextPtr begPtr = tryAsVarTextToken(tokens.get(0));
            TokenTextPtr endPtr = tryAsVarTextToken(tokens.get(tokens.size() - 1));
            Err.errN(begPtr);
            Err.errN(endPtr);
            return begPtr.getCharStart() == 0 || endPtr.getCharEnd() == endPtr.getParElemTextLen() - 1;
        }
        return true;
    }
}
