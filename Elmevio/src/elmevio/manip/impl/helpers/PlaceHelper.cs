/*
 * Reads and rewrites the parts of an RSPlace, which comes in five kinds: caret, grid vertical
 * line, table cross, table vertical line and chart. Each method branches on the kind and reaches
 * the same two values: the content pointer (a caret's prefix, or the content of the grid, table or
 * chart element pointer) and the position (a caret suffix's inside position, or the element
 * pointer's position). The setters build their result with the matching RSPlace.create call, so
 * the result keeps the kind of the input. tryGetCaret and setCaret are a pair, and setCaret
 * returns the place unchanged when the caret is null. An unknown kind throws inconsistentSchema,
 * and data that cannot carry the value throws wrongData.
 */
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.helpers {
public class PlaceHelper 
{ 

/// <summary>
/// A caret yields its prefix, and the other four kinds yield the content of the element pointer
/// they sit on, so callers get one container pointer whatever the place kind.
/// </summary>
public static RSReportContPtr getPlacePtr(RSPlace place) 
    { 
        RSReportContPtr p;
        if(place.isCaret()) 
        { 
            p = place.asCaret().getPrefix();
            } 
        else if(place.isGridVLine()) 
        { 
            p = place.asGridVLine().getGridPtr().getContent();
            } 
        else if(place.isTableCross()) 
        { 
            p = place.asTableCross().getTablePtr().getContent();
            } 
        else if(place.isTableVLine()) 
        { 
            p = place.asTableVLine().getTablePtr().getContent();
            } 
        else if(place.isChart()) 
        { 
            p = place.asChart().getChartPtr().getContent();
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        
        return p;
        } 

/// <summary>
/// Returns a place of the same kind with its position replaced by pos. pos is not range-checked
/// here; it goes straight to setPos on the caret suffix or on the element pointer.
/// </summary>
public static RSPlace setPos(RSPlace place, int pos) 
    { 
        RSPlace result;
        if(place.isCaret()) 
        { 
            RSCaretPtr c=place.asCaret().getSufix();
            // An empty-content suffix has no position to change, so this is treated as bad input
            // rather than a schema fault.
            if(c.isEmptyContent()) 
            { 
                throw ManipErrors.wrongData();
                } 
            // Only the inside form of the suffix holds a position, so any other non-empty suffix
            // form throws inconsistentSchema.
            if(c.isInside()) 
            { 
                result = RSPlace.createCaret(place.asCaret().setSufix(RSCaretPtr.createInside(c.asInside().setPos(pos))));
                } 
            else 
            { 
                throw ManipErrors.inconsistentSchema();
                } 
            } 
        else if(place.isGridVLine()) 
        { 
            RSContentElemPtr p=place.asGridVLine().getGridPtr();
            result = RSPlace.createGridVLine(place.asGridVLine().setGridPtr(p.setPos(pos)));
            } 
        else if(place.isTableCross()) 
        { 
            RSContentElemPtr p=place.asTableCross().getTablePtr();
            result = RSPlace.createTableCross(place.asTableCross().setTablePtr(p.setPos(pos)));
            } 
        else if(place.isTableVLine()) 
        { 
            RSContentElemPtr p=place.asTableVLine().getTablePtr();
            result = RSPlace.createTableVLine(place.asTableVLine().setTablePtr(p.setPos(pos)));
            } 
        else if(place.isChart()) 
        { 
            RSContentElemPtr p = place.asChart().getChartPtr();
            result = RSPlace.createChart(place.asChart().setChartPtr(p.setPos(pos)));
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        
        return result;
        } 

/// <summary>
/// Reads the same field that setPos writes for each kind, with the same exceptions for empty and
/// non-inside caret suffixes.
/// </summary>
public static int getPos(RSPlace place) 
    { 
        int result;
        if(place.isCaret()) 
        { 
            RSCaretPtr c=place.asCaret().getSufix();
            if(c.isEmptyContent()) 
            { 
                throw ManipErrors.wrongData();
                } 
            if(c.isInside()) 
            { 
                result = c.asInside().getPos();
                } 
            else 
            { 
                throw ManipErrors.inconsistentSchema();
                } 
            } 
        else if(place.isGridVLine()) 
        { 
            result = place.asGridVLine().getGridPtr().getPos();
            } 
        else if(place.isTableCross()) 
        { 
            result = place.asTableCross().getTablePtr().getPos();
            } 
        else if(place.isTableVLine()) 
        { 
            result = place.asTableVLine().getTablePtr().getPos();
            } 
        else if(place.isChart()) 
        { 
            result = place.asChart().getChartPtr().getPos();
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        
        return result;
        } 

/// <summary>
/// Counterpart of getPlacePtr: replaces the caret prefix, or the content of the element pointer,
/// and leaves the position part alone.
/// </summary>
public static RSPlace setPlacePtr(RSPlace place, RSReportContPtr newPtr) 
    { 
        RSPlace result;
        if(place.isCaret()) 
        { 
            RSCaret caret = place.asCaret();
            caret = caret.setPrefix(newPtr);
            result = RSPlace.createCaret(caret);
            } 
        else if(place.isGridVLine()) 
        { 
            RSContentElemPtr p=place.asGridVLine().getGridPtr();
            result = RSPlace.createGridVLine(place.asGridVLine().setGridPtr(p.setContent(newPtr)));
            } 
        else if(place.isTableCross()) 
        { 
            RSContentElemPtr p=place.asTableCross().getTablePtr();
            result = RSPlace.createTableCross(place.asTableCross().setTablePtr(p.setContent(newPtr)));
            } 
        else if(place.isTableVLine()) 
        { 
            RSContentElemPtr p=place.asTableVLine().getTablePtr();
            result = RSPlace.createTableVLine(place.asTableVLine().setTablePtr(p.setContent(newPtr)));
            } 
        else if(place.isChart()) 
        { 
            RSContentElemPtr p = place.asChart().getChartPtr();
            result = RSPlace.createChart(place.asChart().setChartPtr(p.setContent(newPtr)));
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        
        return result;
        } 

/// <summary>
/// Gives null both for a null place and for the four non-caret kinds, so callers can test for a
/// caret without catching exceptions; only an unknown kind throws.
/// </summary>
public static RSCaret tryGetCaret(RSPlace place) 
    { 
// GridVLine | TableCross | TableVLine | Chart -> null
        RSCaret result;
        // The null test must come first, because the kind checks below call methods on place.
        if(place == null) 
        { 
            result = null;
            } 
        else if(place.isGridVLine() || place.isTableCross() || place.isTableVLine() || place.isChart()) 
        { 
            result = null;
            } 
        else if(place.isCaret()) 
        { 
            result = place.asCaret();
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 


/// <summary>
/// Writes a caret back into a place. A null caret means there is nothing to write, and place is
/// returned as is, even when place is null. Otherwise the old caret is not consulted but replaced
/// whole. Grid, table and chart places cannot hold a caret and throw wrongData.
/// </summary>
public static RSPlace setCaret(RSCaret caret, RSPlace place) 
    { 
        RSPlace result;
        if(caret == null) 
        { 
            result = place;
            } 
        else if(place.isCaret()) 
        { 
            result = RSPlace.createCaret(caret);
            } 
        else if(place.isGridVLine() || place.isTableCross() || place.isTableVLine() || place.isChart()) 
        { 
            throw ManipErrors.wrongData();
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 

} 
}
