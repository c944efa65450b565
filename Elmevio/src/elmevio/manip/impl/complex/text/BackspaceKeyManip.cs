/*
 * Handles the backspace key on a report caret: processBackspace reads the caret's suffix and
 * dispatches through content-level, paragraph-level and in-paragraph handlers that return the new
 * report, a shape and a caret. Between content elements, the element before the caret is removed
 * through ContentElemRemover. At a paragraph start, a preceding paragraph is joined to the current
 * one, or any other preceding element is removed. Inside a paragraph, the piece just before the
 * caret is cut out with ParManip. Where nothing lies earlier, the report is returned unchanged
 * with shape EMPTY, and unexpected pointer kinds throw inconsistentSchema.
 */
namespace elmevio.manip.impl.complex.text
{
    public class BackspaceKeyManip
    {
        public static elmevio.manip.impl.types.NewManipResult processBackspace(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSCaret caret)
        {
            // The suffix says where inside the content the caret sits; the prefix locates that
            // content in the report and is passed on as basePtr.
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
            elmevio.manip.impl.types.NewManipResult retval;
            // An empty content has nothing to delete, so the same report and caret come back with
            // shape EMPTY.
            if (sufix.isEmptyContent())
                retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, caret);
            else if (sufix.isInside())
                retval = backspaceInsideContent(report, schema, caret.getPrefix(), sufix.asInside());
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        private static elmevio.manip.impl.types.NewManipResult backspaceInsideContent(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, elmevio.reportschema.selAndPtrs.RSCaretInsidePtr ptr)
        {
            elmevio.manip.impl.types.NewManipResult retval;
            // Pos is the index of the content element the caret is attached to. After an element,
            // backspace deletes that element itself; before one, it deletes the element at pos -
            // 1, so a caret before element 3 removes element 2.
            if (ptr.getElemPtr().isAfterElem())
                retval = elmevio.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, ptr.getPos());
            else if (ptr.getElemPtr().isBeforeElem())
                if (ptr.getPos() == 0)
                    retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, elmevio.reportschema.selAndPtrs.RSCaret.create(basePtr, elmevio.reportschema.selAndPtrs.RSCaretPtr.createInside(ptr)));
                else
                    retval = elmevio.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, (ptr.getPos() - 1));
            else if (ptr.getElemPtr().isPar())
                retval = backspaceInPar(report, schema, basePtr, ptr.getPos(), ptr.getElemPtr().asPar());
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        private static elmevio.manip.impl.types.NewManipResult backspaceInPar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, int pos, elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr)
        {
            // The content is read from the report at basePtr, and element pos is taken as a
            // paragraph because the pointer kind is par.
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, basePtr);
            elmevio.reportschema.document.RSPar par = content.getElems().get(pos).asPar();
            elmevio.manip.impl.types.NewManipResult retval;
            // At the paragraph end, backspace acts on the last paragraph element, addressed by a
            // pointer to its end; with 3 elements that is index 2. An empty paragraph has no such
            // element, so it is handled like a caret at its start.
            if (ptr.isParEnd())
                if (par.getElems().size() == 0)
                    retval = tryRemoveBeforePar(report, schema, basePtr, content, pos);
                else
                    retval = tryRemoveInsidePar(report, schema, basePtr, content, pos, par, par.getElems().size() - 1, elmevio.manip.impl.helpers.SelHelper.createKindToEndOfParElem(par.getElems().get(par.getElems().size() - 1).getKind()));
            else if (ptr.isInside())
                retval = tryRemoveInsidePar(report, schema, basePtr, content, pos, par, ptr.asInside().getParPos(), ptr.asInside().getParElemPtr());
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        private static elmevio.manip.impl.types.NewManipResult tryRemoveBeforePar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, elmevio.reportschema.document.RSContent content, int pos)
        {
            elmevio.manip.impl.types.NewManipResult retval;
            // At the first content element there is nothing earlier, so only the caret moves to
            // the start of that element. Otherwise a preceding paragraph is merged with this one,
            // and any other preceding element is removed whole.
            if (pos == 0)
                retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, elmevio.reportschema.selAndPtrs.RSCaret.create(basePtr, elmevio.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(content, pos)));
            else if (content.getElems().get(pos - 1).isPar())
                retval = joinPars(report, basePtr, content, pos - 1);
            else
                retval = elmevio.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos - 1);
            return retval;
        }

        private static elmevio.manip.impl.types.NewManipResult joinPars(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr context, elmevio.reportschema.document.RSContent content, int pos)
        {
            // firstTail is the index of the last element of the first paragraph, taken before the
            // join so it still marks the seam in the merged paragraph; it is -1 when that
            // paragraph is empty.
            int firstTail = content.getElems().get(pos).asPar().getElems().size() - 1;
            elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, context);
            // joinPar merges paragraph pos with the following one; content must be re-read from
            // contentManip, because the local value is the content before the join.
            contentManip.joinPar(pos, false);
            content = contentManip.getResult();
            elmevio.manip.impl.types.NewManipResult retval;
            // With an empty first paragraph the caret simply goes to the start of the merged
            // paragraph.
            if (firstTail == (-1))
                retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), contentManip.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToBeginOfPar(pos, content.getElems().get(pos).asPar())));
            else
            {
                elmevio.reportschema.document.RSContentElem elem = content.getElems().get(pos);
                if (elem.isPar())
                {
                    elmevio.manip.impl.structmanip.ParManip parManip = contentManip.getParManip(pos);
                    // The caret is placed at the end of element firstTail, the seam between the
                    // two former paragraphs; if the first paragraph had 3 elements, it sits after
                    // element 2.
                    elmevio.reportschema.selAndPtrs.RSCaret newCaret = elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, firstTail, content.getElems().get(pos).asPar().getElems().get(firstTail).getKind()));
                    // The optimizer may rework the merged elements, so the returned caret comes
                    // from it rather than newCaret. Its result has to go back through
                    // updateOptimizer and updatePar before content is read again.
                    elmevio.manip.impl.structmanip.ParOptimizer optimizer = parManip.getOptimizer(newCaret, null);
                    optimizer.improve();
                    parManip.updateOptimizer(optimizer);
                    contentManip.updatePar(parManip);
                    content = contentManip.getResult();
                    retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), contentManip.getShape(), optimizer.getCaret());
                }
                else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
                    retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), contentManip.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, firstTail, content.getElems().get(pos).asPar().getElems().get(firstTail).getKind())));
                else
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return retval;
        }

        private static elmevio.manip.impl.types.NewManipResult tryRemoveInsidePar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr context, elmevio.reportschema.document.RSContent content, int pos, elmevio.reportschema.document.RSPar par, int parPos, elmevio.reportschema.selAndPtrs.RSParElemPtr ptr)
        {
            elmevio.manip.impl.types.NewManipResult retval;
            // At the very start of the paragraph (first element, left side, and character 0 for
            // text) there is no earlier position inside it, so the content level handles the key.
            // This also keeps getPrevElemPar from reaching its error case on the first element.
            if (parPos == 0 && ((ptr.isOther() && ptr.asOther().isLeft()) || (ptr.isTextPos() && ptr.asTextPos().getSide().isLeft() && ptr.asTextPos().getCharPos() == 0)))
                retval = tryRemoveBeforePar(report, schema, context, content, pos);
            else
            {
                elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, context);
                elmevio.manip.impl.structmanip.ParManip parManip = contentManip.getParManip(pos);
                // delElem is the caret position and prevElem the position one step before it, both
                // computed on the unsplit par. For text at charPos 2, prevElem is charPos 1, so
                // one character lies between them.
                elmevio.reportschema.selAndPtrs.RSCaretElemPar delElem = elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, ptr);
                elmevio.reportschema.selAndPtrs.RSCaretElemPar prevElem = getPrevElemPar(par, delElem);
                // Cutting at delElem and then at prevElem leaves the piece to delete as an element
                // of its own, whose index the second SplitInfo reports.
                parManip.split(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(delElem));
                elmevio.manip.impl.types.SplitInfo split = parManip.split(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(prevElem));
                // splitPar is captured before deleteElems so the expressions of the removed piece
                // can still be extracted from it at split.getIx().
                elmevio.reportschema.document.RSPar splitPar = parManip.getResult();
                parManip.deleteElems(split.getIx(), split.getIx());
                elmevio.manip.impl.types.DataEnv env = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, context));
                // reportDict covers the whole report, replacedDict the removed piece in the data
                // environment of this content, and outsideDict is derived from both by
                // extractOuter; all three go to CutInliner once the edit is in the report.
                elmevio.manip.impl.types.NewExprDict reportDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
                elmevio.manip.impl.types.NewExprDict replacedDict = elmevio.manip.impl.common.ExpressionExtractor.extract(splitPar, split.getIx(), schema, env);
                elmevio.manip.impl.types.NewExprDict outsideDict = elmevio.manip.impl.common.ExpressionExtractor.extractOuter(reportDict, replacedDict);
                elmevio.reportschema.selAndPtrs.RSCaret newCaret = null;
                elmevio.reportschema.document.RSPar newPar = parManip.getResult();
                // After the deletion, split.getIx() indexes the element that followed the removed
                // piece. If there is none, because the paragraph is now empty or the piece was
                // last, the caret goes to the paragraph end; otherwise it goes to the start of
                // that element.
                if (newPar.getElems().size() == 0 || split.getIx() == newPar.getElems().size())
                    newCaret = elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToParEnd(pos));
                else
                    newCaret = elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToBeginOfParElem(pos, split.getIx(), newPar.getElems().get(split.getIx()).getKind()));
                // improve is aimed at the deletion index, and the caret is re-read from the
                // optimizer because it may rework the elements around it.
                elmevio.manip.impl.structmanip.ParOptimizer optimizer = parManip.getOptimizer(newCaret, null);
                optimizer.improve(split.getIx());
                newCaret = optimizer.getCaret();
                parManip.updateOptimizer(optimizer);
                par = parManip.getResult();
                // The edit is passed upward in order: paragraph into content, content into the
                // report, then the report through CutInliner with the three dictionaries.
                contentManip.updatePar(parManip);
                report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, contentManip.getResult());
                report = elmevio.manip.impl.common.CutInliner.inline(reportDict, outsideDict, replacedDict, report, schema);
                retval = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, contentManip.getShape(), newCaret);
            }
            return retval;
        }

        /// <summary>
        /// Returns the caret position one step before ptr in par; tryRemoveInsidePar uses it as the
        /// start of the range that backspace removes.
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSCaretElemPar getPrevElemPar(elmevio.reportschema.document.RSPar par, elmevio.reportschema.selAndPtrs.RSCaretElemPar ptr)
        {
            elmevio.reportschema.selAndPtrs.RSParElemPtr elemPtr = ptr.getParElemPtr();
            elmevio.reportschema.selAndPtrs.RSCaretElemPar retval;
            if (elemPtr.isOther())
            {
                // The right side of a non-text element steps to its left side, so the whole
                // element lies between the two positions. From the left side the pointer moves to
                // the end of the previous element and recurses to step back once more; each
                // recursion lowers parPos, so it ends.
                if (elemPtr.asOther().isRight())
                    retval = ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createOther(elmevio.reportschema.selAndPtrs.Side.createLeft()));
                else if (ptr.getParPos() == 0)
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                else
                    retval = getPrevElemPar(par, elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() - 1, elmevio.manip.impl.helpers.SelHelper.createKindToEndOfParElem(par.getElems().get(ptr.getParPos() - 1).getKind())));
            }
            else if (elemPtr.isTextPos())
            {
                elmevio.reportschema.selAndPtrs.RSParTextPtr textPtr = elemPtr.asTextPos();
                // Text steps back one character while charPos is above 0. At 0, a right side
                // becomes the left side, and a left side continues into the previous element as
                // above. Stepping back from the left side of element 0 throws internalError.
                if (textPtr.getCharPos() > 0)
                    retval = ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createTextPos(textPtr.setCharPos(textPtr.getCharPos() - 1)));
                else if (textPtr.getSide().isRight())
                    retval = ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createTextPos(textPtr.setSide(elmevio.reportschema.selAndPtrs.Side.createLeft())));
                else if (ptr.getParPos() == 0)
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                else
                    retval = getPrevElemPar(par, elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() - 1, elmevio.manip.impl.helpers.SelHelper.createKindToEndOfParElem(par.getElems().get(ptr.getParPos() - 1).getKind())));
            }
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }
    }
}
