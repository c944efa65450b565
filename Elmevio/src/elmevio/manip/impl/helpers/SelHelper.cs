/*
 * Builds selection pointers to the first or last position of report content elements (paragraphs,
 * grids, iterators, tables, page breaks, charts), and reads facts back out of existing selections.
 * Most queries start from getContext, which yields the chain of content edges for a selection.
 * They then walk that chain from its last edge backwards, trimming it through ContextHelper.rmEdge
 * at each step, until they meet a grid or iterator edge. The near flag makes a grid search stop
 * with null at an iterator edge, and an iterator search stop at a grid edge; table edges are
 * always stepped past. Selections can also be turned into position-relative conditional forms and
 * rebuilt against a caller-supplied base context; unknown variants throw instead of falling back
 * to a default.
 */
using System;
using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using ocean.common;
using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;

namespace elmevio.manip.impl.helpers
{
    /// <summary>
    /// Holds no fields; every member is static, so calls do not depend on each other's order or on
    /// any shared state.
    /// </summary>
    public class SelHelper
    {

        /// <summary>
        /// Text elements are pointed at their last character with the right side, so a
        /// five-character text gives index 4, side right, which is just after the last character.
        /// Other element kinds have no inner positions, so only the side is recorded.
        /// </summary>
        public static RSParElemPtr createKindToEndOfParElem(RSParElemKind kind)
        {
            RSParElemPtr v;
            if (kind.isText())
            {
                v = RSParElemPtr.createTextPos(RSParTextPtr.create(kind.asText().Length - 1, Side.createRight()));
            }
            else
            {
                v = RSParElemPtr.createOther(Side.createRight());
            }
            return v;
        }

        /// <summary>
        /// Mirror of createKindToEndOfParElem: text starts at character 0 on the left side, and any
        /// other kind just takes the left side.
        /// </summary>
        public static RSParElemPtr createKindToBeginOfParElem(RSParElemKind kind)
        {
            RSParElemPtr v;
            if (kind.isText())
            {
                v = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
            }
            else
            {
                v = RSParElemPtr.createOther(Side.createLeft());
            }
            return v;
        }

        /// <summary>
        /// An empty paragraph has no element to point at, so the paragraph-end pointer stands in
        /// for its beginning; otherwise the pointer goes to the first element.
        /// </summary>
        public static RSSelParPtr createPtrToBeginOfPar(RSPar par)
        {
            RSSelParPtr v;
            if (par.getElems().size() == 0)
            {
                v = RSSelParPtr.createParEnd();
            }
            else
            {
                v = createPtrToBeginOfParWithElems(par);
            }
            return v;
        }

        /// <summary>
        /// Callers ensure the paragraph has at least one element. A text element gives (element 0,
        /// character 0); any other kind gives just element index 0.
        /// </summary>
        private static RSSelParPtr createPtrToBeginOfParWithElems(RSPar par)
        {
            RSParElem first = par.getElems().get(0);
            RSSelParPtr v;
            if (first.getKind().isText())
            {
                v = RSSelParPtr.createTextElem(RSSelTextPtr.create(0, 0));
            }
            else
            {
                v = RSSelParPtr.createOtherElem(0);
            }
            return v;
        }

        /// <summary>
        /// Picks the first row kind the grid actually has, in the order normal header, page header,
        /// detail. Detail is the fallback when neither header is present.
        /// </summary>
        public static RSIterRow createPtrToBeginOfGrid(RSGrid grid)
        {
            RSIterRow v;
            if (grid.tryGetNormalHeader() != null)
            {
                v = RSIterRow.createHeader();
            }
            else if (grid.tryGetPageHeader() != null)
            {
                v = RSIterRow.createPageHeader();
            }
            else
            {
                v = RSIterRow.createDetail();
            }
            return v;
        }

        /// <summary>
        /// Mirror of createPtrToBeginOfGrid from the bottom: normal footer, then page footer, then
        /// detail when neither footer exists.
        /// </summary>
        public static RSIterRow createPtrToEndOfGrid(RSGrid grid)
        {
            RSIterRow v;
            if (grid.tryGetNormalFooter() != null)
            {
                v = RSIterRow.createFooter();
            }
            else if (grid.tryGetPageFooter() != null)
            {
                v = RSIterRow.createPageFooter();
            }
            else
            {
                v = RSIterRow.createDetail();
            }
            return v;
        }

        /// <summary>
        /// Same choice as for grids, but the header parts are read from the iterator's normal and
        /// page header groups.
        /// </summary>
        public static RSIterRow createPtrToBeginOfIter(RSIter it)
        {
            RSIterRow v;
            if (it.getHeaders().getNormal().tryGetHeader() != null)
            {
                v = RSIterRow.createHeader();
            }
            else if (it.getHeaders().getPage().tryGetHeader() != null)
            {
                v = RSIterRow.createPageHeader();
            }
            else
            {
                v = RSIterRow.createDetail();
            }
            return v;
        }

        /// <summary>
        /// Footer counterpart of createPtrToBeginOfIter, checking the normal group first, then the
        /// page group, then falling back to detail.
        /// </summary>
        public static RSIterRow createPtrToEndOfIter(RSIter it)
        {
            RSIterRow v;
            if (it.getHeaders().getNormal().tryGetFooter() != null)
            {
                v = RSIterRow.createFooter();
            }
            else if (it.getHeaders().getPage().tryGetFooter() != null)
            {
                v = RSIterRow.createPageFooter();
            }
            else
            {
                v = RSIterRow.createDetail();
            }
            return v;
        }

        /// <summary>
        /// pos is the element's index inside its container, stored unchanged in the result. A table
        /// starts at row 0; page breaks and charts have no inner position. Grids, iterators and
        /// paragraphs delegate to the helpers above. Any other element variant throws
        /// inconsistentSchema.
        /// </summary>
        public static RSSelPtr createPtrToBeginOfContentElem(RSContentElem elem, int pos)
        {
            RSSelPtr v;
            if (elem.isGrid())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createGridRow(createPtrToBeginOfGrid(elem.asGrid())));
            }
            else if (elem.isIter())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createIter(createPtrToBeginOfIter(elem.asIter())));
            }
            else if (elem.isPageBr())
            {
                v = RSSelPtr.create(pos, RSSelElemPtr.createPageBr());
            }
            else if (elem.isPar())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createPar(createPtrToBeginOfPar(elem.asPar())));
            }
            else if (elem.isTable())
            {
                v = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            }
            else if (elem.isChart())
            {
                v = RSSelPtr.create(pos, RSSelElemPtr.createChart());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// End counterpart of createPtrToBeginOfContentElem. It differs only where an element has
        /// inner positions: the last row kind of a grid or iterator, the last paragraph position,
        /// and the last table row.
        /// </summary>
        public static RSSelPtr createPtrToEndOfContentElem(RSContentElem elem, int pos)
        {
            RSSelPtr v;
            if (elem.isGrid())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createGridRow(createPtrToEndOfGrid(elem.asGrid())));
            }
            else if (elem.isIter())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createIter(createPtrToEndOfIter(elem.asIter())));
            }
            else if (elem.isPageBr())
            {
                v = RSSelPtr.create(pos, RSSelElemPtr.createPageBr());
            }
            else if (elem.isPar())
            {
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createPar(createPtrToEndOfPar(elem.asPar())));
            }
            else if (elem.isTable())
            {
                // The last row index is the row count minus one, so a table with 3 rows ends at
                // row 2.
                v = RSSelPtr.create(pos,
                        RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1));
            }
            else if (elem.isChart())
            {
                v = RSSelPtr.create(pos, RSSelElemPtr.createChart());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// As at the beginning, an empty paragraph maps to the paragraph-end pointer. Only
        /// non-empty paragraphs go on to look at their last element.
        /// </summary>
        private static RSSelParPtr createPtrToEndOfPar(RSPar par)
        {
            RSSelParPtr v;
            if (par.getElems().size() == 0)
            {
                v = RSSelParPtr.createParEnd();
            }
            else
            {
                v = createPtrToEndOfParWithElems(par);
            }
            return v;

        }

        /// <summary>
        /// Points into the last element. For example, 4 elements whose last is the text "abc" give
        /// text pointer (3, 2). Only the listed non-text kinds are accepted; any other kind throws,
        /// so a new element kind needs its own branch here.
        /// </summary>
        private static RSSelParPtr createPtrToEndOfParWithElems(RSPar par)
        {
            int count = par.getElems().size();
            RSParElem elem = par.getElems().get(count - 1);
            RSSelParPtr v;

            if (elem.getKind().isText())
            {
                int textLen = elem.getKind().asText().Length;
                v = RSSelParPtr.createTextElem(RSSelTextPtr.create(count - 1, textLen - 1));
            }
            else if (elem.getKind().isBr() || elem.getKind().isExpr()
                    || elem.getKind().isHTab() || elem.getKind().isImage()
                    || elem.getKind().isNbsp()
                    || elem.getKind().isAnchor())
            {
                v = RSSelParPtr.createOtherElem(count - 1);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            return v;
        }

        /// <summary>
        /// Returns the chain that leads to the selection's container. For a caret this is its
        /// prefix. For grid, iterator and table selections it is the content part of their element
        /// pointer. A normal selection carries its context directly.
        /// </summary>
        public static RSReportContPtr getContext(RSSel sel)
        {
            RSReportContPtr v;
            if (sel.isCaret())
            {
                v = sel.asCaret().getPrefix();
            }
            else if (sel.isGrid())
            {
                v = sel.asGrid().getGridPtr().getContent();
            }
            else if (sel.isIter())
            {
                v = sel.asIter().getIterPtr().getContent();
            }
            else if (sel.isNormal())
            {
                v = sel.asNormal().getContext();
            }
            else if (sel.isTable())
            {
                v = sel.asTable().getTablePtr().getContent();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            return v;
        }

        /// <summary>
        /// Returns the selected element's index within its context. A normal selection uses its
        /// begin position. A caret takes the position of the last edge in its prefix, which is null
        /// when the prefix is empty; this is why the return type is a nullable Integer.
        /// </summary>
        public static Integer tryGetPos(RSSel sel)
        {
            Integer v;
            if (sel.isCaret())
            {
                v = getSuperPos(sel.asCaret().getPrefix());
            }
            else if (sel.isGrid())
            {
                v = new Integer(sel.asGrid().getGridPtr().getPos());
            }
            else if (sel.isIter())
            {
                v = new Integer(sel.asIter().getIterPtr().getPos());
            }
            else if (sel.isNormal())
            {
                v = new Integer(sel.asNormal().getBegin().getPos());
            }
            else if (sel.isTable())
            {
                v = new Integer(sel.asTable().getTablePtr().getPos());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            return v;
        }

        /// <summary>
        /// Empty chain gives null. Otherwise the result is the position of the last edge; a 3-edge
        /// chain reads the edge at index 2.
        /// </summary>
        private static Integer getSuperPos(RSReportContPtr repPtr)
        {
            Integer v;
            if (repPtr.getPtr().size() == 0)
            {
                v = null;
            }
            else
            {
                v = new Integer(repPtr.getPtr().get(getSize(repPtr) - 1).getPos());
            }
            return v;
        }

        /// <summary>
        /// Number of edges in the context chain; the walks below start from this count minus one.
        /// </summary>
        private static int getSize(RSReportContPtr context)
        {
            int v = context.getPtr().size();
            return v;
        }

        /// <summary>
        /// Thin wrapper over ContextHelper.rmEdge, passing the same context and index.
        /// </summary>
        private static RSReportContPtr rmEdge(RSReportContPtr context, int i)
        {
            RSReportContPtr v = ContextHelper.rmEdge(context, i);
            return v;
        }

        /// <summary>
        /// A grid selection already sits on the grid, so its own context is returned. Otherwise the
        /// chain is walked backwards, and the first grid edge yields rmEdge(context, i). Example
        /// with edges [grid, table, iter]: near=true stops at the iterator at index 2 with null.
        /// near=false skips the iterator and the table, then returns the context trimmed at index
        /// 0.
        /// </summary>
        public static RSReportContPtr tryGetGridSuperContext(RSSel sel, bool near)
        {
            RSReportContPtr v;
            if (isGridSel(sel))
            {
                v = getContext(sel);
            }
            else
            {
                RSReportContPtr context = getContext(sel);
                // The update step assigns rmEdge(context, i) using the old i and only then
                // decrements i. Each later iteration therefore reads from the context produced by
                // the previous trim, not from the original chain.
                for (int i = getSize(context) - 1; i >= 0;
                        context = rmEdge(context, i), --i)
                {
                    RSContentEdge current = context.getPtr().get(i);
                    if (current.getElemEdge().isGrid())
                    {
                        v = rmEdge(context, i);
                        return v;
                    }
                    else if (current.getElemEdge().isIter())
                    {
                        if (near)
                        {
                            v = null;
                            return v;
                        }
                    }
                    else if (current.getElemEdge().isTable())
                    {

                    }
                    else
                    {
                        // Only grid, iterator and table edges are accepted in a context chain; any
                        // other edge kind throws wrongData.
                        throw ManipErrors.wrongData();
                    }
                }
                // Reached when the chain is empty or contains no grid edge, or only table and
                // iterator edges with near=false.
                v = null;
            }

            return v;
        }

        /// <summary>
        /// A grid selection reports its begin column directly. The four other selection kinds
        /// search their context for an enclosing grid. An unrecognised kind throws Err.errM(sel)
        /// rather than the ManipErrors used elsewhere.
        /// </summary>
        public static Integer tryGetGridSuperCol(RSSel sel, bool near)
        {
            Integer v;
            if (sel.isGrid())
            {
                v = new Integer(sel.asGrid().getBegin().getCol());
            }
            else if (sel.isNormal() || sel.isCaret() || sel.isTable() || sel.isIter())
            {
                v = tryGetGridSuperColOtherSel(sel, near);
            }
            else
            {
                throw Err.errM(sel);
            }

            return v;
        }

        /// <summary>
        /// Uses the same backward walk and near rule as tryGetGridSuperContext, but returns the
        /// column stored on the first grid edge found instead of a context.
        /// </summary>
        private static Integer tryGetGridSuperColOtherSel(RSSel sel, bool near)
        {
            RSReportContPtr context = getContext(sel);
            for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), --i)
            {
                RSContentEdge current = context.getPtr().get(i);
                RSContentElemEdge elemEdge = current.getElemEdge();
                if (elemEdge.isGrid())
                {
                    Integer v = new Integer(elemEdge.asGrid().getCol());
                    return v;
                }
                else if (elemEdge.isIter())
                {
                    if (near)
                    {
                        return null;
                    }
                }
                else if (elemEdge.isTable())
                {

                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }

            {
                // No grid edge was met, so there is no enclosing grid column.
                return null;
            }
        }

        /// <summary>
        /// True only for a grid selection. A caret or normal selection lying inside a grid is still
        /// false, which is why callers walk the chain for those kinds. Unknown kinds throw
        /// wrongData.
        /// </summary>
        private static bool isGridSel(RSSel sel)
        {
            bool v;
            if (sel.isCaret())
            {
                v = false;
            }
            else if (sel.isGrid())
            {
                v = true;
            }
            else if (sel.isIter())
            {
                v = false;
            }
            else if (sel.isNormal())
            {
                v = false;
            }
            else if (sel.isTable())
            {
                v = false;
            }
            else
            {
                throw ManipErrors.wrongData();
            }
            return v;
        }

        /// <summary>
        /// True only for an iterator selection; it follows the same pattern and error rule as
        /// isGridSel.
        /// </summary>
        private static bool isIterSel(RSSel sel)
        {
            bool v;

            if (sel.isCaret())
            {
                v = false;
            }
            else if (sel.isGrid())
            {
                v = false;
            }
            else if (sel.isIter())
            {
                v = true;
            }
            else if (sel.isNormal())
            {
                v = false;
            }
            else if (sel.isTable())
            {
                v = false;
            }
            else
            {
                throw ManipErrors.wrongData();
            }

            return v;
        }

        /// <summary>
        /// Must stay in step with tryGetGridSuperContext: the same walk and near rule, but it
        /// returns the grid edge's own position. tryGetGridSuperElemPtr relies on both finding the
        /// same edge. For a grid selection, tryGetPos gives the grid pointer's position.
        /// </summary>
        public static Integer tryGetGridSuperPos(RSSel sel, bool near)
        {

            Integer v;
            if (isGridSel(sel))
            {
                v = tryGetPos(sel);
            }
            else
            {
                RSReportContPtr context = getContext(sel);
                for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
                {
                    RSContentEdge current = context.getPtr().get(i);
                    if (current.getElemEdge().isGrid())
                    {
                        v = new Integer(current.getPos());
                        return v;
                    }
                    else if (current.getElemEdge().isIter())
                    {
                        if (near)
                        {
                            v = null;
                            return v;
                        }
                    }
                    else if (current.getElemEdge().isTable())
                    {

                    }
                    else
                    {
                        throw ManipErrors.wrongData();
                    }
                }

                v = null;
            }

            return v;
        }

        /// <summary>
        /// Pairs the context leading to the enclosing grid with the grid's position in it to
        /// address the grid element. Both lookups walk the same chain with the same near value, and
        /// the result is null if either comes back null.
        /// </summary>
        public static RSContentElemPtr tryGetGridSuperElemPtr(RSSel sel, bool near)
        {
            RSReportContPtr context = tryGetGridSuperContext(sel, near);
            Integer pos = tryGetGridSuperPos(sel, near);

            RSContentElemPtr v;
            if (context != null && pos != null)
            {
                v = RSContentElemPtr.create(context, pos.intValue());
            }
            else
            {
                v = null;
            }
            return v;
        }

        /// <summary>
        /// Iterator counterpart of tryGetGridSuperContext. Here a grid edge stops the search with
        /// null when near is true, and the first iterator edge yields the context trimmed at its
        /// index.
        /// </summary>
        public static RSReportContPtr tryGetIterSuperContext(RSSel sel, bool near)
        {
            RSReportContPtr v;

            if (isIterSel(sel))
            {
                v = getContext(sel);
            }
            else
            {
                RSReportContPtr context = getContext(sel);
                for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
                {
                    RSContentEdge current = context.getPtr().get(i);

                    if (current.getElemEdge().isGrid())
                    {
                        if (near)
                        {
                            v = null;
                            return v;
                        }
                    }
                    else if (current.getElemEdge().isIter())
                    {
                        v = rmEdge(context, i);
                        return v;
                    }
                    else if (current.getElemEdge().isTable())
                    {

                    }
                    else
                    {
                        throw ManipErrors.wrongData();
                    }
                }
                v = null;
            }

            return v;
        }

        /// <summary>
        /// Matches tryGetIterSuperContext step for step and returns the iterator edge's position
        /// instead of the trimmed context.
        /// </summary>
        public static Integer tryGetIterSuperPos(RSSel sel, bool near)
        {
            Integer v;
            if (isIterSel(sel))
            {
                v = tryGetPos(sel);
            }
            else
            {
                RSReportContPtr context = getContext(sel);
                for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), --i)
                {
                    RSContentEdge current = context.getPtr().get(i);

                    if (current.getElemEdge().isGrid())
                    {
                        if (near)
                        {
                            v = null;
                            return v;
                        }
                    }
                    else if (current.getElemEdge().isIter())
                    {
                        v = new Integer(current.getPos());
                        return v;
                    }
                    else if (current.getElemEdge().isTable())
                    {

                    }
                    else
                    {
                        throw ManipErrors.wrongData();
                    }
                }
                v = null;
            }

            return v;
        }

        /// <summary>
        /// A caret counts as a grid selection when any grid encloses it. near=false lets the search
        /// pass through iterators in between. Only a grid selection is true outright; normal, table
        /// and iterator selections report false here without looking at their context.
        /// </summary>
        public static bool isAnyGridSelected(RSSel sel)
        {
            bool v;
            if (sel.isCaret())
            {
                if (tryGetGridSuperContext(sel, false) != null)
                {
                    v = true;
                }
                else
                {
                    v = false;
                }
            }
            else if (sel.isIter())
            {
                v = false;
            }
            else if (sel.isTable())
            {
                v = false;
            }
            else if (sel.isGrid())
            {
                v = true;
            }
            else if (sel.isNormal())
            {
                v = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// Mirror of isAnyGridSelected for iterators: a caret counts when any iterator encloses it,
        /// passing through grids because near is false.
        /// </summary>
        public static bool isAnyIterSelected(RSSel sel)
        {
            bool v;
            if (sel.isCaret())
            {
                if (tryGetIterSuperContext(sel, false) != null)
                {
                    v = true;
                }
                else
                {
                    v = false;
                }
            }
            else if (sel.isGrid())
            {
                v = false;
            }
            else if (sel.isTable())
            {
                v = false;
            }
            else if (sel.isIter())
            {
                v = true;
            }
            else if (sel.isNormal())
            {
                v = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// Grid and iterator selections are classified by their begin and end rows. Carets are
        /// classified by their enclosing edges. Table and normal selections always give none.
        /// </summary>
        public static Selected whatIsSelected(RSSel sel)
        {
            Selected v;
            if (sel.isCaret())
            {
                v = whatIsSelected(sel.asCaret());
            }
            else if (sel.isGrid())
            {
                RSGridSel gr = sel.asGrid();
                v = Selected.createGrid(getSelection(gr.getBegin().getRow(), gr.getEnd().getRow()));
            }
            else if (sel.isTable())
            {
                v = Selected.createNone();
            }
            else if (sel.isIter())
            {
                RSIterSel it = sel.asIter();
                v = Selected.createIter(getSelection(it.getBegin(), it.getEnd()));
            }
            else if (sel.isNormal())
            {
                v = Selected.createNone();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// A range spanning different rows gives Other. A single row maps to its kind, so
        /// header..detail gives Other and detail..detail gives Detail.
        /// </summary>
        private static RSIterSelection getSelection(RSIterRow beg, RSIterRow end)
        {
            RSIterSelection v;
            if (!beg.eq(end))
            {
                v = RSIterSelection.createOther();
            }
            else
            {
                v = getSelected(beg);
            }
            return v;
        }

        /// <summary>
        /// One-to-one map from iterator row kind to selection kind; an unknown row throws
        /// inconsistentSchema.
        /// </summary>
        private static RSIterSelection getSelected(RSIterRow sel)
        {
            RSIterSelection v;
            if (sel.isHeader())
            {
                v = RSIterSelection.createHeader();
            }
            else if (sel.isPageHeader())
            {
                v = RSIterSelection.createPageHeader();
            }
            else if (sel.isDetail())
            {
                v = RSIterSelection.createDetail();
            }
            else if (sel.isPageFooter())
            {
                v = RSIterSelection.createPageFooter();
            }
            else if (sel.isFooter())
            {
                v = RSIterSelection.createFooter();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// Same mapping as getSelected, but read from the row recorded on an iterator edge in a
        /// caret's chain.
        /// </summary>
        private static RSIterSelection getSelection(RSIterEdge row)
        {
            RSIterSelection v;
            if (row.isDetail())
            {
                v = RSIterSelection.createDetail();
            }
            else if (row.isHeader())
            {
                v = RSIterSelection.createHeader();
            }
            else if (row.isFooter())
            {
                v = RSIterSelection.createFooter();
            }
            else if (row.isPageHeader())
            {
                v = RSIterSelection.createPageHeader();
            }
            else if (row.isPageFooter())
            {
                v = RSIterSelection.createPageFooter();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// Walks the caret prefix backwards without trimming and stops at the first grid or
        /// iterator edge, skipping tables. With no near flag, whichever of the two is met first
        /// decides. For example, [iter, grid] yields the grid's row.
        /// </summary>
        private static Selected whatIsSelected(RSCaret caret)
        {
            RSContentPtr content = caret.getPrefix().getPtr();
            for (int i = content.size() - 1; i >= 0; --i)
            {
                RSContentElemEdge edge = content.get(i).getElemEdge();
                if (edge.isGrid())
                {
                    // The grid edge carries the row the caret is in, and it is mapped like an
                    // iterator row.
                    Selected v = Selected.createGrid(getSelection(edge.asGrid().getRow()));
                    return v;
                }
                else if (edge.isIter())
                {
                    Selected v = Selected.createIter(getSelection(edge.asIter()));
                    return v;
                }
                else if (edge.isTable())
                {

                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }

            {
                // No grid or iterator edge is on the chain, so nothing special is selected.
                Selected v = Selected.createNone();
                return v;
            }
        }

        /// <summary>
        /// Keeps only the element position and the begin and end of the selection, dropping the
        /// context so it can be reapplied elsewhere through convertCondSelToSel. A caret has no
        /// range, so it gives null. Only an explicit true in gridCellsOrNull chooses the grid-cells
        /// form; null or false give a plain grid.
        /// </summary>
        public static RSCondSel tryConvertSelToCondSel(RSSel sel, Boolean gridCellsOrNull)
        {
            RSCondSel v;
            if (sel.isCaret())
            {
                v = null;
            }
            else if (sel.isGrid())
            {
                RSGridSel s = sel.asGrid();
                RSGridCondSel c = RSGridCondSel.create(s.getGridPtr().getPos(), s.getBegin(), s.getEnd());
                if (gridCellsOrNull != null && gridCellsOrNull.booleanValue())
                {
                    v = RSCondSel.createGridCells(c);
                }
                else
                {
                    v = RSCondSel.createGrid(c);
                }
            }
            else if (sel.isIter())
            {
                RSIterSel s = sel.asIter();
                v = RSCondSel.createIter(RSIterCondSel.create(s.getIterPtr().getPos(), s.getBegin(), s.getEnd()));
            }
            else if (sel.isTable())
            {
                RSTableSel s = sel.asTable();
                v = RSCondSel.createTable(RSTableCondSel.create(s.getTablePtr().getPos(), s.getBegin(), s.getEnd()));
            }
            else if (sel.isNormal())
            {
                RSNormalSel s = sel.asNormal();
                v = RSCondSel.createNormal(RSNormalCondSel.create(s.getBegin(), s.getEnd()));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }
        /// <summary>
        /// Rebuilds a selection by pairing each stored position with baseRef. For example, a grid
        /// at position 2 becomes the element pointer (baseRef, 2). Grid and grid-cells both become
        /// a grid selection, so that distinction does not come back; carets are never produced.
        /// </summary>
        public static RSSel convertCondSelToSel(RSReportContPtr baseRef, RSCondSel sel)
        {
            RSSel v;
            if (sel.isGrid())
            {
                RSGridCondSel gr = sel.asGrid();
                v = RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(baseRef, gr.getPos()), gr.getBegin(), gr.getEnd()));
            }
            else if (sel.isGridCells())
            {
                RSGridCondSel gr = sel.asGridCells();
                v = RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(baseRef, gr.getPos()), gr.getBegin(), gr.getEnd()));
            }
            else if (sel.isIter())
            {
                RSIterCondSel it = sel.asIter();
                v = RSSel.createIter(RSIterSel.create(RSContentElemPtr.create(baseRef, it.getPos()), it.getBegin(), it.getEnd()));
            }
            else if (sel.isNormal())
            {
                RSNormalCondSel norm = sel.asNormal();
                v = RSSel.createNormal(RSNormalSel.create(baseRef, norm.getBegin(), norm.getEnd()));
            }
            else if (sel.isTable())
            {
                RSTableCondSel tab = sel.asTable();
                v = RSSel.createTable(RSTableSel.create(RSContentElemPtr.create(baseRef, tab.getPos()), tab.getBegin(), tab.getEnd()));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return v;
        }

        /// <summary>
        /// Spans from column 0 at the grid's first row kind to the last column at its last row
        /// kind. A 4-column grid with a normal header and footer gives (0, header) to (3, footer).
        /// Without those, detail is used, as chosen by the begin and end helpers.
        /// </summary>
        public static RSSel getWholeGridSel(RSReportContPtr context, int pos, RSGrid gr)
        {
            RSIterRow header = createPtrToBeginOfGrid(gr);
            RSIterRow footer = createPtrToEndOfGrid(gr);
            RSSel v = RSSel.createGrid(
                    RSGridSel.create(RSContentElemPtr.create(context, pos), RSGridSelPtr.create(0, header),
                            RSGridSelPtr.create(gr.getColumns().size() - 1, footer)));
            return v;
        }
    }
}
