/*
 * Carries out chart operations on a report schema. Each changing method first validates the
 * report, the line breaks and, where one is given, the caret or selection. It then hands the
 * change to a chart helper, converts the helper's result against the same breaks and carets with
 * ResultConverter, and validates the converted result before returning it. Query methods pass
 * straight to helpers without validation. The chart-detection predicates sort a selection by its
 * kind: a caret is checked through its suffix, a normal selection must begin and end at one
 * position, and table, grid and iterator selections never count as charts.
 */
using elmevio.manip.impl.validator;
using elmevio.manip.impl.chart;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl
{
    public class ChartManipImpl : ChartManip
    {
        /// <summary>
        /// The inputs are validated before ChartCreateManip changes anything, and the converted
        /// result is validated again afterwards. Every changing method below follows this same
        /// order.
        /// </summary>
        public virtual ManipResult createChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, ChartDesc chart)
        {
            Validator.validate(report, breaks, caret);
            ManipResult res = Validator.validate(ResultConverter.convert(ChartCreateManip.doCreateChart(report, caret, schema, ufn, chart), breaks, carets));
            return res;
        }

        public virtual ManipResult editChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, ChartDesc chart)
        {
            Validator.validate(report, breaks, caret);
            ManipResult res = Validator.validate(ResultConverter.convert(ChartCreateManip.doEditChart(report, caret, schema, ufn, chart), breaks, carets));
            return res;
        }

        /// <summary>
        /// This method takes no caret, so one is built from the element place and used to validate
        /// where the restyled chart sits.
        /// </summary>
        public virtual ManipResult changeChartElemStyle(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPlace chartElemPlace, ChartStyleModify chartModify)
        {
            RSCaret caret = ChartManipUtils.buildCaret(chartElemPlace);
            Validator.validate(report, breaks, caret);
            ManipResult res = Validator.validate(ResultConverter.convert(ModifyChartElemManip.doChangeChartElemStyle(report, chartElemPlace, chartModify), breaks, carets));
            return res;
        }

        public virtual ManipResult deleteChartElem(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPtr chartElemPtr)
        {
            // A pointer that is neither a chart element place nor none counts as a schema
            // inconsistency. A none pointer skips the caret check but is still passed to
            // DelChartElemManip.
            if (chartElemPtr.isChartElemPlace())
            {
                RSCaret caret = ChartManipUtils.buildCaret(chartElemPtr.asChartElemPlace());
                Validator.validate(report, breaks, caret);
            }
            else if (!chartElemPtr.isNone())
            {
                throw ManipErrors.inconsistentSchema();
            }
            ManipResult res = Validator.validate(ResultConverter.convert(DelChartElemManip.doDeleteChartElem(report, chartElemPtr), breaks, carets));
            return res;
        }

        /// <summary>
        /// Only builds a description from the grid selection without going through the
        /// validate-and-convert steps. A description like this is what changeGridIntoChart takes as
        /// desc.
        /// </summary>
        public virtual ChartDesc createChartDescFromGrid(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn)
        {
            ChartDesc res = GridIntoChartManip.createChartDescFromGrid(sel, report, schema, ufn);
            return res;
        }

        public virtual ManipResult changeGridIntoChart(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema erschema, ChartDesc desc, UFNames ufn)
        {
            // The check here is against the selection, not a caret, because a grid is picked by
            // selection.
            Validator.validate(report, breaks, sel);
            ManipResult res = Validator.validate(ResultConverter.convert(GridIntoChartManip.doChangeGridIntoChart(report, sel, erschema, desc, ufn), breaks, carets));
            return res;
        }

        public virtual ManipResult changeChartIntoGrid(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
        {
            Validator.validate(report, breaks, caret);
            ManipResult res = Validator.validate(ResultConverter.convert(ChartIntoGridManip.doChangeChartIntoGrid(report, caret, style), breaks, carets));
            return res;
        }

        public virtual bool isInsideChart(RSSel sel, ReportSchema report)
        {
            bool res;
            // Table, grid and iterator selections are known never to be inside a chart. Any other
            // selection kind raises inconsistentSchema.
            if (sel.isCaret())
            {
                res = this.isChartCaret(sel.asCaret(), report);
            }
            else if (sel.isNormal())
            {
                res = this.isChartSel(sel.asNormal(), report);
            }
            else if (sel.isTable() || sel.isGrid() || sel.isIter())
            {
                res = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
        private bool isChartSel(elmevio.reportschema.selAndPtrs.RSNormalSel normal, ReportSchema report)
        {
            elmevio.reportschema.document.RSSelPtr begin = normal.getBegin();
            elmevio.reportschema.document.RSSelPtr end = normal.getEnd();
            // For example, begin at position 3 and end at position 3 with both element pointers on
            // charts gives true. Begin at 3 and end at 4 gives false, even when both pointers are
            // charts.
            bool res = begin.getPos() == end.getPos() && ChartManipUtils.isChart(begin.getElemPtr()) && ChartManipUtils.isChart(end.getElemPtr());
            return res;
        }
        private bool isChartCaret(RSCaret caret, ReportSchema report)
        {
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
            bool res;
            // A caret in empty content cannot sit on a chart.
            if (sufix.isEmptyContent())
            {
                res = false;
            }
            else if (sufix.isInside())
            {
                // The suffix position indexes the element list of the content addressed by the
                // caret prefix. With pos 2, the third element decides the result.
                int pos = sufix.asInside().getPos();
                RSContent content = ReportManip.getContent(report, caret.getPrefix());
                RSContentElem elem = content.getElems().get(pos);
                if (elem.isChart())
                {
                    res = true;
                }
                else if (elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable())
                {
                    res = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        public virtual ChartDesc tryChartDesc(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn)
        {
            ChartDesc res = ChartCreateManip.tryChartDesc(sel, report, schema, ufn);
            return res;
        }

        public virtual bool canChangeIntoChart(RSSel sel, ReportSchema report)
        {
            bool res = GridIntoChartManip.canChangeIntoChart(sel, report);
            return res;
        }

        public virtual ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn, string baseRef)
        {
            ExtendedEnv res = ChartCreateManip.getExprEnvForBaseRef(report, sel, schema, ufn, baseRef);
            return res;
        }

        /// <summary>
        /// Unlike isInsideChart, this compares positions with the given chart place instead of
        /// looking up the element, so it needs no report.
        /// </summary>
        public virtual bool isPointingSameChart(RSSel sel, RSChartElemPlace chartPlace)
        {
            bool res;
            if (sel.isCaret())
            {
                res = this.isSameChartCaret(sel.asCaret(), chartPlace);
            }
            else if (sel.isNormal())
            {
                res = this.isSameChartSel(sel.asNormal(), chartPlace);
            }
            else if (sel.isTable() || sel.isGrid() || sel.isIter())
            {
                res = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
        private bool isSameChartSel(elmevio.reportschema.selAndPtrs.RSNormalSel normal, RSChartElemPlace chartPlace)
        {
            elmevio.reportschema.document.RSSelPtr begin = normal.getBegin();
            elmevio.reportschema.document.RSSelPtr end = normal.getEnd();
            // The selection matches only when it is collapsed to one position, its context equals
            // the chart's content pointer, and the chart's position equals that position.
            bool res = begin.getPos() == end.getPos() && normal.getContext().eq(chartPlace.getChartPtr().getContent()) && chartPlace.getChartPtr().getPos() == begin.getPos();
            return res;
        }
        private bool isSameChartCaret(RSCaret caret, RSChartElemPlace chartPlace)
        {
            elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
            bool res;
            if (sufix.isEmptyContent())
            {
                res = false;
            }
            else if (sufix.isInside())
            {
                int pos = sufix.asInside().getPos();
                // The caret matches when its prefix equals the chart's content pointer and its
                // suffix position equals the chart's position.
                res = caret.getPrefix().eq(chartPlace.getChartPtr().getContent()) && chartPlace.getChartPtr().getPos() == pos;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// The chart is found by pos inside the container contPtr rather than by a caret, so only
        /// the report and breaks are validated up front.
        /// </summary>
        public virtual ManipResult resizeChart(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Size newSize, int pos, RSReportContPtr contPtr)
        {
            Validator.validate(report, breaks);
            ManipResult res = Validator.validate(ResultConverter.convert(ChartCreateManip.doResizeChart(report, newSize, pos, contPtr), breaks, carets));
            return res;
        }

        /// <summary>
        /// Addressed the same way as resizeChart, by pos and contPtr. The indent length is handed
        /// to ChartCreateManip.
        /// </summary>
        public virtual ManipResult setChartIndent(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Length indent, int pos, RSReportContPtr contPtr)
        {
            Validator.validate(report, breaks);
            ManipResult res = Validator.validate(ResultConverter.convert(ChartCreateManip.doSetChartNewSize(report, indent, pos, contPtr), breaks, carets));
            return res;
        }

        /// <summary>
        /// The result is false in one case only: the selection is a caret on a chart and chartPtr
        /// names that same chart. Every other valid combination gives true, and an unexpected
        /// selection or pointer kind throws.
        /// </summary>
        public virtual bool isFontAvailable(RSSel sel, RSChartElemPtr chartPtr, ReportSchema report)
        {
            bool res;
            if (sel.isCaret())
            {
                if (this.isChartCaret(sel.asCaret(), report))
                {
                    if (chartPtr.isChartElemPlace())
                    {
                        if (this.isPointingSameChart(sel, chartPtr.asChartElemPlace()))
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                    }
                    else if (!chartPtr.isNone())
                    {
                        // A chart pointer that is neither a place nor none is treated as a schema
                        // inconsistency, as in deleteChartElem.
                        throw ManipErrors.inconsistentSchema();
                    }
                    else
                    {
                        res = true;
                    }
                }
                else
                {
                    res = true;
                }
            }
            else if (sel.isNormal())
            {
                res = true;
            }
            else if (sel.isTable() || sel.isGrid() || sel.isIter())
            {
                res = true;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
    }
}
