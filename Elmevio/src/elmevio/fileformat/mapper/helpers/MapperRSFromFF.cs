/*
 * Converts a stored report definition into the report-schema model by converting each part and
 * passing the results to the model type's create method in the same argument order. The
 * ReportSchema overload is the entry point and fans out into page size, headers, entity
 * parameters, seed and content. Content passes through MapperRSFromFFHelperOne into grids, tables
 * and iterators, whose cells hold content again, so the calls recurse as deep as the stored
 * nesting. Optional parts come from tryGet getters and go through a matching tryMap, which returns
 * null for null; every map overload here dereferences its argument without a null check.
 * Collections are rebuilt by adding or putting onto an EMPTY instance and keeping each returned
 * value, so stored order is preserved, and no state is kept between calls.
 */
namespace elmevio.fileformat.mapper.helpers
{
    /// <summary>
    /// Static conversion of a saved report definition into the report-schema model. Most parts are
    /// delegated to MapperRSFromFFHelperOne, MapperBaseFromFF and the query mappers; collections
    /// are rebuilt in stored order.
    /// </summary>
    public class MapperRSFromFF
    {
        /// <summary>
        /// C# evaluates the eight arguments left to right before create runs, so a failure in any
        /// part, such as an unknown page orientation deep in the tree, throws before any
        /// ReportSchema exists. No partially converted schema is ever returned; a null r throws at
        /// r.getPageSize().
        /// </summary>
        public static elmevio.reportschema.document.ReportSchema map(elmevio.fileformat.types.document.ReportSchema r)
        {

            // The constructor arguments must follow ReportSchema.create's parameter order: page
            // size, margin, content, headers, entity parameters, seed, default tab size, value
            // parameters.
            elmevio.reportschema.document.ReportSchema result = elmevio.reportschema.document.ReportSchema.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getPageSize()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getMargin()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getContent()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getHeaders()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getEntityParams()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getSeed()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getDefHTabSize()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(r.getValueParams()));
            return result;
        }

        private static elmevio.reportschema.document.PageDim map(elmevio.fileformat.types.document.PageDim p)
        {

            // Width and height both go through MapperBaseFromFF. The orientation uses the
            // RSPageOrient overload below, which the compiler picks from the static type that
            // getOrient returns.
            elmevio.reportschema.document.PageDim result = elmevio.reportschema.document.PageDim.create(elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(p.getWidth()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(p.getHeight()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(p.getOrient()));
            return result;
        }

        /// <summary>
        /// Only the portrait and landscape orientations are accepted; any other orientation throws
        /// instead of defaulting to one of them.
        /// </summary>
        private static elmevio.reportschema.document.RSPageOrient map(elmevio.fileformat.types.document.RSPageOrient r)
        {

            elmevio.reportschema.document.RSPageOrient result;
            // Portrait is tested before landscape, so a value for which both predicates held would
            // come out as portrait.
            if (r.isPortrait())
            {
                result = elmevio.reportschema.document.RSPageOrient.createPortrait();
                return result;
            }
            else
            {
                if (r.isLandscape())
                {
                    result = elmevio.reportschema.document.RSPageOrient.createLandscape();
                    return result;
                }
                else
                {
                    // Reached only when neither predicate matched; the offending value is passed
                    // to Err.errM so the exception can carry it.
                    throw ocean.common.Err.errM(r);
                }
            }
        }

        /// <summary>
        /// The display expression is optional. When it is absent, null is passed explicitly,
        /// because the query mapper is only called with a present expression.
        /// </summary>
        private static elmevio.reportschema.document.RSEntityParam map(elmevio.fileformat.types.document.RSEntityParam r)
        {

            // The optional expression is read once into tmp, so the null test and the conversion
            // see the same value and the getter is not called twice.
            elmevio.fileformat.types.query.ValueExpr tmp = r.tryGetDisplayExpr();
            elmevio.reportschema.document.RSEntityParam result;
            if (tmp == null)
            {
                // The title is copied unchanged and the entity reference goes through
                // MapperErschemaFromFF in both branches; only the third argument differs.
                result = elmevio.reportschema.document.RSEntityParam.create(r.getTitle(), elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(r.getRef()), null);
                return result;
            }
            else
            {
                result = elmevio.reportschema.document.RSEntityParam.create(r.getTitle(), elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(r.getRef()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(tmp));
                return result;
            }
        }

        /// <summary>
        /// Rebuilds the keyed entity parameters with put, skipping null entries, so a source with
        /// no entries gives EMPTY.
        /// </summary>
        public static elmevio.reportschema.document.RSEntityParams map(elmevio.fileformat.types.document.RSEntityParams r)
        {

            elmevio.reportschema.document.RSEntityParams b = elmevio.reportschema.document.RSEntityParams.EMPTY;

            {
                // Entries are visited in the order getAll enumerates them, and put is called in
                // that order. For example, entries a, null and b give two puts and a result
                // holding a and b. If a key repeats, the outcome depends on what put does with an
                // existing key.
                System.Collections.IEnumerator enumerator = (r.getAll()).GetEnumerator();
                elmevio.fileformat.types.document.RSEntityParams.Entry p;
                while (enumerator.MoveNext())
                {
                    p = ((elmevio.fileformat.types.document.RSEntityParams.Entry)enumerator.Current);
                    {
                        // Each put returns the collection to keep, so the result is assigned back
                        // to b; without that, only EMPTY would be returned.
                        if (p != null)
                            b = b.put(p.key, elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(p.value));
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// The first-page and last-page header/footer pairs are optional and mapped through tryMap,
        /// while the normal pair is always present and mapped directly.
        /// </summary>
        private static elmevio.reportschema.document.RSReportHeaders map(elmevio.fileformat.types.document.RSReportHeaders r)
        {

            // Top and bottom space go through MapperBaseFromFF. The first and last pairs use
            // tryMap, but the normal pair uses map, so a missing normal pair throws inside
            // map(HeaderFooter) instead of being kept as null.
            elmevio.reportschema.document.RSReportHeaders result = elmevio.reportschema.document.RSReportHeaders.create(elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getTopSpace()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getBottomSpace()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetFirst()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetLast()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getNormal()));
            return result;
        }

        /// <summary>
        /// Keeps an absent header/footer as null, so that the first and last pages fall back to
        /// whatever the model does when the pair is absent.
        /// </summary>
        private static elmevio.reportschema.document.HeaderFooter tryMap(elmevio.fileformat.types.document.HeaderFooter pOrNull)
        {

            elmevio.reportschema.document.HeaderFooter result;
            if (pOrNull == null)
            {
                result = null;
                return result;
            }
            else
            {
                result = elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(pOrNull);
                return result;
            }
        }

        private static elmevio.reportschema.document.HeaderFooter map(elmevio.fileformat.types.document.HeaderFooter h)
        {

            // Both halves go through map rather than tryMap, so a header/footer pair must hold
            // both its header and its footer; a null half throws when its overload reads it.
            elmevio.reportschema.document.HeaderFooter result = elmevio.reportschema.document.HeaderFooter.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(h.getHeader()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(h.getFooter()));
            return result;
        }

        /// <summary>
        /// The prefix and counter are copied unchanged, so identifiers generated after a reload
        /// continue from the saved position.
        /// </summary>
        private static elmevio.reportschema.document.IdentGenSeed map(elmevio.fileformat.types.document.IdentGenSeed i)
        {

            // No check is made on the prefix or the counter; whatever values were stored are
            // handed straight to create.
            elmevio.reportschema.document.IdentGenSeed result = elmevio.reportschema.document.IdentGenSeed.create(i.getPrefix(), i.getIx());
            return result;
        }

        /// <summary>
        /// Null-tolerant form for callers that hold optional content.
        /// </summary>
        public static elmevio.reportschema.document.RSContent tryMap(elmevio.fileformat.types.document.RSContent pOrNull)
        {

            elmevio.reportschema.document.RSContent result;
            // Same null-in, null-out rule as the other tryMap overloads. Non-null content is
            // converted by the public map overload directly below.
            if (pOrNull == null)
            {
                result = null;
                return result;
            }
            else
            {
                result = elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(pOrNull);
                return result;
            }
        }

        /// <summary>
        /// Content is made up of modifiers, links and elements. Elements that contain nested
        /// content come back to the public map overloads here.
        /// </summary>
        public static elmevio.reportschema.document.RSContent map(elmevio.fileformat.types.document.RSContent r)
        {

            // Modifiers, links and elements are each converted by MapperRSFromFFHelperOne and
            // passed to create in that order.
            elmevio.reportschema.document.RSContent result = elmevio.reportschema.document.RSContent.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getContentModifiers()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getLinks()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getElems()));
            return result;
        }

        public static elmevio.reportschema.document.RSIter map(elmevio.fileformat.types.document.RSIter r)
        {

            // The base reference goes through MapperRSFromFFHelperOne, while the content and
            // headers use this class's own overloads. An iterator's nested content therefore
            // recurses back into the content mapping.
            elmevio.reportschema.document.RSIter result = elmevio.reportschema.document.RSIter.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getBaseRef()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getContent()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getHeaders()));
            return result;
        }

        private static elmevio.reportschema.document.RSIterHeaders map(elmevio.fileformat.types.document.RSIterHeaders r)
        {

            // The normal and page headers of an iterator are both required here and are converted
            // by MapperRSFromFFHelperOne.
            elmevio.reportschema.document.RSIterHeaders result = elmevio.reportschema.document.RSIterHeaders.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getNormal()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getPage()));
            return result;
        }

        /// <summary>
        /// The arguments must follow RSGrid.create's order. The four grid headers and footers are
        /// optional and stay null when absent; the avoid-breaking-rows and border-thickness flags
        /// are copied unchanged.
        /// </summary>
        public static elmevio.reportschema.document.RSGrid map(elmevio.fileformat.types.document.RSGrid r)
        {

            // Each of the four tryMap calls is resolved by the compiler from the static type its
            // getter returns, so the normal and page header slots can reach different tryMap
            // overloads. Border and columns use this class's own overloads.
            elmevio.reportschema.document.RSGrid result = elmevio.reportschema.document.RSGrid.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getBaseRef()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getHAlign()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getIndent()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getMargin()), r.getAvoidBreakingRows(), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getBorder()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getColumns()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetNormalHeader()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetNormalFooter()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetPageHeader()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.tryMap(r.tryGetPageFooter()), r.getAddBorderThickness());
            return result;
        }

        private static elmevio.reportschema.document.RSGridBorder map(elmevio.fileformat.types.document.RSGridBorder r)
        {

            // The four border lines, top, middle, bottom and vertical, are converted independently
            // and must reach create in this order.
            elmevio.reportschema.document.RSGridBorder result = elmevio.reportschema.document.RSGridBorder.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getTop()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getMiddle()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getBottom()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getVertical()));
            return result;
        }

        private static elmevio.reportschema.document.RSGridColumns map(elmevio.fileformat.types.document.RSGridColumns r)
        {

            // The column list is rebuilt from EMPTY and the value returned by each add is kept.
            elmevio.reportschema.document.RSGridColumns rx = elmevio.reportschema.document.RSGridColumns.EMPTY;

            {
                // count is read once before the loop, so the loop runs size() times as measured at
                // the start. For example, a stored list of three columns visits indexes 0, 1 and 2
                // and yields three columns in the same order; a stored list of zero columns skips
                // the loop and returns EMPTY.
                int index = 0, count = r.size();
                int i;
                for (; index < count; ++index)
                {
                    i = index;
                    {
                        rx = rx.add(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.get(i)));
                    }
                }
            }

            return rx;
        }

        /// <summary>
        /// The column width is optional and mapped null-tolerantly; the detail cells are always
        /// present.
        /// </summary>
        private static elmevio.reportschema.document.RSGridColumn map(elmevio.fileformat.types.document.RSGridColumn r)
        {

            // The width goes through MapperBaseFromFF.tryMap, so it may be null. The detail uses
            // map and must be present.
            elmevio.reportschema.document.RSGridColumn result = elmevio.reportschema.document.RSGridColumn.create(elmevio.fileformat.mapper.helpers.MapperBaseFromFF.tryMap(r.tryGetWidth()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getDetail()));
            return result;
        }

        private static elmevio.reportschema.document.RSGridPageHeader tryMap(elmevio.fileformat.types.document.RSGridPageHeader pOrNull)
        {

            elmevio.reportschema.document.RSGridPageHeader result;
            // A grid without this header gets null, which RSGrid.create receives as is.
            if (pOrNull == null)
            {
                result = null;
                return result;
            }
            else
            {
                result = elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(pOrNull);
                return result;
            }
        }

        /// <summary>
        /// The always flag is copied unchanged alongside the converted header.
        /// </summary>
        private static elmevio.reportschema.document.RSGridPageHeader map(elmevio.fileformat.types.document.RSGridPageHeader r)
        {

            // Only the header part is converted; the flag goes through as a plain value.
            elmevio.reportschema.document.RSGridPageHeader result = elmevio.reportschema.document.RSGridPageHeader.create(r.getAlways(), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getHeader()));
            return result;
        }

        private static elmevio.reportschema.document.RSGridHeader tryMap(elmevio.fileformat.types.document.RSGridHeader pOrNull)
        {

            elmevio.reportschema.document.RSGridHeader result;
            // Same null-in, null-out rule, used for the optional grid header and footer slots.
            if (pOrNull == null)
            {
                result = null;
                return result;
            }
            else
            {
                result = elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(pOrNull);
                return result;
            }
        }

        /// <summary>
        /// The cells and both border sets are converted separately.
        /// </summary>
        private static elmevio.reportschema.document.RSGridHeader map(elmevio.fileformat.types.document.RSGridHeader r)
        {

            // The cells are converted by this class's RSCells overload, while the horizontal and
            // vertical borders go through MapperRSFromFFHelperOne.
            elmevio.reportschema.document.RSGridHeader result = elmevio.reportschema.document.RSGridHeader.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getCells()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getHorizBorders()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getVertBorders()));
            return result;
        }

        private static elmevio.reportschema.document.RSCells map(elmevio.fileformat.types.document.RSCells r)
        {

            // Cells are added in stored index order, so cell positions in the header match the
            // stored row. Zero cells give EMPTY.
            elmevio.reportschema.document.RSCells res = elmevio.reportschema.document.RSCells.EMPTY;

            {
                int index = 0, count = r.size();
                int i;
                for (; index < count; ++index)
                {
                    i = index;
                    {
                        res = res.add(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.get(i)));
                    }
                }
            }

            return res;
        }

        private static elmevio.reportschema.document.RSCell map(elmevio.fileformat.types.document.RSCell r)
        {

            // Vertical alignment goes through MapperRSFromFFHelperOne and the background colour
            // through MapperBaseFromFF. The content goes back through this class's content
            // overload, which is the point where grid and table cells recurse into nested content.
            elmevio.reportschema.document.RSCell result = elmevio.reportschema.document.RSCell.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getVAlign()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getBgColor()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getContent()));
            return result;
        }

        /// <summary>
        /// The arguments must follow RSTable.create's order. The column and row collections are
        /// converted independently, so no consistency check is made between them here.
        /// </summary>
        public static elmevio.reportschema.document.RSTable map(elmevio.fileformat.types.document.RSTable r)
        {

            // Alignment, margin and both border sets go through MapperRSFromFFHelperOne and the
            // indent through MapperBaseFromFF. The add-border-thickness flag is copied unchanged.
            elmevio.reportschema.document.RSTable result = elmevio.reportschema.document.RSTable.create(elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getHAlign()), elmevio.fileformat.mapper.helpers.MapperBaseFromFF.map(r.getIndent()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getMargin()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getHorizBorders()), elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperOne.map(r.getVertBorders()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getCols()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getRows()), r.getAddBorderThickness());
            return result;
        }

        private static elmevio.reportschema.document.RSTableCols map(elmevio.fileformat.types.document.RSTableCols r)
        {

            // Same rebuild-from-EMPTY loop as the grid columns: columns keep their stored order,
            // and zero columns give EMPTY.
            elmevio.reportschema.document.RSTableCols rx = elmevio.reportschema.document.RSTableCols.EMPTY;

            {
                int index = 0, count = r.size();
                int i;
                for (; index < count; ++index)
                {
                    i = index;
                    {
                        rx = rx.add(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.get(i)));
                    }
                }
            }

            return rx;
        }

        private static elmevio.reportschema.document.RSTableRows map(elmevio.fileformat.types.document.RSTableRows r)
        {

            // Rows are added in stored order, so row indexes in the model match the saved file.
            elmevio.reportschema.document.RSTableRows rx = elmevio.reportschema.document.RSTableRows.EMPTY;

            {
                int index = 0, count = r.size();
                int i;
                for (; index < count; ++index)
                {
                    i = index;
                    {
                        rx = rx.add(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.get(i)));
                    }
                }
            }

            return rx;
        }

        private static elmevio.reportschema.document.RSTableCells map(elmevio.fileformat.types.document.RSTableCells r)
        {

            // Cells within a row are added in stored order, which keeps their left-to-right
            // sequence.
            elmevio.reportschema.document.RSTableCells rx = elmevio.reportschema.document.RSTableCells.EMPTY;

            {
                int index = 0, count = r.size();
                int i;
                for (; index < count; ++index)
                {
                    i = index;
                    {
                        rx = rx.add(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.get(i)));
                    }
                }
            }

            return rx;
        }

        /// <summary>
        /// The colspan and rowspan are copied unchanged and are not checked against the table's
        /// column and row count.
        /// </summary>
        private static elmevio.reportschema.document.RSTableCell map(elmevio.fileformat.types.document.RSTableCell r)
        {

            // The wrapped cell is converted by the overload in this class that matches the static
            // type getCell returns.
            elmevio.reportschema.document.RSTableCell result = elmevio.reportschema.document.RSTableCell.create(r.getColspan(), r.getRowspan(), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getCell()));
            return result;
        }

        /// <summary>
        /// An absent width stays null after conversion.
        /// </summary>
        private static elmevio.reportschema.document.RSTableCol map(elmevio.fileformat.types.document.RSTableCol r)
        {

            // tryMap keeps an absent width as null.
            elmevio.reportschema.document.RSTableCol result = elmevio.reportschema.document.RSTableCol.create(elmevio.fileformat.mapper.helpers.MapperBaseFromFF.tryMap(r.tryGetWidth()));
            return result;
        }

        private static elmevio.reportschema.document.RSTableRow map(elmevio.fileformat.types.document.RSTableRow r)
        {

            // The row's cells are converted by the matching collection overload in this class,
            // which keeps their stored order.
            elmevio.reportschema.document.RSTableRow result = elmevio.reportschema.document.RSTableRow.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(r.getCells()));
            return result;
        }
    }
}
