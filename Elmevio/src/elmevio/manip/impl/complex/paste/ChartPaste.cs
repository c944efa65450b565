/*
 * Pastes clipboard content into an existing chart by turning a single pasted expression into a new
 * chart series. pasteContentInChart checks that the target position holds a chart and optionally
 * remaps the clipboard. It accepts only a clipboard made of one paragraph, and
 * pasteNormalContentAsSerie then accepts only a paragraph holding one expression element. addSerie
 * builds the series with default styling, and getResult writes the changed chart back at the same
 * position and places the caret after it. Every other accepted input yields an empty result from
 * ResultHelper.createEmpty.
 */
namespace elmevio.manip.impl.complex.paste {
    
    
    using elmevio.odl.intf.types.erschema;
    using elmevio.reportschema;
    using elmevio.reportschema.clipboard;
    using elmevio.reportschema.document;
    using elmevio.reportschema.@base;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.manip.impl.common;
    using elmevio.manip.impl.data;
    using elmevio.manip.impl.err;
    using elmevio.manip.impl.structmanip;
    using elmevio.manip.impl.helpers;
    using elmevio.manip.impl.types;
    
    public class ChartPaste {
        
        private const System.String NEW_SERIE_NAME = "Nowa Seria";
        
        /// <summary>
        /// The chart pointer's position must address a chart: element kinds the schema knows but
        /// that are not charts raise wrongData, and an unrecognised kind raises inconsistentSchema.
        /// When doRemap is set, the clipboard content is mapped against the report and the content
        /// that holds the chart.
        /// </summary>
        public static elmevio.manip.impl.types.NewManipResult pasteContentInChart(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.ContentClipboardExt clipboard, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSChartPlace place, bool doRemap) {
            elmevio.reportschema.document.RSContent document_content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, place.getChartPtr().getContent());
            int pos = place.getChartPtr().getPos();
            elmevio.reportschema.document.RSContentElem elem = document_content.getElems().get(pos);
            elmevio.reportschema.document.RSChart chart = null;
            if (elem.isChart()) {
                chart = elem.asChart();
            }
            else if (elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isGrid()) {
                throw ManipErrors.wrongData();
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            elmevio.reportschema.document.RSContent content = clipboard.getContent();
            if (doRemap) {
                content = elmevio.manip.impl.data.DataMapper.mapClipboardContent(schema, clipboard.getContent(), remapper, report, place.getChartPtr().getContent(), true);
            }
            elmevio.manip.impl.types.NewManipResult result;
            // A clipboard with zero or several elements is not pasted, and the report comes back
            // unchanged inside an empty result.
            if (content.getElems().size() != 1) {
                result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
            }
            else {
                elmevio.reportschema.document.RSContentElem concElem = content.getElems().get(0);
                if (concElem.isPar()) {
                    result = pasteNormalContentAsSerie(concElem.asPar(), report, place.getChartPtr(), chart);
                }
                else if (concElem.isTable() || concElem.isIter() || concElem.isPageBr() || concElem.isGrid() || concElem.isChart()) {
                    result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
                }
                else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Converts a paragraph into a series only when it holds exactly one element and that
        /// element is an expression. Text, breaks, tabs, images, non-breaking spaces and anchors
        /// give an empty result, as do paragraphs of several or zero elements, and an unknown kind
        /// throws inconsistentSchema.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult pasteNormalContentAsSerie(elmevio.reportschema.document.RSPar par, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr, elmevio.reportschema.document.RSChart chart) {
            elmevio.manip.impl.types.NewManipResult result;
            if (par.getElems().size() == 1) {
                elmevio.reportschema.document.RSParElem parElem = par.getElems().get(0);
                elmevio.reportschema.document.RSParElemKind kind = parElem.getKind();
                if (kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isText() || kind.isAnchor()) {
                    result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
                }
                else if (kind.isExpr()) {
                    chart = addSerie(chart, kind.asExpr());
                    result = getResult(chart, report, ptr);
                }
                else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else {
                result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
            }
            return result;
        }
        
        /// <summary>
        /// Appends one series for the expression text, labelled with its 1-based index: a chart
        /// already holding 2 series gets the label "3". Line style and font come from ChartConfig
        /// defaults, the colour is the default serie colour, and the caller uses the chart returned
        /// by setSeries.
        /// </summary>
        private static elmevio.reportschema.document.RSChart addSerie(elmevio.reportschema.document.RSChart chart, elmevio.reportschema.document.FormatExpr expr) {
            elmevio.reportschema.document.RSChartLabel label = elmevio.reportschema.document.RSChartLabel.create(System.Convert.ToString(chart.getSeries().size() + 1), ChartConfig.DEFAULT_RSFONT);
            elmevio.reportschema.@base.RSBorderLine borderLine = ChartConfig.DEFAULT_SERIE_LINESTYLE;
            elmevio.reportschema.document.RSChartSerieColor color = elmevio.reportschema.document.RSChartSerieColor.createDefault();
            elmevio.reportschema.document.RSSerieStyle serieStyle = elmevio.reportschema.document.RSSerieStyle.create(color, true);
            elmevio.reportschema.document.RSChartSerieArray series = chart.getSeries().add(elmevio.reportschema.document.RSChartSerie.create(expr.getExpr(), borderLine, serieStyle, label));
            elmevio.reportschema.document.RSChart result = chart.setSeries(series);
            return result;
        }
        
        /// <summary>
        /// Replaces the element at the pointer's position, inside the content the pointer names,
        /// with the updated chart. It returns the changed report, the shape reported by
        /// ContentManip, and a caret whose suffix sits at the end of that element.
        /// </summary>
        private static elmevio.manip.impl.types.NewManipResult getResult(elmevio.reportschema.document.RSChart chart, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr) {
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr.getContent());
            int pos = ptr.getPos();
            // The caret starts with a suffix at the beginning of the content only so its prefix
            // can seed ContentManip and the changed report; that suffix is replaced by the
            // end-of-element one when the result is built.
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = CaretHelper.createSuffixAtBeginOfContent(content);
            elmevio.reportschema.selAndPtrs.RSCaret caret = elmevio.reportschema.selAndPtrs.RSCaret.create(ptr.getContent(), sufix);
            elmevio.manip.impl.structmanip.ContentManip cm = new ContentManip(content, caret.getPrefix());
            cm.replaceContentElem(elmevio.reportschema.document.RSContentElem.createChart(chart), pos);
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), cm.getResult()), cm.getShape(), caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), pos)));
            return result;
        }
    }
}
