/*
 * Orders selection pointers, first by their position and then, on a tie, by the element pointer
 * inside it. The element comparison dispatches on kind: grid rows, iterators and paragraphs each
 * use a further isLess overload, table rows compare as values, and a chart or page break is never
 * less. Where begin and end are of incompatible kinds, wrongData is thrown. The RSIterRow
 * comparisons rank rows by section order through ord.
 */
using ocean.common;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.helpers {
public class SelCompare 
{ 

// isLess никогда не будет возвращать true если begin.eq(end)
public static bool isLessOrEqual(RSSelPtr begin, RSSelPtr end) 
    { 
        // isLess is strict, so equality has to be tested separately through eq.
        return isLess(begin, end) || begin.eq(end);
        } 

public static bool isLess(RSSelPtr begin, RSSelPtr end) 
    { 
        bool result;
        // Lexicographic order: for example, position 1 against 2 is true without looking at the
        // elements.
        if(begin.getPos() < end.getPos()) 
        { 
            result = true;
            } 
        else if(begin.getPos() > end.getPos()) 
        { 
            result = false;
            } 
        else 
        { 
            result = isLess(begin.getElemPtr(), end.getElemPtr());
            } 
        return result;
        } 

private static bool isLess(RSSelElemPtr begin, RSSelElemPtr end) 
    { 
// gridRows
// iters
// tableRows
// charts
// pageBr
// pars
        bool result;
        // Paired kinds must match. For a grid row, iterator or table row, an end of a different
        // kind throws wrongData.
        if(begin.isGridRow()) 
        { 
            if(!end.isGridRow()) 
            { 
                throw ManipErrors.wrongData();
                } 
            result = isLess(begin.asGridRow(), end.asGridRow());
            } 
        else if(begin.isIter()) 
        { 
            if(!end.isIter()) 
            { 
                throw ManipErrors.wrongData();
                } 
            result = isLess(begin.asIter(), end.asIter());
            } 
        else if(begin.isTableRow()) 
        { 
            if(!end.isTableRow()) 
            { 
                throw ManipErrors.wrongData();
                } 
            // Table rows are compared directly as values.
            result = ((begin.asTableRow()) < (end.asTableRow())) ? true : false;
            } 
        else if(begin.isChart()) 
        { 
            // A chart or page break is never less, and its end pointer's kind is not checked.
            result = false;
            } 
        else if(begin.isPageBr()) 
        { 
            result = false;
            } 
        else if(begin.isPar()) 
        { 
            // A paragraph begin allows only a paragraph end; each of the five other kinds throws
            // wrongData.
            if(end.isGridRow() || end.isIter() || end.isPageBr() || end.isTableRow() || end.isChart()) 
            { 
                throw ManipErrors.wrongData();
                } 
            result = isLess(begin.asPar(), end.asPar());
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 
    /// <summary>
    /// All four RSIterRow comparisons compare ord values, so, for example, a page header is less
    /// than a footer (1 &lt; 4).
    /// </summary>
    public static bool isLess(RSIterRow x, RSIterRow y) 
    { 
        return ((ord(x)) < (ord(y))) ? true : false;
        } 
    public static bool isLessOrEqual(RSIterRow x, RSIterRow y) 
    { 
        return ord(x) <= ord(y);
        } 
    public static bool isGreater(RSIterRow x, RSIterRow y) 
    { 
        return ((ord(x)) > (ord(y))) ? true : false;
        } 
    public static bool isGreaterOrEqual(RSIterRow x, RSIterRow y) 
    { 
        return ord(x) >= ord(y);
        } 
    /// <summary>
    /// Same numbering as PosHelper.getIterPos, but an unknown row throws Err.errM instead of a
    /// ManipErrors value.
    /// </summary>
    private static int ord(RSIterRow x) 
    { 
        int result;
        if(x.isHeader()) 
        { 
            result = 0;
            } 
        else if(x.isPageHeader()) 
        { 
            result = 1;
            } 
        else if(x.isDetail()) 
        { 
            result = 2;
            } 
        else if(x.isPageFooter()) 
        { 
            result = 3;
            } 
        else if(x.isFooter()) 
        { 
            result = 4;
            } 
        else 
        { 
            throw Err.errM(x);
            } 
        return result;
        } 

/// <summary>
/// Paragraph end sorts after everything. A begin at paragraph end is never less, and any other
/// begin is less than a paragraph end.
/// </summary>
private static bool isLess(RSSelParPtr begin, RSSelParPtr end) 
    { 
        bool result;
        if(begin.isParEnd()) 
        { 
            result = false;
            } 
        else if(begin.isOtherElem()) 
        { 
            if(end.isParEnd()) 
            { 
                result = true;
                } 
            else if(end.isOtherElem()) 
            { 
                result = (begin.asOtherElem() < end.asOtherElem()) ? true : false;
                } 
            else if(end.isTextElem()) 
            { 
                // A non-text element and a text pointer compare only by element position, so an
                // element at 3 and text inside element 3 are not less in either direction.
                result = (begin.asOtherElem() < end.asTextElem().getParElemPos()) ? true : false;
                } 
            else 
            { 
                result = false;
                } 
            } 
        else if(begin.isTextElem()) 
        { 
            if(end.isParEnd()) 
            { 
                result = true;
                } 
            else if(end.isOtherElem()) 
            { 
                result = (begin.asTextElem().getParElemPos() < end.asOtherElem()) ? true : false;
                } 
            else if(end.isTextElem()) 
            { 
                result = isLess(begin.asTextElem(), end.asTextElem());
                } 
            else 
            { 
                result = false;
                } 
            } 
        else 
        { 
            result = false;
            } 
        return result;
        } 

/// <summary>
/// Compares element position first, then character: (2,7) before (3,0), and (3,1) before (3,4).
/// </summary>
private static bool isLess(RSSelTextPtr begin, RSSelTextPtr end) 
    { 
        bool result;
        if(begin.getParElemPos() < end.getParElemPos()) 
        { 
            result = true;
            } 
        else if(begin.getParElemPos() > end.getParElemPos()) 
        { 
            result = false;
            } 
        else 
        { 
            result = ((begin.getCharPos()) < (end.getCharPos())) ? true : false;
            } 
        return result;
        } 

} 
}
