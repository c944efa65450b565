 /*
  * Adds, removes or toggles the header, footer, page header and page footer rows of an iteration
  * element picked by a report selection, and returns the changed report with a new selection. Each
  * public entry point finds the selection's enclosing content and element position through
  * SelHelper and uses tryGetIter to check that the element is an iteration. It then edits the
  * element through an IterManip obtained from a ContentManip. Results are written back in a fixed
  * order: IterManip result, ContentManip.updateIter, ContentManip result, then
  * ReportManip.changeRSContent. Finally, apply swaps the caller's selection for one spanning the
  * whole edited iteration; all methods are static and keep no state between calls.
  */
 using RS=elmevio.reportschema.document.RSContent;
 using elmevio.reportschema.document;
 using ReportSchema=elmevio.reportschema.document.ReportSchema;
 using RSContentElemPtr=elmevio.reportschema.selAndPtrs.RSContentElemPtr;
using RSIterRow=elmevio.reportschema.document.RSIterRow;
using RSReportContPtr=elmevio.reportschema.selAndPtrs.RSReportContPtr;
using RSSel=elmevio.reportschema.selAndPtrs.RSSel;
using RSIterEdge=elmevio.reportschema.selAndPtrs.RSIterEdge;
using RSIterSel=elmevio.reportschema.selAndPtrs.RSIterSel;
using Integer=java.lang.Integer;
 using elmevio.manip.impl.types;

namespace elmevio.manip.impl.simple.headers
{
    public class IterHeadersManip
    {
        /// <summary>
        /// Looks up the element that encloses the selection and returns it as an iteration. It
        /// returns null for a grid, page break, paragraph, table or chart. A missing context throws
        /// wrongData, a missing position throws internalError, and any other element kind throws
        /// inconsistentSchema. Both SelHelper lookups here pass true as the second argument, while
        /// the callers pass false.
        /// </summary>
        private static RSIter tryGetIter(ReportSchema report, RSSel sel)
        {
            RSReportContPtr context = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperContext(sel, true);
            if (context == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }

            RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
            Integer pos = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperPos(sel, true);
            if (pos == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }

            // The position indexes the content's element list directly, and the element found
            // there decides which branch below is taken.
            RSContentElem el = content.getElems().get(pos.intValue());
            RSIter it;
            if (el.isGrid())
            {
                it = null;
            }
            else if (el.isIter())
            {
                it = el.asIter();
            }
            else if (el.isPageBr())
            {
                it = null;
            }
            else if (el.isPar())
            {
                it = null;
            }
            else if (el.isTable())
            {
                it = null;
            }
            else if (el.isChart())
            {
                it = null;
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }

            return it;
        }

        /// <summary>
        /// Inserts an empty row of the kind named by row into the selected iteration. Header and
        /// footer rows take the empty content as is, while page header and page footer rows take it
        /// wrapped by RSPageHeader.create with false as its first argument. A detail row throws
        /// wrongData.
        /// </summary>
        public static NewManipResult showHeader(ReportSchema report, RSSel sel, RSIterEdge row)
        {
            RSIter it = tryGetIter(report, sel);
            // Context and position are looked up again with false as the flag, and these are the
            // values that address the element being edited and written back.
            RSReportContPtr context = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperContext(sel, false);
            if (context == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
            Integer pos = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperPos(sel, false);
            if (pos == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }

            elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, context);
            elmevio.manip.impl.structmanip.IterManip iterManip = contentManip.getIterManip(pos.intValue());

            NewManipResult result;
            // If tryGetIter returned null, for example for a table, the result wraps the report
            // unchanged through ResultHelper.createEmpty and no insert happens.
            if (it == null)
            {
                result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
            }
            else
            {
                if (row.isHeader())
                {
                    iterManip.insertHeader(createEmpty());
                }
                else if (row.isFooter())
                {
                    iterManip.insertFooter(createEmpty());
                }
                else if (row.isPageHeader())
                {
                    iterManip.insertPageHeader(RSPageHeader.create(false,createEmpty()));
                }
                else if (row.isPageFooter())
                {
                    iterManip.insertPageFooter(RSPageHeader.create(false,createEmpty()));
                }
                else if (row.isDetail())
                {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }

                // The edited iteration is read first so apply can build the new selection from it.
                // updateIter then hands the edit to the content manager before that manager's
                // result is read.
                it = iterManip.getResult();
                contentManip.updateIter(iterManip);
                content = contentManip.getResult();
                // The edited content goes back at the same context, and apply receives the report
                // returned here.
                report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content);
                result = apply(report, sel, contentManip.getShape(), context, pos, it);
            }
            return result;
        }

        /// <summary>
        /// Ignores the incoming selection and builds one that runs from the begin pointer to the
        /// end pointer of the edited iteration, at the same context and element position. It then
        /// packages that selection with the report and the content manager's shape.
        /// </summary>
        private static NewManipResult apply(ReportSchema report, RSSel sel, ManipShape shape, RSReportContPtr context, Integer pos, RSIter it)
        {
            RSIterRow beforeIter = elmevio.manip.impl.helpers.SelHelper.createPtrToBeginOfIter(it);
            RSIterRow afterIter = elmevio.manip.impl.helpers.SelHelper.createPtrToEndOfIter(it);
            sel = RSSel.createIter(RSIterSel.create(RSContentElemPtr.create(context, pos.intValue()), beforeIter, afterIter));

            NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createWithSel(report, shape, sel);
            return result;
        }

        /// <summary>
        /// Supplies the empty content used as the body of each header or footer row that showHeader
        /// inserts.
        /// </summary>
        private static RS createEmpty()
        {
            RS rs = elmevio.manip.impl.helpers.ContentHelper.createEmpty();
            return rs;
        }

        /// <summary>
        /// Mirrors showHeader but removes the row of the given kind instead of inserting it. It
        /// throws wrongData for a detail row and returns the report unchanged when the element is
        /// not an iteration.
        /// </summary>
        public static NewManipResult removeHeader(ReportSchema report, RSSel sel, RSIterEdge row)
        {
            RSIter it = tryGetIter(report, sel);
            RSReportContPtr context = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperContext(sel, false);
            if (context == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
            Integer pos = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperPos(sel, false);
            if (pos == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }

            elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, context);
            elmevio.manip.impl.structmanip.IterManip iterManip = contentManip.getIterManip(pos.intValue());

            NewManipResult result;
            if (it == null)
            {
                result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
            }
            else
            {
                if (row.isHeader())
                {
                    iterManip.removeHeader();
                }
                else if (row.isFooter())
                {
                    iterManip.removeFooter();
                }
                else if (row.isPageHeader())
                {
                    iterManip.removePageHeader();
                }
                else if (row.isPageFooter())
                {
                    iterManip.removePageFooter();
                }
                else if (row.isDetail())
                {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }

                // Uses the same write-back order as showHeader: iteration result, updateIter,
                // content result, then changeRSContent.
                it = iterManip.getResult();
                contentManip.updateIter(iterManip);
                content = contentManip.getResult();
                report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content);
                result = apply(report, sel, contentManip.getShape(), context, pos, it);
            }
            return result;
        }

        /// <summary>
        /// Calls showHide with first set to true, which routes to
        /// IterManip.showHideFirstPageHeader.
        /// </summary>
        public static NewManipResult showHideFirstPageHeader(ReportSchema report, RSSel sel)
        {
            NewManipResult result = showHide(report, sel, true);
            return result;
        }

        /// <summary>
        /// Calls showHide with first set to false, which routes to
        /// IterManip.showHideLastPageFooter.
        /// </summary>
        public static NewManipResult showHideLastPageFooter(ReportSchema report, RSSel sel)
        {
            NewManipResult result = showHide(report, sel, false);
            return result;
        }

        /// <summary>
        /// Serves as the shared toggle path for both public show/hide methods. It resolves context
        /// and position with false as the flag, calls the toggle chosen by first, and writes back
        /// in the same order as showHeader.
        /// </summary>
        private static NewManipResult showHide(ReportSchema report, RSSel sel, bool first)
        {
            RSIter it = tryGetIter(report, sel);
            RSReportContPtr context = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperContext(sel, false);
            if (context == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
            Integer pos = elmevio.manip.impl.helpers.SelHelper.tryGetIterSuperPos(sel, false);
            if (pos == null)
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }

            elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, context);
            elmevio.manip.impl.structmanip.IterManip iterManip = contentManip.getIterManip(pos.intValue());

            if (first)
            {
                iterManip.showHideFirstPageHeader();
            }
            else
            {
                iterManip.showHideLastPageFooter();
            }

            // The iteration read here is the one apply spans with the returned selection.
            it = iterManip.getResult();
            contentManip.updateIter(iterManip);
            content = contentManip.getResult();
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content);
            NewManipResult result = apply(report, sel, contentManip.getShape(), context, pos, it);
            return result;
        }
    }
}
