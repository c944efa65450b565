/*
 * Handles the forward-delete key at a caret in a report schema. processDelete reads the caret
 * suffix and descends through deleteInsideContent and deleteInPar to one of three actions:
 * removing a whole content element via ContentElemRemover.removeElem, joining a paragraph with the
 * one after it, or cutting one step of a paragraph's inline content. When nothing follows the
 * caret, the report comes back unchanged with an EMPTY shape. Edits are made on ContentManip and
 * ParManip working copies, which are written back into the report before the result is built.
 */
namespace elmevio.manip.impl.complex.text
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    public class DeleteKeyManip
    {
        /// <summary>
        /// The prefix is the container pointer and the suffix the position within it. An empty
        /// container has nothing to delete, so the caret is returned as is; any suffix kind other
        /// than empty or inside raises inconsistentSchema.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult processDelete(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSCaret caret)
        {
            elmevio.reportschema.selAndPtrs.RSCaretPtr a = caret.getSufix();
            elmevio.manip.impl.types.NewManipResult b;
            if (a.isEmptyContent())
            {
                b = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, caret);
            }
            else if (a.isInside())
            {
                b = deleteInsideContent(report, schema, caret.getPrefix(), a.asInside());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }

            return b;
        }

        /// <summary>
        /// Before an element, delete removes that element; after it, the element at pos+1 goes. If
        /// pos is the last element, nothing changes and the same inside pointer is rebuilt as the
        /// caret.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult deleteInsideContent(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, elmevio.reportschema.selAndPtrs.RSCaretInsidePtr ptr)
        {
            elmevio.manip.impl.types.NewManipResult a;
            if (ptr.getElemPtr().isBeforeElem())
            {
                a = ContentElemRemover.removeElem(report, schema, basePtr, ptr.getPos());
            }
            else if (ptr.getElemPtr().isAfterElem())
            {
                a = (ptr.getPos() != elmevio.manip.impl.structmanip.ReportManip.getContent(report, basePtr).getElems().size() - 1) ? (ContentElemRemover.removeElem(report, schema, basePtr, ptr.getPos() + 1)) : (elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, elmevio.reportschema.selAndPtrs.RSCaret.create(basePtr, elmevio.reportschema.selAndPtrs.RSCaretPtr.createInside(ptr))));
            }
            else if (ptr.getElemPtr().isPar())
            {
                a = deleteInPar(report, schema, basePtr, ptr.getPos(), ptr.getElemPtr().asPar());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }

            return a;
        }

        /// <summary>
        /// Splits paragraph carets into the end-of-paragraph case and the within-paragraph case,
        /// which also needs the element index parPos and the pointer inside that element.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult deleteInPar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, int pos, elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr)
        {
            elmevio.reportschema.document.RSContent a = elmevio.manip.impl.structmanip.ReportManip.getContent(report, basePtr);
            elmevio.reportschema.document.RSPar b = a.getElems().get(pos).asPar();
            elmevio.manip.impl.types.NewManipResult c;
            if (ptr.isParEnd())
            {
                c = tryRemoveAfterPar(report, schema, basePtr, a, pos);
            }
            else if (ptr.isInside())
            {
                c = tryRemoveInsidePar(report, schema, basePtr, a, pos, b, ptr.asInside().getParPos(), ptr.asInside().getParElemPtr());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }

            return c;
        }

        private static elmevio.manip.impl.types.NewManipResult tryRemoveAfterPar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr basePtr, elmevio.reportschema.document.RSContent content, int pos)
        {
            // If pos is not last: a following paragraph is merged by joinPars; otherwise an empty
            // current paragraph is removed itself, else the following element is removed. If pos
            // is last: an empty paragraph is removed, else nothing changes and the caret goes to
            // the end of element pos. Example: with [paragraph "ab", table] and the caret at the
            // paragraph end, the table at index 1 is removed; with [empty paragraph, table], the
            // paragraph is removed instead.
            elmevio.manip.impl.types.NewManipResult a = (pos != content.getElems().size() - 1) ? ((content.getElems().get(pos + 1).isPar()) ? (joinPars(report, basePtr, content, pos)) : ((content.getElems().get(pos).isPar() && content.getElems().get(pos).asPar().getElems().size() == 0) ? (ContentElemRemover.removeElem(report, schema, basePtr, pos)) : (ContentElemRemover.removeElem(report, schema, basePtr, pos + 1)))) : ((content.getElems().get(pos).isPar() && content.getElems().get(pos).asPar().getElems().size() == 0) ? (ContentElemRemover.removeElem(report, schema, basePtr, pos)) : (elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, elmevio.manip.impl.types.ManipShape.EMPTY, elmevio.reportschema.selAndPtrs.RSCaret.create(basePtr, elmevio.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(content, pos)))));
            return a;
        }

        private static elmevio.manip.impl.types.NewManipResult joinPars(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr context, elmevio.reportschema.document.RSContent content, int pos)
        {
            // a is the paragraph's last element index before the join, or -1 if it is empty; it is
            // read before content is replaced by the joined result. Example: 3 elements give a =
            // 2, and the caret is later put at the end of element 2 of the paragraph at pos.
            int a = content.getElems().get(pos).asPar().getElems().size() - 1;
            elmevio.manip.impl.structmanip.ContentManip b = new elmevio.manip.impl.structmanip.ContentManip(content, context);
            b.joinPar(pos, false);
            content = b.getResult();
            elmevio.manip.impl.types.NewManipResult c;
            // An empty paragraph has no element to end at, so the caret goes to the start of the
            // paragraph at pos.
            if (a == -1)
            {
                c = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), b.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToBeginOfPar(pos, content.getElems().get(pos).asPar())));
            }
            else
            {
                elmevio.reportschema.document.RSContentElem d = content.getElems().get(pos);
                if (d.isPar())
                {
                    elmevio.manip.impl.structmanip.ParManip e = b.getParManip(pos);
                    elmevio.reportschema.selAndPtrs.RSCaret f = elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, a, content.getElems().get(pos).asPar().getElems().get(a).getKind()));
                    // The optimizer starts from the caret at the end of element a with no
                    // conditional selection; after improve, the paragraph is written back and the
                    // optimizer's caret is returned, not f.
                    elmevio.manip.impl.structmanip.ParOptimizer g = e.getOptimizer(f, (elmevio.reportschema.document.RSCondSel)null);
                    g.improve();
                    e.updateOptimizer(g);
                    b.updatePar(e);
                    content = b.getResult();
                    c = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), b.getShape(), g.getCaret());
                }
                else
                {
                    // Only a table, grid, iteration, page break or chart is accepted here; any
                    // other kind raises inconsistentSchema.
                    if (!d.isTable() && !d.isGrid() && !d.isIter() && !d.isPageBr() && !d.isChart())
                    {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                    c = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), b.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, a, content.getElems().get(pos).asPar().getElems().get(a).getKind())));
                }
            }

            return c;
        }

        private static elmevio.manip.impl.types.NewManipResult tryRemoveInsidePar(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr context, elmevio.reportschema.document.RSContent content, int pos, elmevio.reportschema.document.RSPar par, int parPos, elmevio.reportschema.selAndPtrs.RSParElemPtr ptr)
        {
            elmevio.manip.impl.types.NewManipResult result;
            // The caret is at the paragraph's very end when it is on the last element and on its
            // right: an other-element's right side, or the right side of a text's last character.
            // Example: with last element "abc", charPos 2 on the right matches. That case is
            // handled like a delete at the paragraph end.
            if (parPos == par.getElems().size() - 1 && (ptr.isOther() && ptr.asOther().isRight() || ptr.isTextPos() && ptr.asTextPos().getSide().isRight() && ptr.asTextPos().getCharPos() == StringImpl.length(par.getElems().get(parPos).getKind().asText()) - 1))
            {
                result = tryRemoveAfterPar(report, schema, context, content, pos);
            }
            else
            {
                elmevio.manip.impl.structmanip.ContentManip a = new elmevio.manip.impl.structmanip.ContentManip(content, context);
                elmevio.manip.impl.structmanip.ParManip b = a.getParManip(pos);
                elmevio.reportschema.selAndPtrs.RSCaretElemPar c = elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, ptr);
                // d is one step after c. Splitting at d first leaves c, which lies before d, still
                // valid for the second split, and the element at e.getIx() is the piece that
                // deleteElems removes.
                elmevio.reportschema.selAndPtrs.RSCaretElemPar d = getNextElemPar(par, c);
                b.split(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(d));
                elmevio.manip.impl.types.SplitInfo e = b.split(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(c));
                // g is taken from the report before anything is written back, and h from the
                // isolated element before it is deleted; extractOuter combines them for
                // CutInliner.inline.
                elmevio.manip.impl.types.DataEnv f = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, context));
                elmevio.manip.impl.types.NewExprDict g = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
                elmevio.manip.impl.types.NewExprDict h = elmevio.manip.impl.common.ExpressionExtractor.extract(b.getResult(), e.getIx(), schema, f);
                b.deleteElems(e.getIx(), e.getIx());
                elmevio.manip.impl.types.NewExprDict i = elmevio.manip.impl.common.ExpressionExtractor.extractOuter(g, h);
                elmevio.reportschema.selAndPtrs.RSCaret j = null;
                elmevio.reportschema.document.RSPar k = b.getResult();
                // The caret goes to the start of the element now at ix, or to the paragraph end
                // when the paragraph is empty or ix is past its last element.
                j = ((k.getElems().size() != 0 && e.getIx() != k.getElems().size()) ? elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToBeginOfParElem(pos, e.getIx(), k.getElems().get(e.getIx()).getKind())) : elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixToParEnd(pos)));
                elmevio.manip.impl.structmanip.ParOptimizer l = b.getOptimizer(j, (elmevio.reportschema.document.RSCondSel)null);
                // improve is given ix and may move the caret, so the caret is read back from the
                // optimizer.
                l.improve(e.getIx());
                j = l.getCaret();
                b.updateOptimizer(l);
                par = b.getResult();
                a.updatePar(b);
                report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, a.getResult());
                report = elmevio.manip.impl.common.CutInliner.inline(g, i, h, report, schema);
                result = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, a.getShape(), j);
            }

            return result;
        }

        /// <summary>
        /// Returns the position one step after ptr in par. For an other-element, left moves to
        /// right and right moves to the next element. For text, charPos advances up to the last
        /// character, then flips to the right side, then moves on. Example "abc": charPos 0 to 1, 1
        /// to 2, 2 left to 2 right, 2 right to the next element.
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSCaretElemPar getNextElemPar(elmevio.reportschema.document.RSPar par, elmevio.reportschema.selAndPtrs.RSCaretElemPar ptr)
        {
            elmevio.reportschema.selAndPtrs.RSParElemPtr a = ptr.getParElemPtr();
            elmevio.reportschema.selAndPtrs.RSCaretElemPar b;
            if (a.isOther())
            {
                if (a.asOther().isLeft())
                {
                    b = ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createOther(elmevio.reportschema.selAndPtrs.Side.createRight()));
                }
                else
                {
                    if (ptr.getParPos() == par.getElems().size() - 1)
                    {
                        throw elmevio.manip.impl.err.ManipErrors.internalError();
                    }

                    // It recurses from the start of the next element instead of returning that
                    // start, so the result lands one step inside it. The last element has no next
                    // element and raises internalError; tryRemoveInsidePar sends that case to
                    // tryRemoveAfterPar first.
                    b = getNextElemPar(par, elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() + 1, elmevio.manip.impl.helpers.SelHelper.createKindToBeginOfParElem(par.getElems().get(ptr.getParPos() + 1).getKind())));
                }
            }
            else
            {
                if (!a.isTextPos())
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }

                elmevio.reportschema.selAndPtrs.RSParTextPtr c = a.asTextPos();
                // d is the index of the last character; the side is kept when charPos advances.
                int d = StringImpl.length(par.getElems().get(ptr.getParPos()).getKind().asText()) - 1;
                if (c.getCharPos() < d)
                {
                    b = ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createTextPos(c.setCharPos(c.getCharPos() + 1)));
                }
                else
                {
                    if (c.getSide().isLeft())
                    {
                        return ptr.setParElemPtr(elmevio.reportschema.selAndPtrs.RSParElemPtr.createTextPos(c.setSide(elmevio.reportschema.selAndPtrs.Side.createRight())));
                    }

                    if (ptr.getParPos() == par.getElems().size() - 1)
                    {
                        throw elmevio.manip.impl.err.ManipErrors.internalError();
                    }

                    b = getNextElemPar(par, elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() + 1, elmevio.manip.impl.helpers.SelHelper.createKindToBeginOfParElem(par.getElems().get(ptr.getParPos() + 1).getKind())));
                }
            }

            return b;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object a = base.MemberwiseClone();
            return a;
        }

        /// <summary>
        /// The text comes from ObjectImpl.jloToString.
        /// </summary>
        [JavaFlags(4227073)]
        public override string ToString()
        {
            string a = ObjectImpl.jloToString(this);
            return a;
        }
    }
}
