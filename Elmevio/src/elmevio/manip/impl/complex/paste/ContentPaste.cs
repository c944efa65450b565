/*
 * Pastes clipboard content into a report at a place, which may be a caret, a grid vertical line, a
 * table cross, a table vertical line, or a chart. paste first updates report parameters from the
 * remapper and returns an empty-shaped result for an empty clipboard. Otherwise it dispatches on
 * the kind of place, handing every kind except the caret to TablePaste, GridPaste or ChartPaste.
 * The caret case splits the target content at the caret, inserts the clipboard elements there, and
 * joins paragraphs at both seams. It then returns the new report with the caret after the pasted
 * material.
 */
namespace elmevio.manip.impl.complex.paste {
    
    
    using elmevio.odl.intf.types.erschema;
    using elmevio.reportschema;
    using elmevio.reportschema.clipboard;
    using elmevio.reportschema.document;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.manip.impl.data;
    using elmevio.manip.impl.err;
    using elmevio.manip.impl.structmanip;
    using elmevio.manip.impl.helpers;
    using elmevio.manip.impl.types;
    
    public class ContentPaste {
        
        public static elmevio.manip.impl.types.NewManipResult paste(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSPlace place, bool doRemap) {
            // Report parameters are updated from the remapper before any branch runs, even when
            // doRemap is false or the clipboard is empty, so each branch works on the updated
            // report.
            report = elmevio.manip.impl.data.ContentRefUpdater.updateReportParams(report, remapper);
            elmevio.manip.impl.types.NewManipResult result;
            if (clipboard.getContent().getElems().size() == 0) {
                result = elmevio.manip.impl.complex.paste.PasteResult.build(report, elmevio.manip.impl.types.ManipShape.EMPTY, place);
            } else if (place.isCaret()) {
                result = pasteContentInCaret(schema, clipboard, remapper, report, place.asCaret(), doRemap);
            } else if (place.isGridVLine()) {
                result = pasteContentInGridVLine(schema, clipboard, remapper, report, place.asGridVLine(), doRemap);
            } else if (place.isTableCross()) {
                result = pasteContentInTableCross(schema, clipboard, remapper, report, place.asTableCross(), doRemap);
            } else if (place.isTableVLine()) {
                result = pasteContentInTableVLine(schema, clipboard, remapper, report, place.asTableVLine(), doRemap);
            } else if (place.isChart()) {
                result = pasteContentInChart(schema, clipboard, remapper, report, place.asChart(), doRemap);
            } else {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return result;
        }
        
        /// <summary>
        /// This and the other three non-caret helpers pass their arguments unchanged to the
        /// matching paste class.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult pasteContentInChart(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSChartPlace place, bool doRemap) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ChartPaste.pasteContentInChart(schema, clipboard, remapper, report, place, doRemap);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteContentInTableVLine(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSTablePlace place, bool doRemap) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.TablePaste.pasteContentInTableVLine(schema, clipboard, remapper, report, place, doRemap);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteContentInTableCross(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSTablePlace place, bool doRemap) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.TablePaste.pasteContentInTableCross(schema, clipboard, remapper, report, place, doRemap);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteContentInGridVLine(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSGridPlace place, bool doRemap) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.GridPaste.pasteContentInGridVLine(schema, clipboard, remapper, report, place, doRemap);
            return result;
        }
        
        /// <summary>
        /// Inserts all clipboard elements at the caret. When ContentManip allows it, the first
        /// pasted element is then merged with the element before the caret and the last one with
        /// the element after it. isSufixBefore gates the leading join, and isEmptyContentOnEnd
        /// suppresses the trailing one.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult pasteContentInCaret(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret, bool doRemap) {
            // This is always true, so the XORs below simply invert both flags when the caret sits
            // in an empty paragraph.
            bool isSufixAfterPar = true;
            elmevio.reportschema.document.RSContent document_content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
            elmevio.reportschema.document.RSContent clipboard_content = clipboard.getContent();
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(document_content, caret.getPrefix());
            int ix = 0;
            bool isSufixBefore = CaretHelper.isBefore(caret.getSufix());
            bool isEmptyContentOnEnd = false;
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufixPtr = caret.getSufix();
            // A caret in empty content has nothing after it to join with. For a caret inside an
            // element, the element's index is recorded, and whether the caret lies after that
            // element decides the trailing join.
            if (sufixPtr.isEmptyContent()) {
                isEmptyContentOnEnd = true;
            } else if (sufixPtr.isInside()) {
                ix = sufixPtr.asInside().getPos();
                isEmptyContentOnEnd = CaretHelper.isAfter(caret.getSufix(), document_content.getElems().get(ix));
                // sufix wskazuje na pusty akapit, trzeba to uwzgldni
                if (cm.isEmptyPar(ix)) {
                    isEmptyContentOnEnd ^= isSufixAfterPar;
                    isSufixBefore ^= isSufixAfterPar;
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            if (doRemap) {
                // Remapping targets the caret's content, which is also the content the elements
                // are inserted into.
                clipboard_content = elmevio.manip.impl.data.DataMapper.mapClipboardContent(schema, clipboard_content, remapper, report, caret.getPrefix(), true);
            }
            // splitInfo.getIx() is the index at which the first pasted element is inserted, and
            // every later index is computed from it.
            elmevio.manip.impl.types.SplitInfo splitInfo = cm.splitContent(caret.getSufix(), false, true);
            elmevio.reportschema.document.RSContentElems contentElems = clipboard_content.getElems();
            bool isMainContent = caret.getPrefix().getKind().isMainContent();
            int linesFromEnds = 0;
            int ixDiffDepOnPgB = 0;
            // Skipped page breaks shift later elements back. With split index 4 and clipboard
            // [par, pageBr, par] outside the main content, the paragraphs land at 4 and at 4 + 2 -
            // 1 = 5, and ixDiffDepOnPgB ends as 1.
            for (int i = 0; i < contentElems.size(); i++) {
                elmevio.reportschema.document.RSContentElem contentElem = contentElems.get(i);
                if (contentElem.isPageBr() && !isMainContent) // filter pageBr for non maincontent
                {
                    ixDiffDepOnPgB++;
                    continue;
                }
                cm.insertContentElem(contentElem, splitInfo.getIx() + i - ixDiffDepOnPgB);
            }
            // This runs after all inserts and receives the same start index the elements were
            // inserted from.
            cm.mapPasteCondSels(clipboard_content, splitInfo.getIx());
            // When the caret is not before its element, the first pasted element is joined with
            // the one before it. A successful join leaves one element fewer, so linesFromEnds
            // becomes 1 and the index of the last pasted element moves back by one.
            if (!isSufixBefore) {
                linesFromEnds = !cm.checkAndJoinPar(splitInfo.getIx()-1, false) ? 0 : 1;
            }
            // This is the index of the last pasted element. In the example above it is 4 + 3 - 1 -
            // 0 - 1 = 5 without a leading join, or 4 after one. The suffix is taken before the
            // trailing join below.
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), splitInfo.getIx() + contentElems.size() - 1 - linesFromEnds-ixDiffDepOnPgB);
            // The trailing join merges the last pasted element with the element that followed the
            // caret, and is skipped when isEmptyContentOnEnd is set.
            if (!isEmptyContentOnEnd) {
                cm.checkAndJoinPar(splitInfo.getIx() + contentElems.size() - 1 - linesFromEnds-ixDiffDepOnPgB, true);
            }
            document_content = cm.getResult();
            // The rebuilt content replaces the content at the caret prefix, and the returned caret
            // keeps its prefix while taking the new suffix.
            return elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), document_content), cm.getShape(), caret.setSufix(sufix));
        }
    }
}
