/*
 * Groups a grid or iterator element of a report schema, ungroups it again, and adds or removes
 * items of an existing grouping. performGroupBy first inlines the new group item and the report
 * against the element's data context, then rewrites the element's query to iterate one group and
 * nests it in a new group grid headed by a paragraph showing the group value. ungroup substitutes
 * the group items back into the nested element, shifts its environment references back one level
 * and pulls it out of the group grid. Each step reassigns the values returned by set and put
 * calls, and the updated report schema is returned in a NewManipResult.
 */
using com.ms.vjsharp.lang;

namespace elmevio.manip.impl.complex
{
    /// <summary>
    /// Holds the grouping operations, almost all as static methods; the class has no fields, and
    /// its three instance methods read only their arguments.
    /// </summary>
    public class GroupBy
    {
        /// <summary>
        /// Wraps a content element as a GridOrIter. Paragraphs, tables, page breaks and charts
        /// raise an internal error, so callers must already point at a grid or iterator; an element
        /// of any other kind raises an inconsistent-schema error instead.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter toGridOrIter(elmevio.reportschema.document.RSContentElem elem)
        {
            if (elem.isPar()
                   || elem.isTable()
                   || elem.isPageBr()
                   || elem.isChart())
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            elmevio.manip.impl.types.GridOrIter retval;
            if (elem.isGrid())
            {
                retval = elmevio.manip.impl.types.GridOrIter.createGrid(elem.asGrid());
            }
            else if (elem.isIter())
            {
                retval = elmevio.manip.impl.types.GridOrIter.createIter(elem.asIter());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
    
        /// <summary>
        /// Inverse of toGridOrIter: rebuilds a content element from the grid or iterator so it can
        /// be stored back into an element list; a value that is neither raises an
        /// inconsistent-schema error.
        /// </summary>
        private static elmevio.reportschema.document.RSContentElem toContentElem(elmevio.manip.impl.types.GridOrIter gridOrIter)
        {
            elmevio.reportschema.document.RSContentElem retval;
            if (gridOrIter.isGrid())
            {
                retval = elmevio.reportschema.document.RSContentElem.createGrid(gridOrIter.asGrid());
            }
            else if (gridOrIter.isIter())
            {
                retval = elmevio.reportschema.document.RSContentElem.createIter(gridOrIter.asIter());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
    
        /// <summary>
        /// Finds the innermost grid or iterator that encloses the caret, by walking the edges of
        /// the caret prefix's content path from the last one back to the first.
        /// </summary>
        private elmevio.reportschema.selAndPtrs.RSContentElemPtr tryGetGridOrIterPtr(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSCaret caret)
    
        {
                        elmevio.reportschema.selAndPtrs.RSReportContPtr prefix
                               = caret.getPrefix();
                        elmevio.reportschema.selAndPtrs.RSContentPtr ptr
                               = prefix.getPtr();
                        // Walking backwards makes the deepest match win: for edges e0 (grid), e1
                        // (iterator), e2 (neither), i = 2 is skipped and i = 1 is returned before
                        // e0 is ever checked.
                        for (int i = ptr.size()-1; i >= 0;  i--)
                        {
                            elmevio.reportschema.selAndPtrs.RSContentEdge edge
                                   = ptr.get(i);
                            elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge
                                   = edge.getElemEdge();
                            // The returned pointer's container keeps only the first i edges, the
                            // path to the content that holds the matched element, and its position
                            // is the matched edge's own position in that content.
                            if (elemEdge.isGrid()
                                   || elemEdge.isIter())
                                return elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(prefix.setPtr(getPrefix(ptr, i)), edge.getPos());
                        }
                        // Reached when no edge on the path enters a grid or iterator, including an
                        // empty path.
                        return null;
        }
    
        /// <summary>
        /// Resolves ptr to its parent content, reads the element at ptr's position and wraps it; a
        /// pointer to any element that is not a grid or iterator fails inside toGridOrIter.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter getGridOrIter(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr)
        {
            elmevio.reportschema.document.RSContent parentContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr.getContent());
            elmevio.reportschema.document.RSContentElem elem
                   = parentContent.getElems().get(ptr.getPos());
            elmevio.manip.impl.types.GridOrIter retval
                   = toGridOrIter(elem);
            return retval;
    }

        /// <summary>
        /// Groups the grid or iterator at elemPtr by gitem. Afterwards the element's own query
        /// iterates a single group, while a new group grid around it carries an IterRef whose
        /// GroupByExpr has gitem as its only item, plus a paragraph showing that item's value. The
        /// result holds the new schema, no caret, and the shape recorded by ContentManip.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult performGroupBy(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, elmevio.reportschema.GroupCmdItem gitem, elmevio.manip.intf.types.NewElemStyle style)
        {
            elmevio.manip.impl.types.GridOrIter gridOrIter
                   = getGridOrIter(rs, elemPtr);
    
            // Inlining comes first and replaces rs, the element and gitem with versions resolved
            // against the element's data context; every later step uses these reassigned values
            // rather than the arguments.
            elmevio.manip.impl.types.GroupInlineRes inlineRes
                   = inline(gridOrIter, gitem, schema, rs, elemPtr);
            gridOrIter = inlineRes.getGrid();
            rs = inlineRes.getReport();
            gitem = inlineRes.getGroupItem();
    
            // Read before adjustEnvRefs, so the unshifted iterator becomes the source of the new
            // group-by.
            elmevio.odl.intf.types.query.ForExpr forExpr
                   = getForExpr(gridOrIter);
            // Shifts every environment-stack reference in the element's query by +1, because the
            // element is about to sit one level below the new group iterator; ungroup applies the
            // matching -1.
            gridOrIter = adjustEnvRefs(gridOrIter, 1, (elmevio.odl.intf.types.query.ForExpr)null);
    
            // Read after the shift and reattached to the element's new query by the updateBaseRef
            // call below; the group-by's own query gets an empty sort order.
            elmevio.odl.intf.types.query.SortOrder order
                   = getSortOrder(gridOrIter);
    
            // A non-null result means the current iterator can serve directly as the group-by
            // source; null sends control to the else branch, which requires the iterator to
            // already be a group-by.
            elmevio.odl.intf.types.query.GroupByForExpr forGroupBy
                   = elmevio.odl.helpers.ForExprHelpers.tryToGroupByForExpr(forExpr);
            // A filter that is the constant boolean true, used both for the element's group
            // iteration and for the first branch's new group-by.
            elmevio.odl.intf.types.query.ValueExpr filter
                   = elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()));
            elmevio.odl.intf.types.query.ForExpr iterGroup;
            elmevio.odl.intf.types.query.GroupByExpr gb;
            // Plain iterator: the element now iterates group level 0, and the new group-by groups
            // the original source by the single new item.
            if (forGroupBy != null)
            {
                iterGroup = elmevio.odl.intf.types.query.ForExpr.mkIterGroup(0, filter);
                gb
                       = elmevio.odl.intf.types.query.GroupByExpr.create(forGroupBy, elmevio.odl.intf.types.query.GroupItems.EMPTY.add(toGroupItem(gitem.getBody())), filter);
            }
            else
            {
                // Already grouped: asGroupBy throws wrongData for entity, join and group-iteration
                // iterators, so only a GroupBy gets past this call.
                elmevio.odl.intf.types.query.GroupByExpr gbASis
                       = asGroupBy(forExpr);
                // The element keeps the existing group-by, but with its source swapped for a group
                // iteration at level 0, so the new grouping sits outside the existing one.
                iterGroup
                       = elmevio.odl.intf.types.query.ForExpr.createGroupBy(gbASis.setIter(elmevio.odl.intf.types.query.GroupByForExpr.mkIterGroup(0, filter)));
                // The outer group-by takes over the old source and filter, with the new item
                // rewritten through each existing item.
                gb = getGrouppedGroupBy(gbASis, gitem);
            }
    
            // Installs the new iterator on the element together with the sort order saved above.
            gridOrIter = updateBaseRef(gridOrIter, mkBaseRef(iterGroup, order));
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr
                   = elemPtr.getContent();
            int pos = elemPtr.getPos();
    
            // The element is replaced in a copy of its parent content, not in rs; rs keeps the
            // inlined report without this change until changeRSContent at the end.
            elmevio.reportschema.document.RSContent parentContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr);
            elmevio.reportschema.document.RSContent updatedContent
                   = updateElem(parentContent, pos, gridOrIter);
    
            // The group-by's printed form is the seed for its identifier; exprs comes from the
            // inlined report and is handed to IdentGenerator with that seed.
            string gbName
                   = elmevio.manip.impl.expr.ExprNameCreator.printGroupByForExpr(gb);
            elmevio.manip.impl.types.NewExprDict exprs
                   = elmevio.manip.impl.common.ExpressionExtractor.extract(rs, schema);
    
            elmevio.reportschema.document.IterRef groupByIter
                   = elmevio.reportschema.document.IterRef.create(elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(gbName, exprs), mkBaseRef(gb));
    
            // Adds the group iterator's identifier to the dictionary with an unsupported kind and
            // an empty environment stack; prepareGrpElem then makes the paragraph's identifier
            // against this dictionary, which already contains it.
            exprs = exprs.put(groupByIter.getIdent(), elmevio.odl.intf.types.query.NamedExpr.create(elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(), elmevio.odl.intf.types.query.EnvStack.EMPTY));
    
            // Item index 0, because the new group-by has exactly one item.
            elmevio.reportschema.document.RSContentElem prepGItem
                   = prepareGrpElem(gitem, 0, style, exprs);
    
            // ContentManip works on the updated parent content; nestElemInGroupGrid wraps the
            // element at pos in a group grid with the paragraph and groupByIter, and records the
            // change in the shape read below.
            elmevio.manip.impl.structmanip.ContentManip contentManip
                   = new elmevio.manip.impl.structmanip.ContentManip(updatedContent, ptr);
            contentManip.nestElemInGroupGrid(pos, prepGItem, style, groupByIter);
    
            elmevio.manip.impl.types.ManipShape shape
                   = contentManip.getShape();
            rs = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, ptr, contentManip.getResult());
            elmevio.manip.impl.types.NewManipResult retval
                   = elmevio.manip.impl.types.NewManipResult.create(rs, elmevio.manip.intf.types.CaretResult.createNone(), shape, null);
    
            return retval;
        }
        /// <summary>
        /// Builds the outer group-by for the already-grouped case. The new item goes through
        /// inlineGroupItem once per existing item, index 0 first: with items [a, b] it is rewritten
        /// with (a, 0) and then (b, 1). The result keeps expr's source and filter but has only the
        /// rewritten item; the existing items are not copied into it.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupByExpr getGrouppedGroupBy(elmevio.odl.intf.types.query.GroupByExpr expr, elmevio.reportschema.GroupCmdItem gitem)
        {
            elmevio.odl.intf.types.query.GroupItem item
                   = toGroupItem(gitem.getBody());
            elmevio.odl.intf.types.query.GroupItems items
                   = expr.getGroupItems();
            for (int itemIx = 0; itemIx < items.size(); itemIx++)
            {
                item = inlineGroupItem(item, items.get(itemIx), itemIx);
            }
            elmevio.odl.intf.types.query.GroupByExpr retval
                   = elmevio.odl.intf.types.query.GroupByExpr.create(expr.getIter(), elmevio.odl.intf.types.query.GroupItems.EMPTY.add(item), expr.getFilter());
            return retval;
        }
        /// <summary>
        /// Resolves the element's base ref and the given group items against the data environment
        /// at elemPtr. Copying and cutting the element's detail selection yields the inner
        /// expressions. The base ref is inlined first, then its iterator is pushed onto the
        /// environment under the base ref's identifier, so the items are inlined as seen from
        /// inside the element. With inlineRs true the whole report is inlined as well; otherwise rs
        /// is returned as passed.
        /// </summary>
        private static elmevio.manip.impl.types.GroupItemsInlineResInternal inline(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.GroupItems items, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, bool inlineRs)
        {
            elmevio.odl.intf.types.query.GroupItems retItems
                   = elmevio.odl.intf.types.query.GroupItems.EMPTY;
            elmevio.reportschema.document.IterRef baseRef
                   = getBaseRef(gridOrIter);
    
            elmevio.manip.impl.types.DataContext dataContext
                   = elmevio.manip.impl.data.DataContextUtil.getDataContext(rs, elemPtr.getContent());
            elmevio.manip.impl.types.DataEnv ancestors
                   = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContext);
            elmevio.reportschema.selAndPtrs.RSSel sel
                   = getSel(elemPtr, gridOrIter);
    
            // Cut gets a null place argument; only the inner and outer expression dictionaries of
            // its result are used, and rs is not replaced by the cut's report.
            elmevio.manip.impl.types.CutResult en
                   = Cut.copyAndCutSelWithPlace(schema, rs, sel, null);
            elmevio.manip.impl.types.NewExprDict exprs
                   = elmevio.manip.impl.common.ExpressionExtractor.extract(rs, schema);
            elmevio.manip.impl.types.NewExprDict innerExprs
                   = en.getInnerExprs();
            // Must come before the push, because the iterator and identifier pushed next are read
            // from the inlined base ref.
            baseRef = elmevio.manip.impl.common.visitors.Inliner.inline(baseRef, ancestors, exprs, innerExprs, schema);
            ancestors = elmevio.manip.impl.common.helpers.DataEnvManip.push(schema, ancestors, baseRef.getQuery().getExpr().getIter(), baseRef.getIdent());
            int numItems = items.size();
            // Items keep their order and count: n inputs give n outputs, each inlined on its own
            // in the same environment.
            for (int i = 0; i < numItems; ++i)
            {
                retItems = retItems.add(inline(items.get(i), ancestors, exprs, innerExprs, schema));
            }
            // Only the inlined query is written back; updateBaseRef leaves the identifier of the
            // element's base ref as it was.
            gridOrIter = updateBaseRef(gridOrIter, baseRef.getQuery());
            if (inlineRs)
            {
                // Inlines the report with the report dictionary, the cut's outer expressions and
                // the inner expressions.
                rs = elmevio.manip.impl.common.CutInliner.inline(exprs, en.getOuterExprs(), innerExprs, rs, schema);
            }
    
            elmevio.manip.impl.types.GroupItemsInlineResInternal retval
                   = elmevio.manip.impl.types.GroupItemsInlineResInternal.create(gridOrIter, retItems, rs);
            return retval;
        }
        /// <summary>
        /// Single-item wrapper used by performGroupBy. It turns gitem's body into a group item,
        /// runs the list version with report inlining on, and converts the one inlined item back
        /// into a command body, replacing only gitem's body.
        /// </summary>
        private static elmevio.manip.impl.types.GroupInlineRes inline(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.reportschema.GroupCmdItem gitem, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
        {
            elmevio.odl.intf.types.query.GroupItem item
                   = toGroupItem(gitem.getBody());
            elmevio.manip.impl.types.GroupItemsInlineResInternal inlineRes
                   = inline(gridOrIter, elmevio.odl.intf.types.query.GroupItems.EMPTY.add(item), schema, rs, elemPtr, true);
            item = inlineRes.getGroupItems().get(0);
            rs = inlineRes.getReport();
            gridOrIter = inlineRes.getGrid();
            gitem = gitem.setBody(toGroupItemCmd(item, gitem.getBody()));
            elmevio.manip.impl.types.GroupInlineRes retval
                   = elmevio.manip.impl.types.GroupInlineRes.create(gridOrIter, gitem, rs);
            return retval;
        }
        /// <summary>
        /// Inlines a list of group items without inlining the report; the report returned by the
        /// internal inline is dropped, so the caller gets only the element and the items.
        /// </summary>
        public static elmevio.manip.impl.types.GroupItemsInlineRes inlineItems(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.GroupItems items, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
        {
            elmevio.manip.impl.types.GroupItemsInlineResInternal inlineRes
                   = inline(gridOrIter, items, schema, rs, elemPtr, false);
            elmevio.manip.impl.types.GroupItemsInlineRes retval
                   = elmevio.manip.impl.types.GroupItemsInlineRes.create(inlineRes.getGrid(), inlineRes.getGroupItems());
            return retval;
        }
        /// <summary>
        /// Converts an inlined group item back into a command body. An expression item becomes an
        /// expression body. An entity item needs an attribute the group item does not carry: it is
        /// taken from the old body when that was an entity, or set to AttrRef.create("") when the
        /// old body was an expression. Any other combination raises inconsistentSchema.
        /// </summary>
        private static elmevio.reportschema.GroupCmdItemBody toGroupItemCmd(elmevio.odl.intf.types.query.GroupItem item, elmevio.reportschema.GroupCmdItemBody oldGitem)
        {
            elmevio.reportschema.GroupCmdItemBody retval;
            if (item.isExpr())
            {
                retval = elmevio.reportschema.GroupCmdItemBody.createExpr(item.asExpr());
            }
            else if (item.isEntity())
            {
                if (oldGitem.isExpr())
                {
                    retval = elmevio.reportschema.GroupCmdItemBody.mkEntity(item.asEntity(), elmevio.odl.intf.types.erschema.AttrRef.create(""));
                }
                else if (oldGitem.isEntity())
                {
                    retval = elmevio.reportschema.GroupCmdItemBody.mkEntity(item.asEntity(), oldGitem.asEntity().getAttr());
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Expression items go through Inliner in the given environment, entity items are returned
        /// unchanged, and any other kind raises inconsistentSchema.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupItem inline(elmevio.odl.intf.types.query.GroupItem item, elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.NewExprDict exprs, elmevio.manip.impl.types.NewExprDict exprsToInline, elmevio.odl.intf.types.erschema.ERSchema schema)
        {
            elmevio.odl.intf.types.query.GroupItem retval;
            if (item.isExpr())
            {
                retval = elmevio.odl.intf.types.query.GroupItem.createExpr(elmevio.manip.impl.common.visitors.Inliner.inline(item.asExpr(), env, exprsToInline, exprsToInline, schema));
            }
            else if (item.isEntity())
            {
                retval = item;
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Selects the element's whole detail band. For a grid it runs from column 0 to the last
        /// column on the detail row, so a grid of 4 columns gives columns 0 to 3; for an iterator
        /// it runs from the detail row to itself.
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSSel getSel(elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, elmevio.manip.impl.types.GridOrIter gridOrIter)
        {
            elmevio.reportschema.document.RSIterRow detailRow
                   = elmevio.reportschema.document.RSIterRow.createDetail();
            elmevio.reportschema.selAndPtrs.RSSel sel;
            if (gridOrIter.isGrid())
            {
                elmevio.reportschema.document.RSGrid grid
                       = gridOrIter.asGrid();
                sel = elmevio.reportschema.selAndPtrs.RSSel.mkGrid(elemPtr, elmevio.reportschema.document.RSGridSelPtr.create(0, detailRow), elmevio.reportschema.document.RSGridSelPtr.create(grid.getColumns().size()-1, detailRow));
            }
            else if (gridOrIter.isIter())
            {
                sel = elmevio.reportschema.selAndPtrs.RSSel.mkIter(elemPtr, detailRow, detailRow);
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return sel;
        }
        /// <summary>
        /// Replaces only the query of the element's base ref, keeping its identifier, and wraps the
        /// result as the same kind, grid or iterator.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter updateBaseRef(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.RSQueryBaseRef baseRef)
        {
            elmevio.manip.impl.types.GridOrIter retval;
            if (gridOrIter.isGrid())
            {
                elmevio.reportschema.document.RSGrid grid
                       = gridOrIter.asGrid();
                retval = elmevio.manip.impl.types.GridOrIter.createGrid(grid.setBaseRef(grid.getBaseRef().setQuery(baseRef)));
            }
            else if (gridOrIter.isIter())
            {
                elmevio.reportschema.document.RSIter iter
                       = gridOrIter.asIter();
                retval = elmevio.manip.impl.types.GridOrIter.createIter(iter.setBaseRef(iter.getBaseRef().setQuery(baseRef)));
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Overwrites the element at pos, so the element count stays the same; only the returned
        /// content holds the change.
        /// </summary>
        private static elmevio.reportschema.document.RSContent updateElem(elmevio.reportschema.document.RSContent content, int pos, elmevio.manip.impl.types.GridOrIter gridOrIter)
        {
            elmevio.reportschema.document.RSContentElems elems
                   = content.getElems();
            elems = elems.put(pos, toContentElem(gridOrIter));
            elmevio.reportschema.document.RSContent retval
                   = content.setElems(elems);
            return retval;
        }
        /// <summary>
        /// Maps a command body to a query group item. An entity body contributes only its link
        /// path, so its attribute is dropped here; toGroupItemCmd restores it, and prepareGrpElem
        /// reads it from the command item.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupItem toGroupItem(elmevio.reportschema.GroupCmdItemBody gitem)
        {
            elmevio.odl.intf.types.query.GroupItem retval;
            if (gitem.isExpr())
            {
                retval = elmevio.odl.intf.types.query.GroupItem.createExpr(gitem.asExpr());
            }
            else if (gitem.isEntity())
            {
                retval = elmevio.odl.intf.types.query.GroupItem.createEntity(gitem.asEntity().getLinkPath());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Reverses performGroupBy for the element at elemPtr, which is nested under the group grid
        /// at groupByPtr. That grid's iterator must be a GroupBy, or asGroupBy throws wrongData.
        /// Each group item is substituted into the element's query, its group iteration is replaced
        /// by the group-by's source, its environment references are shifted back one level, and it
        /// is pulled out of the group grid.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult ungroup(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr groupByPtr, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
        {
            elmevio.odl.intf.types.query.GroupByExpr gb
                   = asGroupBy(getForExpr(getGridOrIter(rs, groupByPtr)));
            elmevio.manip.impl.types.GridOrIter gridOrIter
                   = getGridOrIter(rs, elemPtr);
            elmevio.odl.intf.types.query.GroupItems items
                   = gb.getGroupItems();
            // Calls the ODL inlineGroupItem on the element's query with level 0, the item index
            // and the item, for every item of the group-by in order.
            for (int itemIx = 0; itemIx < items.size(); itemIx++)
            {
                gridOrIter = inlineGroupItem(gridOrIter, items.get(itemIx), itemIx);
            }
            // Read after substitution; changeIterGroup swaps the group part of the element's
            // iterator for the group-by's own source gb.getIter().
            elmevio.odl.intf.types.query.ForExpr newForExpr
                   = changeIterGroup(getForExpr(gridOrIter), gb.getIter());
            // The -1 shift mirrors performGroupBy's +1. The new iterator is passed to the
            // stack-reference changer before changeIter installs it on the query.
            gridOrIter = adjustEnvRefs(gridOrIter, -1, newForExpr);
            gridOrIter = changeIter(gridOrIter, newForExpr);
            // The element is written into rs before the parent content is read again below, so the
            // element pulled up by ContentManip carries the rewritten query.
            rs = updateRSContentElem(rs, elemPtr, toContentElem(gridOrIter));
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr
                   = groupByPtr.getContent();
            int updatedPos = groupByPtr.getPos();
            elmevio.reportschema.document.RSContent updatedContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr);
            elmevio.manip.impl.structmanip.ContentManip contentManip
                   = new elmevio.manip.impl.structmanip.ContentManip(updatedContent, ptr);
            // Lifts the nested element out of the group element at updatedPos; the resulting
            // content and shape are taken from contentManip next.
            contentManip.pullUpNestedElem(updatedPos, elemPtr);
            rs = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, ptr, contentManip.getResult());
            elmevio.manip.impl.types.ManipShape shape
                   = contentManip.getShape();
            elmevio.manip.impl.types.NewManipResult retval
                   = elmevio.manip.impl.types.NewManipResult.create(rs, elmevio.manip.intf.types.CaretResult.createNone(), shape, null);
            return retval;
        }
        /// <summary>
        /// Replaces the group iteration inside expr with iter. Entity, error and join iterators are
        /// returned as they are; a GroupBy gets iter as its source through setIter; a bare group
        /// iteration is replaced by iter converted to a ForExpr. Any other kind raises
        /// inconsistentSchema.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForExpr changeIterGroup(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.GroupByForExpr iter)
        {
            elmevio.odl.intf.types.query.ForExpr retval;
            if (expr.isForEntity()
                   || expr.isError()
                   || expr.isForJoin())
            {
                retval = expr;
            }
            else if (expr.isGroupBy())
            {
                elmevio.odl.intf.types.query.GroupByExpr gb
                       = expr.asGroupBy();
                gb = gb.setIter(iter);
                retval = elmevio.odl.intf.types.query.ForExpr.createGroupBy(gb);
            }
            else if (expr.isIterGroup())
            {
                retval = elmevio.odl.helpers.ForExprHelpers.toForExpr(iter);
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Writes elem at elemPtr's position into its parent content and returns the report with
        /// that content changed.
        /// </summary>
        private static elmevio.reportschema.document.ReportSchema updateRSContentElem(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, elmevio.reportschema.document.RSContentElem elem)
        {
            elmevio.reportschema.document.RSContent content
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, elemPtr.getContent());
            elmevio.reportschema.document.RSContentElems elems
                   = content.getElems();
            elems = elems.put(elemPtr.getPos(), elem);
            content = content.setElems(elems);
            elmevio.reportschema.document.ReportSchema retval
                   = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, elemPtr.getContent(), content);
            return retval;
        }
        /// <summary>
        /// Strict accessor: entity, join and group-iteration iterators raise wrongData, and any
        /// other kind that is not a GroupBy, error included, raises inconsistentSchema.
        /// tryAsGroupBy returns null for these cases instead.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupByExpr asGroupBy(elmevio.odl.intf.types.query.ForExpr forExpr)
        {
            if (forExpr.isForEntity())
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            if (forExpr.isForJoin())
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            elmevio.odl.intf.types.query.GroupByExpr retval;
            if (forExpr.isGroupBy())
            {
                retval = forExpr.asGroupBy();
            }
            else if (forExpr.isIterGroup())
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Resolves ptr's parent content and returns the element at ptr's position as a grid.
        /// </summary>
        private elmevio.reportschema.document.RSGrid getGrid(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr)
        {
            elmevio.reportschema.document.RSContent parentContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr.getContent());
            return parentContent.getElems().get(ptr.getPos()).asGrid();
        }
        /// <summary>
        /// Resolves ptr to its element and classifies it with the static overload.
        /// </summary>
        private bool isGridOrIter(elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, elmevio.reportschema.document.ReportSchema rs)
        {
            elmevio.reportschema.document.RSContent parentContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr.getContent());
            elmevio.reportschema.document.RSContentElem elem
                   = parentContent.getElems().get(ptr.getPos());
            bool retval
                   = isGridOrIter(elem);
            return retval;
        }
        /// <summary>
        /// True for grids and iterators, false for paragraphs, tables, page breaks and charts; an
        /// element of any other kind raises inconsistentSchema rather than returning false.
        /// </summary>
        private static bool isGridOrIter(elmevio.reportschema.document.RSContentElem elem)
        {
            bool retval;
            if (elem.isPar()
                   || elem.isTable()
                   || elem.isPageBr()
                   || elem.isChart())
            {
                retval = false;
            }
            else if (elem.isGrid()
                   || elem.isIter())
            {
                retval = true;
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Copies the first n edges into a new path: n = 0 gives EMPTY, and for a path [e0, e1, e2]
        /// with n = 2 the result is [e0, e1]. n must not exceed the path's size.
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSContentPtr getPrefix(elmevio.reportschema.selAndPtrs.RSContentPtr edges, int n)
        {
            elmevio.reportschema.selAndPtrs.RSContentPtr retval
                   = elmevio.reportschema.selAndPtrs.RSContentPtr.EMPTY;
            for (int i = 0; i < n; i++)
            {
                retval = retval.add(edges.get(i));
            }
            return retval;
        }
        /// <summary>
        /// Reads the IterRef that supplies the element's data, for a grid or an iterator alike; any
        /// other value raises inconsistentSchema.
        /// </summary>
        private static elmevio.reportschema.document.IterRef getBaseRef(elmevio.manip.impl.types.GridOrIter grid)
        {
            elmevio.reportschema.document.IterRef retval;
            if (grid.isGrid())
            {
                retval = grid.asGrid().getBaseRef();
            }
            else if (grid.isIter())
            {
                retval = grid.asIter().getBaseRef();
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// The element's iterator, reached as base ref, then query, then ordered expression, then
        /// iterator.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForExpr getForExpr(elmevio.manip.impl.types.GridOrIter grid)
        {
            elmevio.odl.intf.types.query.ForExpr retval
                   = getForExpr(getBaseRef(grid));
            return retval;
        }
        private static elmevio.odl.intf.types.query.ForExpr getForExpr(elmevio.reportschema.document.IterRef baseRef)
        {
            elmevio.odl.intf.types.query.ForExpr retval
                   = baseRef.getQuery().getExpr().getIter();
            return retval;
        }
        /// <summary>
        /// The element's sort order, read from the same ordered expression that holds its iterator.
        /// </summary>
        private static elmevio.odl.intf.types.query.SortOrder getSortOrder(elmevio.manip.impl.types.GridOrIter grid)
        {
            elmevio.odl.intf.types.query.SortOrder retval
                   = getSortOrder(getBaseRef(grid));
            return retval;
        }
        private static elmevio.odl.intf.types.query.SortOrder getSortOrder(elmevio.reportschema.document.IterRef baseRef)
        {
            elmevio.odl.intf.types.query.SortOrder retval
                   = baseRef.getQuery().getExpr().getSortOrder();
            return retval;
        }
        /// <summary>
        /// Strict accessor for an entity iterator: join, group-by and group-iteration kinds raise
        /// wrongData, and any other kind raises inconsistentSchema.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForEntity asForEntity(elmevio.odl.intf.types.query.ForExpr forExpr)
        {
            elmevio.odl.intf.types.query.ForEntity retval;
            if (forExpr.isForEntity())
            {
                retval = forExpr.asForEntity();
            }
            else if (forExpr.isForJoin()
                   || forExpr.isGroupBy()
                   || forExpr.isIterGroup())
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Writes a rewritten query node back into the grid or iterator through QueryUpdater;
        /// together with extractQueryNode it forms the extract, rewrite and update steps of
        /// adjustEnvRefs and inlineGroupItem.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter updateQueryNode(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.RSQueryNode node)
        {
            elmevio.manip.impl.types.GridOrIter retval;
            if (gridOrIter.isGrid())
            {
                elmevio.reportschema.document.RSGrid grid
                       = gridOrIter.asGrid();
                retval = elmevio.manip.impl.types.GridOrIter.createGrid(elmevio.manip.impl.data.QueryUpdater.updateNode(grid, node));
            }
            else if (gridOrIter.isIter())
            {
                elmevio.reportschema.document.RSIter iter
                       = gridOrIter.asIter();
                retval = elmevio.manip.impl.types.GridOrIter.createIter(elmevio.manip.impl.data.QueryUpdater.updateNode(iter, node));
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Reads the element's query as a node that the ODL rewriters can work on.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryNode extractQueryNode(elmevio.manip.impl.types.GridOrIter gridOrIter)
        {
            elmevio.odl.intf.types.query.RSQueryNode retval;
            if (gridOrIter.isGrid())
            {
                retval = elmevio.manip.impl.data.QueryExtractor.extractNode(gridOrIter.asGrid());
            }
            else if (gridOrIter.isIter())
            {
                retval = elmevio.manip.impl.data.QueryExtractor.extractNode(gridOrIter.asIter());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Shifts the environment-stack references in the element's query node by dx from depth 0
        /// (+1 when grouping, -1 when ungrouping) and passes newIterGroupOrNull to the changer;
        /// performGroupBy passes null, and ungroup passes the element's new iterator.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter adjustEnvRefs(elmevio.manip.impl.types.GridOrIter grid, int dx, elmevio.odl.intf.types.query.ForExpr newIterGroupOrNull)
        {
            elmevio.odl.intf.types.query.RSQueryNode node
                   = extractQueryNode(grid);
            node = elmevio.odl.ODLFactory.createEnvStackRefChanger().changeNodeStackRefs(node, newIterGroupOrNull, dx, 0);
            elmevio.manip.impl.types.GridOrIter retval
                   = updateQueryNode(grid, node);
            return retval;
        }
        /// <summary>
        /// Applies the ODL inlineGroupItem to a single group item with level 0 and item index
        /// itemIx; getGrouppedGroupBy uses it to rewrite the new item through each existing one.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupItem inlineGroupItem(elmevio.odl.intf.types.query.GroupItem expr, elmevio.odl.intf.types.query.GroupItem grpItem, int itemIx)
        {
            expr = elmevio.odl.ODLFactory.create().inlineGroupItem(expr, 0, itemIx, grpItem);
            elmevio.odl.intf.types.query.GroupItem retval
                   = expr;
            return retval;
        }
        /// <summary>
        /// Applies the same rewrite to the element's whole query node, extracting it before the
        /// call and writing it back after; ungroup uses it.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter inlineGroupItem(elmevio.manip.impl.types.GridOrIter grid, elmevio.odl.intf.types.query.GroupItem grpItem, int itemIx)
        {
            elmevio.odl.intf.types.query.RSQueryNode node
                   = extractQueryNode(grid);
            node = elmevio.odl.ODLFactory.create().inlineGroupItem(node, 0, itemIx, grpItem);
            elmevio.manip.impl.types.GridOrIter retval
                   = updateQueryNode(grid, node);
            return retval;
        }
        /// <summary>
        /// Sets expr as the iterator of the element's query, keeping its sort order and the base
        /// ref's identifier.
        /// </summary>
        private static elmevio.manip.impl.types.GridOrIter changeIter(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.ForExpr expr)
        {
            elmevio.odl.intf.types.query.RSQueryBaseRef query
                   = getBaseRef(gridOrIter).getQuery();
            query = query.setExpr(query.getExpr().setIter(expr));
            elmevio.manip.impl.types.GridOrIter retval
                   = updateBaseRef(gridOrIter, query);
            return retval;
        }
        /// <summary>
        /// Query for a group-by base ref: the GroupByExpr as iterator, with an empty sort order.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryBaseRef mkBaseRef(elmevio.odl.intf.types.query.GroupByExpr gbe)
        {
            elmevio.odl.intf.types.query.RSQueryBaseRef retval
                   = elmevio.odl.intf.types.query.RSQueryBaseRef.create(elmevio.odl.intf.types.query.OrderedForExpr.create(elmevio.odl.intf.types.query.ForExpr.createGroupBy(gbe), elmevio.odl.intf.types.query.SortOrder.EMPTY));
            return retval;
        }
        /// <summary>
        /// Builds the paragraph that shows group item itemIx. An expression item appears as a value
        /// reference (level 0, itemIx). An entity item appears as a string attribute of local
        /// environment entry (0, itemIx), using the command item's attribute and an empty link
        /// path. The printed expression seeds an identifier from IdentGenerator and dict, and the
        /// item's format is applied.
        /// </summary>
        private static elmevio.reportschema.document.RSContentElem prepareGrpElem(elmevio.reportschema.GroupCmdItem item, int itemIx, elmevio.manip.intf.types.NewElemStyle style, elmevio.manip.impl.types.NewExprDict dict)
        {
            elmevio.reportschema.GroupCmdItemBody itemBody
                   = item.getBody();
            elmevio.reportschema.document.RSContentElem retval;
            if (itemBody.isExpr())
            {
                elmevio.odl.intf.types.query.ValueExpr var
                       = elmevio.odl.intf.types.query.ValueExpr.mkValueRef(0, itemIx);
                string varName
                       = elmevio.manip.impl.expr.ExprNameCreator.print(var);
                retval = mkPar(var, style, elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(varName, dict), item.getFormat());
            }
            else if (itemBody.isEntity())
            {
                elmevio.reportschema.GroupCmdEntityItem entityItem
                       = itemBody.asEntity();
                elmevio.odl.intf.types.query.EnvRefKind varEnvRef
                       = elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, itemIx);
                elmevio.odl.intf.types.erschema.AttrRef attr
                       = entityItem.getAttr();
                elmevio.odl.intf.types.query.AttrValueExpr var
                       = elmevio.odl.intf.types.query.AttrValueExpr.create(elmevio.odl.intf.types.query.EnvRef.create(varEnvRef, elmevio.odl.intf.types.erschema.EntityRef.create("")), attr, elmevio.odl.intf.types.query.LinkPath.EMPTY, elmevio.odl.intf.types.datatypes.DataType.createString());
                elmevio.odl.intf.types.query.ValueExpr varName1
                       = elmevio.odl.intf.types.query.ValueExpr.createAttribute(var);
                string varname
                       = elmevio.manip.impl.expr.ExprNameCreator.print(varName1);
                retval = mkPar(elmevio.odl.intf.types.query.ValueExpr.createAttribute(var), style, elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(varname, dict), item.getFormat());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }
        /// <summary>
        /// Creates a paragraph in the given style holding exactly one expression element: expr
        /// wrapped as a global query variable reference with identifier qid, in the style's font,
        /// with format as its formatting. The text stored with the expression is a fixed
        /// placeholder string.
        /// </summary>
        private static elmevio.reportschema.document.RSContentElem mkPar(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.manip.intf.types.NewElemStyle style, string qid, elmevio.reportschema.document.ExprFormat format)
        {
            elmevio.reportschema.document.RSPar priPar
                   = createEmptyPar(style);
            elmevio.odl.intf.types.query.ValueExprWithText valExpr
                   = elmevio.odl.intf.types.query.ValueExprWithText.create("ValueExprWithText.text is deprecated", expr);
            elmevio.reportschema.document.RSParElem pEl
                   = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.mkExpr(elmevio.reportschema.document.Expr.mkExprWithId(qid, elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(valExpr))), elmevio.reportschema.document.Formatting.create(format)));
            elmevio.reportschema.document.RSContentElem retval
                   = elmevio.reportschema.document.RSContentElem.createPar(priPar.setElems(elmevio.reportschema.document.RSParElems.EMPTY.add(pEl)));
            return retval;
        }
        /// <summary>
        /// Paragraph with no elements and no tab positions. Font, margin, border, alignment,
        /// direction, line spacing, indent and added border thickness all come from style.
        /// </summary>
        private static elmevio.reportschema.document.RSPar createEmptyPar(elmevio.manip.intf.types.NewElemStyle style)
        {
            elmevio.reportschema.document.RSPar retval
                   = elmevio.reportschema.document.RSPar.create(style.getFont(), elmevio.reportschema.document.RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), elmevio.reportschema.document.RSParElems.EMPTY, style.getAddBorderThickness());
            return retval;
        }
        /// <summary>
        /// Query whose iterator is fExpr, keeping the given sort order.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryBaseRef mkBaseRef(elmevio.odl.intf.types.query.ForExpr fExpr, elmevio.odl.intf.types.query.SortOrder order)
        {
            elmevio.odl.intf.types.query.RSQueryBaseRef retval
                   = elmevio.odl.intf.types.query.RSQueryBaseRef.create(elmevio.odl.intf.types.query.OrderedForExpr.create(fExpr, order));
            return retval;
        }
        /// <summary>
        /// Appends item as the last group item of the group-by at gbPtr, then inserts a paragraph
        /// showing it at the start of the group element's content on the way to elemPtr. The shape
        /// records that one insertion. If the element at gbPtr is not grouped, asGroupBy throws
        /// wrongData before anything changes.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult addGroupByItem(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, elmevio.reportschema.GroupCmdItem item, elmevio.reportschema.selAndPtrs.RSContentElemPtr gbPtr, elmevio.manip.intf.types.NewElemStyle style)
        {
            elmevio.manip.impl.types.GridOrIter gridOrIter
                   = getGridOrIter(rs, gbPtr);
            elmevio.odl.intf.types.query.GroupByExpr gb
                   = asGroupBy(getForExpr(gridOrIter));
            gb = gb.setGroupItems(gb.getGroupItems().add(toGroupItem(item.getBody())));
            gridOrIter = updateBaseRef(gridOrIter, setForExpr(getBaseRef(gridOrIter), elmevio.odl.intf.types.query.ForExpr.createGroupBy(gb)));
            rs = updateRSContentElem(rs, gbPtr, toContentElem(gridOrIter));
            // Index of the appended item: a group-by that had 2 items now has 3, and the new one
            // is index 2; the paragraph refers to the item by this index.
            int gbIx = gb.getGroupItems().size()-1;
            // Extracted after the group-by has been written into rs, so the dictionary reflects
            // the new item.
            elmevio.manip.impl.types.NewExprDict en
                   = elmevio.manip.impl.common.ExpressionExtractor.extract(rs, null);
            elmevio.reportschema.document.RSContentElem prepGItem
                   = prepareGrpElem(item, gbIx, style, en);
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr
                   = getDetailContentPtr(gbPtr, elemPtr);
            elmevio.reportschema.document.RSContent updatedContent
                   = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, ptr);
            // Inserting at index 0 puts the paragraph before every existing element of that
            // content.
            updatedContent = elmevio.manip.impl.structmanip.ReportManip.insertContentElem(updatedContent, 0, prepGItem);
            rs = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, ptr, updatedContent);
            elmevio.manip.impl.types.ManipShape shape
                   = elmevio.manip.impl.types.ManipShape.EMPTY.add(elmevio.manip.impl.types.ManipAction.create(ptr, elmevio.manip.impl.types.ActionKind.mkInsertContentElem(0, prepGItem)));
            elmevio.manip.impl.types.NewManipResult retval
                   = elmevio.manip.impl.types.NewManipResult.create(rs, elmevio.manip.intf.types.CaretResult.createNone(), shape, null);
            return retval;
        }
        /// <summary>
        /// Builds the pointer to the content inside the group element that leads to elemPtr.
        /// gbPtr's container path has k edges, and elemPtr's path must run through that container,
        /// so its edge at index k continues from that container toward elemPtr. Appending that edge
        /// to gbPtr's container path gives the result: gbPtr path [e0] and elemPtr path [e0, e1,
        /// e2] give [e0, e1].
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSReportContPtr getDetailContentPtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr gbPtr, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
        {
            elmevio.reportschema.selAndPtrs.RSContentEdge innerEdge
                   = elemPtr.getContent().getPtr().get(gbPtr.getContent().getPtr().size());
            elmevio.reportschema.selAndPtrs.RSReportContPtr detailContPtr
                   = gbPtr.getContent();
            detailContPtr = detailContPtr.setPtr(detailContPtr.getPtr().add(innerEdge));
            elmevio.reportschema.selAndPtrs.RSReportContPtr retval
                   = detailContPtr;
            return retval;
        }
        /// <summary>
        /// Returns the base ref's query with forExpr as its iterator; unlike changeIter, it does
        /// not write into an element.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryBaseRef setForExpr(elmevio.reportschema.document.IterRef baseRef, elmevio.odl.intf.types.query.ForExpr forExpr)
        {
            elmevio.odl.intf.types.query.RSQueryBaseRef orderedForExpr
                   = baseRef.getQuery();
            elmevio.odl.intf.types.query.RSQueryBaseRef retval
                   = orderedForExpr.setExpr(orderedForExpr.getExpr().setIter(forExpr));
            return retval;
        }
        /// <summary>
        /// Removes group item itemIx from the group-by at elemPtr. It returns null and leaves the
        /// report alone when the element's iterator is not a group-by, or when it has at most one
        /// item. Otherwise it drops the item and installs the changed iterator. It then passes the
        /// element, itemIx, the schema, an environment built from the detail data context and the
        /// expression dictionary to GroupItemEnvRefChanger. The result's shape is empty.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult tryRemoveGroupItem(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr, int itemIx, elmevio.odl.intf.types.erschema.ERSchema er)
        {
            elmevio.manip.impl.types.GridOrIter gridOrIter
                   = getGridOrIter(rs, elemPtr);
            elmevio.odl.intf.types.query.ForExpr foray
                   = getForExpr(gridOrIter);
            elmevio.odl.intf.types.query.GroupByExpr gbForay
                   = tryAsGroupBy(foray);
            elmevio.manip.impl.types.NewManipResult retval;
            if (gbForay == null)
            {
                retval = null;
            }
            else if (gbForay.getGroupItems().size() <= 1)
            {
                retval = null;
            }
            else
            {
                gbForay = removeGroupItem(gbForay, itemIx);
                foray = elmevio.odl.intf.types.query.ForExpr.createGroupBy(gbForay);
                gridOrIter = updateForExpr(gridOrIter, foray);
                // Built from the detail data context at elemPtr, unlike inline, which uses
                // getDataContext.
                elmevio.manip.impl.types.DataEnv ancestors
                       = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(er, elmevio.manip.impl.data.DataContextUtil.getDetailDataContext(rs, elemPtr));
                elmevio.manip.impl.types.NewExprDict exprs
                       = elmevio.manip.impl.common.ExpressionExtractor.extract(rs, null);
                gridOrIter = GroupItemEnvRefChanger.changeGroupItemEnvRefs(gridOrIter, itemIx, er, ancestors, exprs);
                rs = updateRSContentElem(rs, elemPtr, toContentElem(gridOrIter));
                retval = elmevio.manip.impl.types.NewManipResult.create(rs, elmevio.manip.intf.types.CaretResult.createNone(), elmevio.manip.impl.types.ManipShape.EMPTY, null);
            }
            return retval;
        }
        private static elmevio.manip.impl.types.GridOrIter updateForExpr(elmevio.manip.impl.types.GridOrIter gridOrIter, elmevio.odl.intf.types.query.ForExpr forExpr)
        {
            elmevio.odl.intf.types.query.RSQueryBaseRef query
                   = getBaseRef(gridOrIter).getQuery();
            query = query.setExpr(query.getExpr().setIter(forExpr));
            elmevio.manip.impl.types.GridOrIter retval
                   = updateBaseRef(gridOrIter, query);
            return retval;
        }
        /// <summary>
        /// Requires at least two items and throws internalError otherwise; removes the item at
        /// itemIx, so items [a, b, c] with itemIx 1 give [a, c].
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupByExpr removeGroupItem(elmevio.odl.intf.types.query.GroupByExpr gbExpr, int itemIx)
        {
            if (gbExpr.getGroupItems().size() <= 1)
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            gbExpr = gbExpr.setGroupItems(gbExpr.getGroupItems().remove(itemIx));
            elmevio.odl.intf.types.query.GroupByExpr retval
                   = gbExpr;
            return retval;
        }
        /// <summary>
        /// Lenient accessor: null for entity, join, group-iteration and error iterators, the
        /// GroupBy itself for group-by iterators, and inconsistentSchema for any other kind.
        /// </summary>
        private static elmevio.odl.intf.types.query.GroupByExpr tryAsGroupBy(elmevio.odl.intf.types.query.ForExpr forExpr)
        {
            elmevio.odl.intf.types.query.GroupByExpr retval;
            if (forExpr.isForEntity()
                   || forExpr.isForJoin()
                   || forExpr.isIterGroup()
                   || forExpr.isError())
            {
                retval = null;
            }
            else if (forExpr.isGroupBy())
            {
                retval = forExpr.asGroupBy();
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this and drops its result, then returns the shallow copy made
        /// by object.MemberwiseClone. The attribute declares CloneNotSupportedException as a thrown
        /// exception.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);

            return base.MemberwiseClone();
        }

        /// <summary>
        /// Delegates string conversion to ObjectImpl.jloToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return (com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
        }
    }
}
