/*
 * Pastes clipboard content into a report at a given place, returning the changed report, its shape
 * and, for a caret, the new caret. paste first updates the report's parameters through the
 * remapper, returns an empty result for an empty clipboard, and otherwise dispatches on the kind
 * of place: chart, table and grid places go to ContentPaste, while a caret is handled locally. The
 * caret path splits the target content at the caret, inserts the mapped clipboard elements into
 * the gap, joins the first and last pasted paragraphs with their neighbours where the caret allows
 * it, and runs the paragraph optimiser on the joined paragraphs. Separate grid helpers insert a
 * column into grid headers and borders by copying a neighbouring column.
 */
namespace elmevio.manip.impl.complex.paste {
    
    
    using elmevio.odl.intf.types.erschema;
    using elmevio.reportschema;
    using elmevio.reportschema.clipboard;
    using elmevio.reportschema.document;
    using elmevio.reportschema.@base;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.manip.impl.data;
    using elmevio.manip.impl.err;
    using elmevio.manip.impl.structmanip;
    using elmevio.manip.impl.helpers;
    using elmevio.manip.impl.types;
    
    /// <summary>
    /// Pastes cut paragraphs; non-caret places go through ContentPaste with remapping always on,
    /// and only caret paste is handled here.
    /// </summary>
    public class CutParPaste {
        
        public static elmevio.manip.impl.types.NewManipResult paste(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSPlace place) {
            // The report is replaced by the updated one before any branch, so every path,
            // including the empty-clipboard one, works on the updated report.
            report = elmevio.manip.impl.data.ContentRefUpdater.updateReportParams(report, remapper);
            elmevio.manip.impl.types.NewManipResult result;
            // The emptiness test uses the raw clipboard elements, before any mapping, and the
            // empty result keeps the original place unchanged.
            if (clipboard.getContent().getElems().size() == 0) {
                result = elmevio.manip.impl.complex.paste.PasteResult.build(report, elmevio.manip.impl.types.ManipShape.EMPTY, place);
            } else if (place.isCaret()) {
                result = pasteCutParInCaret(schema, clipboard, remapper, report, place.asCaret());
            } else if (place.isGridVLine()) {
                result = pasteCutParInGridVLine(schema, clipboard, remapper, report, place.asGridVLine());
            } else if (place.isTableCross()) {
                result = pasteCutParInTableCross(schema, clipboard, remapper, report, place.asTableCross());
            } else if (place.isTableVLine()) {
                result = pasteCutParInTableVLine(schema, clipboard, remapper, report, place.asTableVLine());
            } else if (place.isChart()) {
                result = pasteCutParInChart(schema, clipboard, remapper, report, place.asChart());
            } else {
                // Any place kind other than caret, grid vertical line, table cross, table vertical
                // line or chart is treated as a schema inconsistency.
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
        
        /// <summary>
        /// Each non-caret helper rewraps its specific place back into an RSPlace of the same kind,
        /// so ContentPaste receives the general place type.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult pasteCutParInChart(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSChartPlace place) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, clipboard, remapper, report, elmevio.reportschema.selAndPtrs.RSPlace.createChart(place), true);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteCutParInTableVLine(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSTablePlace place) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, clipboard, remapper, report, elmevio.reportschema.selAndPtrs.RSPlace.createTableVLine(place), true);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteCutParInTableCross(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSTablePlace place) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, clipboard, remapper, report, elmevio.reportschema.selAndPtrs.RSPlace.createTableCross(place), true);
            return result;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteCutParInGridVLine(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSGridPlace place) {
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, clipboard, remapper, report, elmevio.reportschema.selAndPtrs.RSPlace.createGridVLine(place), true);
            return result;
        }
        
        /// <summary>
        /// These grid helpers are not called in this class.
        /// </summary>
        private static elmevio.reportschema.document.RSGridPageHeader updateGridPageHeader(elmevio.reportschema.document.RSGridPageHeader h, int col) {
            // Only the inner header of the page header changes; the column insertion itself is
            // done by updateGridHeader.
            elmevio.reportschema.document.RSGridPageHeader result = h.setHeader(updateGridHeader(h.getHeader(), col));
            return result;
        }
        
        private static elmevio.reportschema.document.RSGridHeader updateGridHeader(elmevio.reportschema.document.RSGridHeader h, int col) {
            // The new column copies the borders of the column to its left; column 0 copies the
            // existing first column.
            int col_new = (col == 0 ? 0 : (col-1));
            // The argument get(col_new) is evaluated on the list before insert runs, so for col 0
            // it copies the old first entry, which then shifts to index 1.
            h = h.setHorizBorders(h.getHorizBorders().insert(col, h.getHorizBorders().get(col_new)));
            h = h.setVertBorders(h.getVertBorders().insert(col, h.getVertBorders().get(col_new)));
            // Unlike the borders, the new cell is not copied: it is a fresh top-aligned,
            // transparent cell with empty content.
            h = h.setCells(h.getCells().insert(col, elmevio.reportschema.document.RSCell.create(elmevio.reportschema.document.RSVAlign.createTop(), elmevio.reportschema.@base.Color.createTransparent(), elmevio.manip.impl.helpers.ContentHelper.createEmpty())));
            return h;
        }
        
        private static elmevio.reportschema.document.RSGridBorder updateGridBorder(elmevio.reportschema.document.RSGridBorder border, int col) {
            // Same neighbour rule as updateGridHeader; for col 3 each of the four border lists
            // gets a copy of its entry 2 inserted at index 3.
            int col_new = (col == 0 ? 0 : (col-1));
            border = border.setBottom(border.getBottom().insert(col, border.getBottom().get(col_new)));
            border = border.setMiddle(border.getMiddle().insert(col, border.getMiddle().get(col_new)));
            border = border.setTop(border.getTop().insert(col, border.getTop().get(col_new)));
            border = border.setVertical(border.getVertical().insert(col, border.getVertical().get(col_new)));
            return border;
        }
        
        private static elmevio.manip.impl.types.NewManipResult pasteCutParInCaret(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
            // These flags record which of the two paragraph joins happened, and optimize uses them
            // to decide which paragraphs to improve.
            bool optimizeFirst = false;
            bool optimizeLast = false;
            // The content is looked up by the caret's prefix path, and the same prefix is used at
            // the end to write the changed content back.
            elmevio.reportschema.document.RSContent document_content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
            // Remapping is always applied here, unlike ContentPaste where doRemap controls it.
            elmevio.reportschema.document.RSContent clipboard_content = elmevio.manip.impl.data.DataMapper.mapClipboardContent(schema, clipboard.getContent(), remapper, report, caret.getPrefix(), true);
            // All later edits go through cm; getResult reads the current working content, so
            // indices read from it after a join already reflect the shift.
            elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(document_content, caret.getPrefix());
            // Split is done before the suffix flags are read, but those flags use document_content
            // taken before the split, so positions refer to the unsplit content.
            elmevio.manip.impl.types.SplitInfo splitInfo = cm.splitContent(caret.getSufix(), false);
            bool isSufixBefore = CaretHelper.isBefore(caret.getSufix());
            bool isEmptyContentOnEnd = false;
            // An empty-content suffix counts as being at the end, which later blocks the trailing
            // join; a suffix that is neither empty nor inside is rejected.
            if (caret.getSufix().isEmptyContent()) {
                isEmptyContentOnEnd = true;
            } else if (caret.getSufix().isInside()) {
                isEmptyContentOnEnd = CaretHelper.isAfter(caret.getSufix(), document_content.getElems().get(caret.getSufix().asInside().getPos()));
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            elmevio.reportschema.document.RSContentElems contentElems = clipboard_content.getElems();
            // rpos0 is the index of the first inserted element; the paste occupies rpos0 .. rpos0
            // + count - 1 before any join.
            int rpos0 = splitInfo.getIx();
            for (int i = 0; i < contentElems.size(); i++) {
                // Elements go in one by one at consecutive indices; for a split index 2 and three
                // clipboard elements they land at 2, 3 and 4.
                cm.insertContentElem(contentElems.get(i), splitInfo.getIx() + i);
            }
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufixPtr = caret.getSufix();
            // rposN is the index of the last pasted element; in the example above, 2 + 3 - 1 = 4.
            int rposN = splitInfo.getIx() + contentElems.size() - 1;
            // Without any join the caret ends up at the end of the last pasted element.
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), rposN);
            // This runs after the insertion loop and takes rpos0, so the selection mapping is
            // anchored at the index of the first inserted element.
            cm.mapPasteCondSels(clipboard_content, rpos0);
            // Joining only happens when the caret was inside a paragraph; the last clipboard
            // element must then be a paragraph, otherwise wrongData is thrown.
            if ((contentElems.size() > 0) && (sufixPtr.isInside()) && (sufixPtr.asInside().getElemPtr().isPar())) {
                int rposN_1 = contentElems.size() - 1;
                if (!contentElems.get(rposN_1).isPar()) {
                    throw ManipErrors.wrongData();
                }
                // ix_new_last indexes the last pasted paragraph and ix_old_last the element just
                // before the paste; with rpos0 2 and three elements they are 4 and 1.
                int ix_new_last = rpos0 + rposN_1;
                int ix_old_last = rpos0 - 1;
                // Joining the first pasted paragraph into the previous one shifts every later
                // index down by one, so both rposN and ix_new_last are decremented and the suffix
                // is rebuilt.
                if (contentElems.get(0).isPar() && (ix_old_last >= 0) && cm.getResult().getElems().get(ix_old_last).isPar() && !isSufixBefore) {
                    optimizeFirst = true;
                    cm.joinPar(ix_old_last, false);
                    rposN += -1;
                    ix_new_last += -1;
                    sufix = CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), rposN);
                }
                // The trailing join needs an element after the last pasted one. If the pasted
                // block ends in an empty paragraph, that paragraph merges away and the caret moves
                // to the previous element; otherwise the merged paragraph is optimised.
                if ((ix_new_last < (cm.getResult().getElems().size() - 1)) && cm.getResult().getElems().get(ix_new_last).isPar() && !isEmptyContentOnEnd) {
                    cm.joinPar(ix_new_last, isSufixBefore);
                    // When the leading join already absorbed a single pasted paragraph, rposN is
                    // not decremented a second time; optimizeLast is set instead and optimize then
                    // drops it because both indices match.
                    if (isEmptyParOnEnd(contentElems) && !(optimizeFirst && contentElems.size() == 1)) {
                        rposN += -1;
                        sufix = CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), rposN);
                    } else {
                        optimizeLast = true;
                    }
                }
                caret = caret.setSufix(sufix);
                // ix_old_last and ix_new_last are passed as the first and last indices; with one
                // pasted paragraph and a leading join both equal rpos0 - 1.
                caret = optimize(cm, caret, optimizeFirst, optimizeLast, ix_old_last, ix_new_last);
            } else {
                caret = caret.setSufix(sufix);
            }
            document_content = cm.getResult();
            // The shape comes from cm, so it reflects every insert and join made above.
            return elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), document_content), cm.getShape(), caret);
        }
        
        /// <summary>
        /// Runs the paragraph optimiser on the joined paragraphs, passing the caret through each so
        /// it stays valid. When both joins hit the same paragraph, it is optimised only once.
        /// </summary>
        private static elmevio.reportschema.selAndPtrs.RSCaret optimize(elmevio.manip.impl.structmanip.ContentManip cm, elmevio.reportschema.selAndPtrs.RSCaret caret, bool optimizeFirst, bool optimizeLast, int firstIx, int lastIx) {
            // When no join took place the caret is returned unchanged and no optimiser runs.
            if (optimizeFirst || optimizeLast) {
                if (optimizeFirst) {
                    // For a single pasted paragraph joined on both sides, firstIx and lastIx point
                    // at the same merged paragraph, so the last pass is cleared.
                    if (optimizeLast && (firstIx == lastIx)) {
                        optimizeLast = false;
                    }
                }
                if (optimizeFirst) {
                    elmevio.manip.impl.structmanip.ParManip parManip0 = cm.getParManip(firstIx);
                    // The caret goes into the optimiser and is read back afterwards, so any
                    // positions the optimiser changes are carried into the returned caret.
                    elmevio.manip.impl.structmanip.ParOptimizer po0 = parManip0.getOptimizer(caret, null);
                    po0.improve();
                    caret = po0.getCaret();
                    parManip0.updateOptimizer(po0);
                    // The optimised paragraph is stored back into cm before the last pass, so that
                    // pass sees the result of the first.
                    cm.updatePar(parManip0);
                }
                if (optimizeLast) {
                    elmevio.manip.impl.structmanip.ParManip parManipN = cm.getParManip(lastIx);
                    // The caret passed here is the one already adjusted by the first pass, so the
                    // two passes are chained in order.
                    elmevio.manip.impl.structmanip.ParOptimizer poN = parManipN.getOptimizer(caret, null);
                    poN.improve();
                    caret = poN.getCaret();
                    parManipN.updateOptimizer(poN);
                    cm.updatePar(parManipN);
                }
            }
            return caret;
        }
        
        /// <summary>
        /// Requires a non-empty list; callers check the size first. True only when the last element
        /// is a paragraph with no elements.
        /// </summary>
        private static bool isEmptyParOnEnd(elmevio.reportschema.document.RSContentElems elems) {
            // The last element decides the result; for a list whose final paragraph has no
            // elements the result is true.
            elmevio.reportschema.document.RSContentElem elem = elems.get(elems.size() - 1);
            bool result;
            if (elem.isPar()) {
                result = (elem.asPar().getElems().size() == 0);
            } else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart()) {
                result = false;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
    }
}
