/*
 * Numbers the five sections of a grid or iterator: header 0, page header 1, detail 2, page footer
 * 3, footer 4. Edges and rows map onto these numbers, setPos maps a number back to an RSIterRow,
 * and the begin, end and validity methods work out which numbers a given grid or iterator actually
 * has. Detail counts as always present, so a begin position is never above 2 and an end position
 * never below 2. An unknown edge or row kind throws inconsistentSchema, and a position outside
 * 0..4 or all-false flags throw wrongData.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.helpers {
public class PosHelper 
{ 

/// <summary>
/// The footer's number, which is the highest position; valid positions run from 0 to MAX_POS.
/// </summary>
public const int MAX_POS = 4; 

// Класс позиции ГРИДА в html-документа:
//         header,
//         pageHeader,
//         data,
//         pageFooter,
//         footer
//     
public static int getGridPos(RSIterEdge edge) 
    { 
        // Header 0, page header 1, detail 2, page footer 3, footer 4.
        int result;
        if(edge.isHeader()) 
        { 
            result = 0;
            } 
        else if(edge.isPageHeader()) 
        { 
            result = 1;
            } 
        else if(edge.isDetail()) 
        { 
            result = 2;
            } 
        else if(edge.isPageFooter()) 
        { 
            result = 3;
            } 
        else if(edge.isFooter()) 
        { 
            result = 4;
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 

    /// <summary>
    /// Uses the same numbering for a row as for an edge, so grid positions taken from rows and from
    /// edges can be compared directly.
    /// </summary>
    public static int getGridPos(RSIterRow row) 
    { 
        int result;
        if (row.isHeader()) 
        { 
          result = 0;
          } 
        else if (row.isPageHeader()) 
        { 
          result = 1;
          } 
        else if (row.isDetail()) 
        { 
          result = 2;
          } 
        else if (row.isPageFooter()) 
        { 
          result = 3;
          } 
        else if (row.isFooter()) 
        { 
          result = 4;
          } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 

    /// <summary>
    /// Gives the same numbers as getGridPos, so grid and iterator positions share one scale.
    /// </summary>
    public static int getIterPos(RSIterRow row) 
    { 
    // Класс позиции ИТЕРАТОРА (сводки) в html-документа:
    //         header,
    //         pageHeader,
    //         data,
    //         pageFooter,
    //         footer
    //
        int result;
        if (row.isHeader()) 
        { 
          result = 0;
          } 
        else if (row.isPageHeader()) 
        { 
          result = 1;
          } 
        else if (row.isDetail()) 
        { 
          result = 2;
          } 
        else if (row.isPageFooter()) 
        { 
          result = 3;
          } 
        else if (row.isFooter()) 
        { 
          result = 4;
          } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 

public static int getIterPos(RSIterEdge edge) 
    { 
    // Класс позиции ИТЕРАТОРА (сводки) в html-документа:
    //         header,
    //         pageHeader,
    //         data,
    //         pageFooter,
    //         footer
    //
        int result;
        if(edge.isHeader()) 
        { 
            result = 0;
            } 
        else if(edge.isPageHeader()) 
        { 
            result = 1;
            } 
        else if(edge.isDetail()) 
        { 
            result = 2;
            } 
        else if(edge.isPageFooter()) 
        { 
            result = 3;
            } 
        else if(edge.isFooter()) 
        { 
            result = 4;
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        
        return result;
        } 


/// <summary>
/// First section the grid has: the normal header gives 0, otherwise the page header gives 1,
/// otherwise 2, because detail always exists. For example, a grid with only a page header and a
/// footer begins at 1.
/// </summary>
public static int getBegin(RSGrid grid) 
    { 
        int result;
        if(grid.tryGetNormalHeader() != null) 
        { 
            result = 0;
            } 
        else if(grid.tryGetPageHeader() != null) 
        { 
            result = 1;
            } 
        else 
        { 
            result = 2;
            } 
        return result;
        } 


/// <summary>
/// Last section the grid has, checked from the bottom. For example, a grid with a page footer but
/// no normal footer ends at 3, and a grid with neither ends at 2.
/// </summary>
public static int getEnd(RSGrid grid) 
    { 
        int result;
        if(grid.tryGetNormalFooter() != null) 
        { 
            result = 4;
            } 
        else if(grid.tryGetPageFooter() != null) 
        { 
            result = 3;
            } 
        else 
        { 
            result = 2;
            } 
        return result;
        } 


/**
     * Returns begin position of a section.*/
public static int getBegin(bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot) 
    { 
        int result;
        // Flags are tested in position order and the first true one wins, so isPageHead and isFoot
        // both true give 1. The parameter order puts isFoot before isPageFoot, but isPageFoot (3)
        // is tested before isFoot (4).
        if(isHead) 
        { 
            result = 0;
            } 
        else if(isPageHead) 
        { 
            result = 1;
            } 
        else if(isDetail) 
        { 
            result = 2;
            } 
        else if(isPageFoot) 
        { 
            result = 3;
            } 
        else if(isFoot) 
        { 
            result = 4;
            } 
        else 
        { 
            throw ManipErrors.wrongData();
            } 
        return result;
        } 


/**
     * Returns end position of a section.*/
public static int getEnd(bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot) 
    { 
        int result;
        // Tested from the footer downward, so isDetail and isPageHead both true give 2. All flags
        // false throws wrongData.
        if(isFoot) 
        { 
            result = 4;
            } 
        else if(isPageFoot) 
        { 
            result = 3;
            } 
        else if(isDetail) 
        { 
            result = 2;
            } 
        else if(isPageHead) 
        { 
            result = 1;
            } 
        else if(isHead) 
        { 
            result = 0;
            } 
        else 
        { 
            throw ManipErrors.wrongData();
            } 
        return result;
        } 

/// <summary>
/// Maps the four flag pairs to positions: header without page gives 0, header with page gives 1,
/// footer with page gives 3, footer without page gives 4. Detail (2) is never produced.
/// </summary>
public static int getPos(bool isHeader, bool isPage) 
    { 
        int result;
        if(isHeader) 
        { 
            if(!isPage) 
            { 
                result = 0;
                } 
            else 
            { 
                result = 1;
                } 
            } 
        else if(isPage) 
        { 
            result = 3;
            } 
        else 
        { 
            result = 4;
            } 
        return result;
        } 


/// <summary>
/// Inverse of getIterPos for rows; for example, 3 gives a page-footer row. Any value outside 0..4
/// throws wrongData.
/// </summary>
public static RSIterRow setPos(int pos) 
    { 
        RSIterRow result;
        if(pos == 0) 
        { 
            result = RSIterRow.createHeader();
            } 
        else if(pos == 1) 
        { 
            result = RSIterRow.createPageHeader();
            } 
        else if(pos == 2) 
        { 
            result = RSIterRow.createDetail();
            } 
        else if(pos == 3) 
        { 
            result = RSIterRow.createPageFooter();
            } 
        else if(pos == 4) 
        { 
            result = RSIterRow.createFooter();
            } 
        else 
        { 
            throw ManipErrors.wrongData();
            } 
        return result;
        } 

// Проверяет, что данная позиция есть в этом гриде
public static bool isValidPosition(RSGrid gr, int pos) {
    // Detail (2) is always valid. Every other position needs its matching header or footer, and a
    // position outside 0..4 throws instead of returning false.
    if(pos == 0){
        return gr.tryGetNormalHeader() != null;
    }else if(pos == 1){
        return gr.tryGetPageHeader() != null;
    }else if(pos == 2){
        return true;
    }else if(pos == 3){
        return gr.tryGetPageFooter() != null;
    }else if(pos == 4){
        return gr.tryGetNormalFooter() != null;
    }else{
        throw ManipErrors.wrongData();
    }
}
// Проверяет, что данная позиция есть в этом итераторе
public static bool isValidPosition(RSIter it, int pos) {
    // The same test as for a grid, read from the iterator's normal and page header/footer pairs.
    if(pos == 0){
        return it.getHeaders().getNormal().tryGetHeader() != null;
    }else if(pos == 1){
        return it.getHeaders().getPage().tryGetHeader() != null;
    }else if(pos == 2){
        return true;
    }else if(pos == 3){
        return it.getHeaders().getPage().tryGetFooter() != null;
    }else if(pos == 4){
        return it.getHeaders().getNormal().tryGetFooter() != null;
    }else{
        throw ManipErrors.wrongData();
    }
}


/// <summary>
/// Iterator counterpart of getBegin(RSGrid): normal header 0, else page header 1, else 2.
/// </summary>
public static int getBegin(RSIter it) {
    if(it.getHeaders().getNormal().tryGetHeader() != null){
        return 0;
    }else if(it.getHeaders().getPage().tryGetHeader() != null){
        return 1;
    }else{
        return 2;
    }
}

/// <summary>
/// Iterator counterpart of getEnd(RSGrid): normal footer 4, else page footer 3, else 2.
/// </summary>
public static int getEnd(RSIter it) {
    if(it.getHeaders().getNormal().tryGetFooter() != null){
        return 4;
    }else if(it.getHeaders().getPage().tryGetFooter() != null){
        return 3;
    }else{
        return 2;
    }
}

} 
}
