/*
 * Applies a border modifier to whatever a report selection covers and returns the rebuilt report.
 * applyBorderStyle dispatches on the selection kind (caret, grid, normal, table) to a handler.
 * Each handler reads the containing RSContent with ReportManip.getContent, replaces the affected
 * content element with a restyled copy, and writes the content back with
 * ReportManip.changeRSContent. Tables are restyled by editing their vertical and horizontal
 * border-line arrays cell by cell, paragraphs by editing their four-sided border, and grids by
 * handing a row-band range to ApplyBorderStyleHelper. Iter and chart elements come back as they
 * were.
 */
#pragma warning disable 1591
using System;
using elmevio;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.types;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using elmevio.manip.intf.types;

namespace elmevio.manip.impl.simple
{
public class BorderStyleManipImpl
{
    /// <summary>
    /// Decides whether a caret sits inside a table cell by looking only at the last edge of its
    /// prefix path. A table edge means yes, grid or iter edges mean no, and any other edge kind
    /// throws inconsistentSchema. An empty path, meaning a caret at top level, also means no.
    /// </summary>
    private static bool selInTable(RSCaret sel)
    {
        RSReportContPtr prefix = sel.getPrefix();
        RSContentPtr ptr = prefix.getPtr();
        bool result;

        if (ptr.size() != 0)
        {
            RSContentEdge contentEdge = ptr.get(ptr.size() - 1);
            RSContentElemEdge elemEdge = contentEdge.getElemEdge();

            if (elemEdge.isTable ())
            {
                result = true;
            }
            else if (elemEdge.isGrid ())
            {
                result = false;
            }
            else if (elemEdge.isIter ())
            {
                result = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema ();
            }
        }
        else
        {
            result = false;
        }

        return result;
    }
    
    /// <summary>
    /// Turns a caret inside a table cell into a one-cell RSTableSel. It expects the prefix path to
    /// be non-empty and to end in a table edge, which applyBorderStyle checks through selInTable
    /// before calling it; any other last edge throws.
    /// </summary>
    private static RSTableSel cellSel(RSCaret car)
    {
        RSReportContPtr prefix = car.getPrefix();
        RSContentPtr prefptr = prefix.getPtr();
        RSContentEdge last = prefptr.get(prefptr.size() - 1);
        RSContentElemEdge elemEdge = last.getElemEdge();
        RSTableSel result;

        if (elemEdge.isTable())
        {
            RSTableEdge edge = elemEdge.asTable();
            ReportElemPtr kind = prefix.getKind();
            int row = edge.getRow();
            int col = edge.getCol();
            
            // Dropping the last edge gives the path to the content that holds the table, and the
            // dropped edge's position is the table's index in that content. The edge's row and
            // column become both begin and end, so a caret in row 2, column 3 yields a selection
            // from (2,3) to (2,3).
            RSContentPtr ptr = prefptr.remove(prefptr.size() - 1);
            
            RSContentElemPtr ptr2 = RSContentElemPtr.create(RSReportContPtr.create(kind, ptr), last.getPos());
            
            RSTableSel nsel = RSTableSel.create(ptr2, RSTableSelPtr.create(row, col),
                                                          RSTableSelPtr.create(row, col));
            result = nsel;
        }
        else
        {
            if (elemEdge.isGrid())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else if (elemEdge.isIter())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Public entry point. A caret inside a table cell is handled as a one-cell table selection,
    /// and any other caret restyles its surrounding element. An iter selection passes through with
    /// the report unchanged, and any unknown kind throws.
    /// </summary>
    public static NewManipResult applyBorderStyle(BorderModifier modifier, ReportSchema report, RSSel sel)
    {
        if (sel.isCaret())
        {
            if (selInTable(sel.asCaret()))
            {
                report = applyBorderStyleFromTable(modifier, report, cellSel(sel.asCaret()));
            }
            else
            {
                report = applyBorderStyleFromCaret(modifier, report, sel.asCaret());
            }
        }
        else
        if (sel.isGrid())
        {
            report = applyBorderStyleFromGrid(modifier, report, sel.asGrid());
        }
        else
        if (sel.isNormal())
        {
            report = applyBorderStyleFromNormal(modifier, report, sel.asNormal());
        }
        else
        if (sel.isTable())
        {
            report = applyBorderStyleFromTable(modifier, report, sel.asTable());
        }
        else
        if (!sel.isIter())
        {
            throw ManipErrors.inconsistentSchema();
        }

        // The result pairs the new report with the original selection and ManipShape.EMPTY.
        NewManipResult result = ResultHelper.createWithSel(report, ManipShape.EMPTY, sel);

        return result;
    }

    /// <summary>
    /// Restyles the rectangular cell range of a table selection. checkData confirms that the
    /// position really holds a table before asTable is used. The restyled table is then stored back
    /// at the same position, and the content is replaced in the report.
    /// </summary>
    private static ReportSchema applyBorderStyleFromTable(BorderModifier modifier, ReportSchema report,
                                                          RSTableSel sel)
    {
        RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());

        ManipErrors.checkData(content.getElems().get(sel.getTablePtr().getPos()).isTable());
        
        RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
        
        int ixCB = sel.getBegin().getCol();
        int ixCE = sel.getEnd().getCol();
        int ixRB = sel.getBegin().getRow();
        int ixRE = sel.getEnd().getRow();
        
        table = applyBorderStyleFromPartOfTable(modifier, table, ixCB, ixCE, ixRB, ixRE);
        
        content = content.setElems(content.getElems().put(sel.getTablePtr().getPos(),
                                                       RSContentElem.createTable(table)));
        
        ReportSchema brepRS = 
        ReportManip.changeRSContent(report, sel.getTablePtr().getContent(),
                                                   content);
        
        return brepRS;
    } 
    
    /// <summary>
    /// Border-line arrays are indexed by an outer dimension and then a boundary: vertical borders
    /// by row, then column boundary; horizontal borders by row boundary, then column. Boundary k
    /// lies before cell k, so the right edge of column ixCE is ixCE + 1 and the bottom of row ixRE
    /// is ixRE + 1. For rows 1..2 and columns 0..1 this gives left at (1,0),(2,0), right at
    /// (1,2),(2,2), top at (1,0),(1,1) and bottom at (3,0),(3,1).
    /// </summary>
    private static RSTable applyBorderStyleFromPartOfTable(BorderModifier modifier, RSTable table, int ixCB, int ixCE, int ixRB, int ixRE)
    {
        RSBorderLinesArray vb = table.getVertBorders();
        
        for (int ix = ixRB; ix <= ixRE; ix ++)
        {
            vb = modifyBorderLinesArray(modifier.getBorder().tryGetLeft(), modifier.getLine(), ix, ixCB, vb);
            vb = modifyBorderLinesArray(modifier.getBorder().tryGetRight(), modifier.getLine(), ix, ixCE  + 1, vb); 
        }

        RSBorderLinesArray hb = table.getHorizBorders();
        
        
        for (int ix = ixCB; ix <= ixCE; ix ++)
        {
            hb = modifyBorderLinesArray(modifier.getBorder().tryGetTop(), modifier.getLine(), ixRB, ix, hb);
            hb = modifyBorderLinesArray(modifier.getBorder().tryGetBottom(), modifier.getLine(), ixRE + 1, ix, hb);
        }
        
        // Inner horizontal lines use the row boundaries strictly inside the range, ixRB+1 through
        // ixRE, so a single-row range runs this loop zero times. In the example above that is
        // boundary 2 for columns 0 and 1.
        for (int ix1 = ixCB; ix1 <= ixCE; ix1 ++)
        {
            for (int ix2 = ixRB + 1; ix2 <= ixRE; ix2 ++)
            {
                hb = modifyBorderLinesArray(modifier.getBorder().tryGetHorizontal(), modifier.getLine(), ix2, ix1, hb);
            }
        }
        
        // Inner vertical lines likewise use column boundaries ixCB+1 through ixCE, so a
        // single-column range adds none. In the example that is boundary 1 for rows 1 and 2.
        for (int ix1 = ixRB; ix1 <= ixRE; ix1 ++)
        {
            for (int ix2 = ixCB + 1; ix2 <= ixCE; ix2 ++)
            {
                vb = modifyBorderLinesArray(modifier.getBorder().tryGetVertical(), modifier.getLine(), ix1, ix2, vb);
            }
        }
        
        // The accumulated hb and vb arrays replace the table's borders in one step, after all
        // edits are done.
        RSTable rtable = table.setHorizBorders(hb).setVertBorders(vb);
        
        return rtable;
    }
    
    /// <summary>
    /// Edits one line in a border-line array. It takes the line list for the given row or row
    /// boundary, lets ApplyBorderStyleHelper.modifyBorderLines change the entry at col using the
    /// side flag and line style, and puts the list back. The flag comes from the modifier's tryGet
    /// accessors and is passed through as is; the helper decides what a given flag value does.
    /// </summary>
    private static RSBorderLinesArray modifyBorderLinesArray (java.lang.Boolean border, RSBorderLine bLine, int row, int col, RSBorderLinesArray vb)
    {
        RSBorderLines bl = vb.get(row);
        bl = ApplyBorderStyleHelper.modifyBorderLines (border, bLine, col, bl);
        vb = vb.put(row, bl);
        
        return vb;
    }

    /// <summary>
    /// Restyles a range of content elements between two selection pointers. Elements strictly
    /// between the begin and end positions are restyled whole, and the two end elements only from
    /// or up to their pointer. For begin at 2 and end at 5, elements 3 and 4 are restyled whole,
    /// element 2 from the begin pointer to its end, and element 5 from its start to the end
    /// pointer.
    /// </summary>
    private static ReportSchema applyBorderStyleFromNormal(BorderModifier modifier, ReportSchema report,
                                                           RSNormalSel sel)
    {
        RSContent content = ReportManip.getContent(report, sel.getContext());
        
        int posb = sel.getBegin().getPos();
        int pose = sel.getEnd().getPos();
        
        for (int ix = posb + 1; ix < pose; ix ++)
        {
            content = content.setElems(content.getElems().put(ix, applyBorderStyleFromAllContentElem(modifier, content.getElems().get(ix))));
        }
        
        // When both pointers fall in one element, the middle loop runs zero times. The partial
        // form covering both pointers is then used instead of the two one-sided forms.
        if (posb == pose)
        {
            content = content.setElems(content.getElems().put(posb, applyBorderStyleFromPartOfContentElem(modifier, content.getElems().get(posb), sel.getBegin(), sel.getEnd())));
        }
        else
        {
            content = content.setElems(content.getElems().put(posb, applyBorderStyleToContentElemFromPtr(modifier, content.getElems().get(posb), sel.getBegin())));
            content = content.setElems(content.getElems().put(pose, applyBorderStyleFromContentElemToPtr(modifier, content.getElems().get(pose), sel.getEnd())));
        }
        
        ReportSchema brepRS = 
        ReportManip.changeRSContent(report, sel.getContext(),
                                                   content);
        
        return brepRS;
    }
    
    /// <summary>
    /// Restyles an element from its start up to the pointer, and checkData fails if the pointer
    /// kind does not match the element kind. Grids run from the first row band present, tables from
    /// row 0 to the pointer's row across all columns, and paragraphs from their first element. Iter
    /// and chart elements are returned unchanged.
    /// </summary>
    private static RSContentElem applyBorderStyleFromContentElemToPtr(BorderModifier modifier, RSContentElem elem, RSSelPtr ptr)
    {
        RSContentElem newElem;
        if (elem.isGrid())
        {
            ManipErrors.checkData(ptr.getElemPtr().isGridRow());
            RSGrid grid = elem.asGrid();

            newElem = 
            RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, 
                                                              grid, createPtrToBeginOfGrid(grid), ptr.getElemPtr().asGridRow()));
        }
        else
        if (elem.isIter())
        {
            ManipErrors.checkData(ptr.getElemPtr().isIter());
            newElem = elem;
        }
        else
        if (elem.isPar())
        {
            ManipErrors.checkData(ptr.getElemPtr().isPar());
            
            newElem = RSContentElem.createPar(
                                              applyBorderStyleFromPartOfPar(modifier, 
                                                                            elem.asPar(), createPtrToBeginOfPar(elem.asPar()), ptr.getElemPtr().asPar()));
        }
        else
        if (elem.isTable())
        {
            ManipErrors.checkData(ptr.getElemPtr().isTableRow());
            
            newElem = RSContentElem.createTable(
                                                            applyBorderStyleFromPartOfTable(modifier, 
                                                                                            elem.asTable(), 
                                                                                            0,                                                                                             
                                                                                            ptr.getElemPtr().asTableRow()));
        }
        else
        if (elem.isChart())
        {
            newElem = elem;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        return newElem;
    }
    
    /// <summary>
    /// The start of a paragraph is the paragraph-end pointer when the paragraph is empty. Otherwise
    /// it is a text pointer at (0,0) when the first element is text, or a pointer to element 0.
    /// </summary>
    private static RSSelParPtr createPtrToBeginOfPar(RSPar par)
    {
        RSSelParPtr ptr;
        
        if (par.getElems().size() == 0)
        {
            ptr = RSSelParPtr.createParEnd();
        }
        else
        if (par.getElems().get(0).getKind().isText ())
        {
            ptr = RSSelParPtr.createTextElem(RSSelTextPtr.create(0, 0));
        }
        else
        {
            ptr = RSSelParPtr.createOtherElem(0);
        }
        
        return ptr;
    }
    /// <summary>
    /// Returns the first row band the grid has, checking normal header, then page header, and
    /// falling back to detail when neither header exists.
    /// </summary>
    private static RSIterRow createPtrToBeginOfGrid(RSGrid grid)
    {
        RSIterRow row;
        if (grid.tryGetNormalHeader() != null)
        {
            row = RSIterRow.createHeader();
        }
        else
        if (grid.tryGetPageHeader() != null)
        {
            row = RSIterRow.createPageHeader();
        }
        else
        {
            row = RSIterRow.createDetail();
        }
        
        return row;
    } 
    
    /// <summary>
    /// Mirror of applyBorderStyleFromContentElemToPtr that restyles from the pointer to the
    /// element's end. Tables run from the pointer's row to the last row across all columns, grids
    /// to the last band present, and paragraphs to the paragraph end.
    /// </summary>
    private static RSContentElem applyBorderStyleToContentElemFromPtr(BorderModifier modifier, RSContentElem elem, RSSelPtr ptr)
    {
        RSContentElem newElem;
        if (elem.isGrid())
        {
            ManipErrors.checkData(ptr.getElemPtr().isGridRow());
            
            RSGrid grid = elem.asGrid();
            newElem = RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, grid, ptr.getElemPtr().asGridRow(),
                                                                  createPtrToEndOfGrid(grid)));
        }
        else
        if (elem.isIter())
        {
            ManipErrors.checkData(ptr.getElemPtr().isIter());
            newElem = elem;
        }
        else
        if (elem.isPar())
        {
            ManipErrors.checkData(ptr.getElemPtr().isPar());
            
            newElem = RSContentElem.createPar(
                                              applyBorderStyleFromPartOfPar(modifier, 
                                                                            elem.asPar(), ptr.getElemPtr().asPar(), createPtrToEndOfPar(elem.asPar())));
        }
        else
        if (elem.isTable())
        {
            ManipErrors.checkData(ptr.getElemPtr().isTableRow());
            
            newElem = RSContentElem.createTable(
                                                            applyBorderStyleFromPartOfTable(modifier, 
                                                                            elem.asTable(), 
                                            ptr.getElemPtr().asTableRow(), elem.asTable().getRows().size() - 1));
        }
        else
        if (elem.isChart())
        {
            newElem = elem;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        return newElem;
    }
    
    /// <summary>
    /// The end of a paragraph is the paragraph-end pointer, whatever the paragraph holds.
    /// </summary>
    private static RSSelParPtr createPtrToEndOfPar(RSPar par)
    {
        RSSelParPtr ptr = RSSelParPtr.createParEnd();
        return ptr;
    }
    /// <summary>
    /// Returns the last row band the grid has, checking normal footer, then page footer, and
    /// falling back to detail.
    /// </summary>
    private static RSIterRow createPtrToEndOfGrid(RSGrid grid)
    {
        RSIterRow row;
        if (grid.tryGetNormalFooter() != null)
        {
            row = RSIterRow.createFooter();
        }
        else
        if (grid.tryGetPageFooter() != null)
        {
            row = RSIterRow.createPageFooter();
        }
        else
        {
            row = RSIterRow.createDetail();
        }

        return row;
    }
    
    /// <summary>
    /// Restyles the part of a single element between two pointers. Both pointers must share one
    /// position and match the element kind, or checkData fails. Tables are restyled for rows
    /// begin..end across all columns.
    /// </summary>
    private static RSContentElem applyBorderStyleFromPartOfContentElem(BorderModifier modifier, RSContentElem elem, RSSelPtr begin, RSSelPtr end)
    {
        ManipErrors.checkData(begin.getPos() == end.getPos());
        
        RSContentElem newElem;
        if (elem.isGrid())
        {
            ManipErrors.checkData(begin.getElemPtr().isGridRow());
            ManipErrors.checkData(end.getElemPtr().isGridRow());
            
            newElem = RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, 
                                                                              elem.asGrid(), begin.getElemPtr().asGridRow(), end.getElemPtr().asGridRow()));
        }
        else
        if (elem.isIter())
        {
            ManipErrors.checkData(begin.getElemPtr().isIter());
            ManipErrors.checkData(end.getElemPtr().isIter());
            newElem = elem;
        }
        else
        if (elem.isPar())
        {
            ManipErrors.checkData(begin.getElemPtr().isPar());
            ManipErrors.checkData(end.getElemPtr().isPar());
            
            newElem = RSContentElem.createPar(
                                              applyBorderStyleFromPartOfPar(modifier, 
                                                                            elem.asPar(), begin.getElemPtr().asPar(), end.getElemPtr().asPar()));
        }
        else
        if (elem.isTable())
        {
            ManipErrors.checkData(begin.getElemPtr().isTableRow());
            ManipErrors.checkData(end.getElemPtr().isTableRow());
            
            newElem =
            RSContentElem.createTable(
                                            applyBorderStyleFromPartOfTable(modifier, 
                                                                            elem.asTable(), 
                                            begin.getElemPtr().asTableRow(), end.getElemPtr().asTableRow()));
        }
        else
        if (elem.isChart())
        {
            newElem = elem;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        return newElem;
    }
    
    /// <summary>
    /// Row-range form over all columns, from column 0 to the last index. A table with 3 columns and
    /// begin 1, end 2 becomes the range rows 1..2, columns 0..2.
    /// </summary>
    private static RSTable applyBorderStyleFromPartOfTable(BorderModifier modifier, RSTable table, int begin, int end)
    {
        RSTable result = applyBorderStyleFromPartOfTable(modifier, table, 0, table.getCols().size() - 1, begin, end);
        return result;
    }
    
    /// <summary>
    /// Delegates to applyBorderStyleFromAllPar, which restyles the paragraph's four-sided border.
    /// </summary>
    private static RSPar applyBorderStyleFromPartOfPar(BorderModifier modifier, RSPar par, RSSelParPtr begin, RSSelParPtr end)
    {
        RSPar npar = applyBorderStyleFromAllPar(modifier, par);
        return npar;
    }
    
    /// <summary>
    /// Spans every grid column from 0 to the last index, and lets applyBorderStyleToGridCells pick
    /// the helper for the row-band range.
    /// </summary>
    private static RSGrid applyBorderStyleFromPartOfGrid(BorderModifier modifier, RSGrid grid, RSIterRow begin, RSIterRow end)
    {
        int ixCB = 0;
        int ixCE = grid.getColumns().size() - 1;
        
        RSGrid result = applyBorderStyleToGridCells(modifier, grid, begin, end, ixCB, ixCE);
        return result;
    }

    /// <summary>
    /// Whole-element restyle, used for elements fully inside a normal selection and for caret
    /// targets. Charts are returned as is, iters go through applyBorderStyleFromAllIter, and an
    /// unknown kind throws.
    /// </summary>
    private static RSContentElem applyBorderStyleFromAllContentElem(BorderModifier modifier, RSContentElem elem)
    {
        RSContentElem newElem;
        if (elem.isGrid())
        {
            newElem = RSContentElem.createGrid(applyBorderStyleFromAllGrid(modifier, elem.asGrid()));
        }
        else
        if (elem.isIter())
        {
            newElem = RSContentElem.createIter(applyBorderStyleFromAllIter(modifier, elem.asIter()));
        }
        else
        if (elem.isPar())
        {
            newElem = RSContentElem.createPar(
                                              applyBorderStyleFromAllPar(modifier, elem.asPar()));
        }
        else
        if (elem.isTable())
        {
            newElem = RSContentElem.createTable(
                                                            applyBorderStyleFromAllTable(modifier, elem.asTable()));
        }
        else
        if (elem.isChart())
        {
            newElem = elem;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        return newElem;
    }
    /// <summary>
    /// Covers every row and column, so the outer sides and all inner lines are modified. For a 2x3
    /// table the range is rows 0..1, columns 0..2.
    /// </summary>
    private static RSTable applyBorderStyleFromAllTable(BorderModifier modifier, RSTable table)
    {
        RSTable result = applyBorderStyleFromPartOfTable(modifier, table, 0, table.getCols().size() - 1, 0, table.getRows().size() - 1);
        return result;
    }

    /// <summary>
    /// Each side of the paragraph border goes through modifyBorderLine with the matching side flag
    /// and the modifier's line. The new border is set on the paragraph once all four sides are
    /// done.
    /// </summary>
    private static RSPar applyBorderStyleFromAllPar(BorderModifier modifier, RSPar par)
    {
        RSParBorder pb = par.getBorder();
        pb = pb.setBottom(ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetBottom(), pb.getBottom(), modifier.getLine()));
        pb = pb.setTop(ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetTop(), pb.getTop(), modifier.getLine()));
        pb = pb.setLeft(ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetLeft(), pb.getLeft(), modifier.getLine()));
        pb = pb.setRight(ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetRight(), pb.getRight(), modifier.getLine()));
        RSPar npar = par.setBorder(pb);
        
        return npar;
    }

    private static RSIter applyBorderStyleFromAllIter(BorderModifier modifier, RSIter iter)
    {
        return iter;
    }

    /// <summary>
    /// A whole grid is handled as the header-to-footer range over all columns, through
    /// applyHeaderFooter.
    /// </summary>
    private static RSGrid applyBorderStyleFromAllGrid(BorderModifier modifier, RSGrid grid)
    {
        int ixC1 = 0;
        int ixC2 = grid.getColumns().size() - 1;
        
        RSGrid result = ApplyBorderStyleHelper.applyHeaderFooter(modifier, grid, ixC1, ixC2);
        
        return result;
    }

    /// <summary>
    /// Restyles a grid selection, after checkData confirms that the position holds a grid. Begin
    /// and end give both the row bands and the column range, which go to
    /// applyBorderStyleToGridCells.
    /// </summary>
    private static ReportSchema applyBorderStyleFromGrid(BorderModifier modifier, ReportSchema report, RSGridSel sel)
    {
        RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());

        ManipErrors.checkData(content.getElems().get(sel.getGridPtr().getPos()).isGrid());

        RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();

        RSGridSelPtr selP1 = sel.getBegin();
        int ixCB = selP1.getCol();
        RSGridSelPtr selP2 = sel.getEnd();
        int ixCE = selP2.getCol();
        
        grid = applyBorderStyleToGridCells(modifier, grid, selP1.getRow(), selP2.getRow(), ixCB, ixCE);

        content = content.setElems(content.getElems().put(
            sel.getGridPtr().getPos(), RSContentElem.createGrid(grid)));
 
        ReportSchema brepRS = ReportManip.changeRSContent(report,
            sel.getGridPtr().getContent(), content);
 
        return brepRS;
    }

    /// <summary>
    /// Restyles the element around a caret. An empty-content suffix restyles the element that owns
    /// the caret's content, and an inside suffix restyles the whole element at the caret position
    /// in that content. Any other suffix throws.
    /// </summary>
    private static ReportSchema applyBorderStyleFromCaret(BorderModifier modifier, ReportSchema report,
                                                          RSCaret caret)
    {

        RSContent content = ReportManip.getContent(report, caret.getPrefix());
        RSCaretPtr csel = caret.getSufix();

        ReportSchema brepRS;

        if (csel.isEmptyContent()) //in the end of brep
        {
            brepRS = applyBorderStyleFromContent(modifier, report,
                                                 caret.getPrefix());
        }
        else if (csel.isInside()) //Inside the brep
        {
            
            RSContentElem iniElem = content.getElems().get(csel.asInside().getPos());
            
            content = content.setElems(content.getElems().put(csel.asInside().getPos(), 
                                                               applyBorderStyleFromAllContentElem(modifier, iniElem)));

            brepRS = ReportManip.changeRSContent(report,
                                                 caret.getPrefix(), content); 
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }

        return brepRS;
    }
    
    /// <summary>
    /// Walks one level up: the last edge of the path names the owning element, and removing that
    /// edge gives the content holding it. That element is restyled whole and written back. With an
    /// empty path there is no owner, and the report comes back unchanged.
    /// </summary>
    private static ReportSchema applyBorderStyleFromContent(BorderModifier modifier, ReportSchema report, RSReportContPtr repPtr)
    {
        int size = repPtr.getPtr().size();
        ReportSchema result;
        if (size == 0)
        {
            result = report;
        }
        else
        {
            RSContentEdge edge = repPtr.getPtr().get(size - 1);
            RSReportContPtr newPtr = ContextHelper.rmEdge(repPtr, size - 1);
            RSContent content = ReportManip.getContent(report, newPtr);
            RSContentElem iniElem = content.getElems().get(edge.getPos());
            
            content = content.setElems(content.getElems().put(edge.getPos(), 
                                                               applyBorderStyleFromAllContentElem(modifier, iniElem)));
            
            result = 
            ReportManip.changeRSContent(report, newPtr, content);
        }
        
        return result;
    }
   
    /// <summary>
    /// Picks the ApplyBorderStyleHelper method for the row-band range begin..end. Bands are matched
    /// in the order header, page header, detail, page footer, footer, and only pairs whose end does
    /// not come before begin have a branch. Each helper gets the same column range ixCB..ixCE.
    /// </summary>
    private static RSGrid applyBorderStyleToGridCells(BorderModifier modifier, RSGrid grid, 
        RSIterRow begin, RSIterRow end, int ixCB, int ixCE)
    {
        if (begin.isHeader()) 
        {
            if (end.isHeader()) //Header -> Header
            {
                grid = ApplyBorderStyleHelper.applyHeader(modifier, grid, ixCB, ixCE);
            }
            else if (end.isPageHeader()) //Header -> PageHeader
            {
                grid = ApplyBorderStyleHelper.applyHeaderPHeader(modifier, grid, ixCB, ixCE);
            }
            else if (end.isDetail()) //Header -> Detail
            {
                grid = ApplyBorderStyleHelper.applyHeaderDetail(modifier, grid, ixCB, ixCE);
            }
            else if (end.isPageFooter()) //Header -> PageFooter
            {
                grid = ApplyBorderStyleHelper.applyHeaderPFooter(modifier, grid, ixCB, ixCE);
            }
            else if (end.isFooter()) //Header -> Footer
            {
                grid = ApplyBorderStyleHelper.applyHeaderFooter(modifier, grid, ixCB, ixCE);
            }
            else
            {   
                ManipErrors.inconsistentSchema();
            }
        }
        else if (begin.isPageHeader())
        {
            if (end.isPageHeader()) //PageHeader -> PageHeader
            {
                grid = ApplyBorderStyleHelper.applyPHeader(modifier, grid, ixCB, ixCE);
            }
            else if (end.isDetail()) //PageHeader -> Detail
            {
                grid = ApplyBorderStyleHelper.applyPHeaderDetail(modifier, grid, ixCB, ixCE);
            }
            else if (end.isPageFooter()) //PageHeader -> PageFooter
            {
                grid = ApplyBorderStyleHelper.applyPHeaderPFooter(modifier, grid, ixCB, ixCE);
            }
            else if (end.isFooter()) //PageHeader -> Footer
            {
                grid = ApplyBorderStyleHelper.applyPHeaderFooter(modifier, grid, ixCB, ixCE);
            }
            else
            {
                ManipErrors.inconsistentSchema();
            }
        }
        else if (begin.isDetail())
        {
            if (end.isDetail()) //Detail -> Detail
            {
                grid = ApplyBorderStyleHelper.applyDetail(modifier, grid, ixCB, ixCE);
            }
            else if (end.isPageFooter()) //Detail -> PageFooter
            {
                grid = ApplyBorderStyleHelper.applyDetailPFooter(modifier, grid, ixCB, ixCE);
            }
            else if (end.isFooter()) //Detail -> Footer
            {
                grid = ApplyBorderStyleHelper.applyDetailFooter(modifier, grid, ixCB, ixCE);
            }
            else
            {
                ManipErrors.inconsistentSchema();
            }
        }
        else if (begin.isPageFooter())
        {
            if (end.isPageFooter()) //PageFooter -> PageFooter
            {
                grid = ApplyBorderStyleHelper.applyPFooter(modifier, grid, ixCB, ixCE);
            }
            else if (end.isFooter()) //PageFooter -> Footer
            {
                grid = ApplyBorderStyleHelper.applyPFooterFooter(modifier, grid, ixCB, ixCE);
            }
            else
            {
                ManipErrors.inconsistentSchema();
            }
        }
        else if (begin.isFooter()) //Footer -> Footer
        {
            // A range starting at the footer must also end at the footer; checkData fails
            // otherwise.
            ManipErrors.checkData(end.isFooter());
            
            grid = ApplyBorderStyleHelper.applyFooter(modifier, grid, ixCB, ixCE);
        }
        else
        {
            ManipErrors.inconsistentSchema();
        }

        return grid;
    }
} 
}
