/*
 * Adds aggregate and page-total expressions to the footer of the report grid that holds the caret.
 * `canAddExpr` decides whether an aggregate kind may be added: the caret must sit in a grid detail
 * row, and Sum, Avg, Min, Max and FolioSum also need a global source expression. `insertExpr`
 * sends FolioSum to the page-footer path and all other kinds to the normal-footer path. Each path
 * shows the footer first if it is missing, then builds the new expression, then inserts it at the
 * start of the footer cell in the caret's column. The report schema, page breaks and carets are
 * threaded from step to step as each manipulation returns a new report.
 */
#region

using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.complex;
using elmevio.manip.impl.err;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using String = System.String;

#endregion

namespace elmevio.manip.impl {
    public class ExprMakerManipImpl : ExprMakerManip {
        /// <summary>
        /// Text attached to every value and local expression built in this class.
        /// </summary>
        private const string EXPR_TEXT = "using this field is deprecated";

        /// <summary>
        /// For Sum, Avg, Min, Max and FolioSum, the caret's own expression is used if there is one;
        /// otherwise the first global expression found in the column's detail content is used. The
        /// answer is true only if that expression is global. Exists and Count need only the grid,
        /// because they count or test the grid's base iteration itself.
        /// </summary>
        public virtual bool canAddExpr(ReportSchema rs, RSCaret caret, AdvExprKind kind) {
            Validator.validate(rs, caret);
            var grid = tryGetCurrentGrid(rs, caret);
            if (grid == null) {
                return false;
            }
            if (kind.isFolioSum() || kind.isSum() || kind.isAvg() || kind.isMin() || kind.isMax()) {
                var expr = tryGetCurrentOrAnyGlobalExprInColumn(rs, caret);
                if (expr == null) {
                    return false;
                }
                return isGlobal(expr.getExpr());
            }
            if (kind.isExists() || kind.isCount()) {
                return true;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only an id-carrying expression can be judged. Global gives true and Local or Error gives
        /// false. A bare global, local or error expression is rejected as wrong data, and any other
        /// shape is reported as an inconsistent schema.
        /// </summary>
        private static bool isGlobal(Expr expr) {
            ExprKind kind;
            if (expr.isExprWithId()) {
                kind = expr.asExprWithId().getExpr();
                if (kind.isGlobal()) {
                    return true;
                }
                if (kind.isLocal() || kind.isError()) {
                    return false;
                }
                throw ManipErrors.inconsistentSchema();
            }
            if (expr.isGlobal() || expr.isLocal() || expr.isError()) {
                throw ManipErrors.wrongData();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Falls back to scanning the detail content of the caret's column, so a caret in text or
        /// empty space can still find a source expression to aggregate.
        /// </summary>
        private FormatExpr tryGetCurrentOrAnyGlobalExprInColumn(ReportSchema rs, RSCaret caret) {
            var expr = ExprPtrHelper.tryGetCurrentExpr(rs, caret);
            if (expr != null) {
                return expr;
            }
            var content = getDetail(rs, caret);
            return tryFindGlobalExpr(content);
        }

        /// <summary>
        /// Throws internalError through `getCurrentGridPtr` when the caret is not inside a grid
        /// detail row. Callers are expected to have checked this with `tryGetCurrentGrid` or to
        /// accept the throw.
        /// </summary>
        private RSContent getDetail(ReportSchema rs, RSCaret caret) {
            var gridPtr = getCurrentGridPtr(rs, caret);
            var col = getGridColumn(gridPtr, caret);
            var grid = getGrid(rs, gridPtr);
            var content = grid.getColumns().get(col).getDetail().getContent();
            return content;
        }

        private RSGrid tryGetCurrentGrid(ReportSchema rs, RSCaret caret) {
            var gridPtr = tryGetGridPtr(rs, caret);
            if (gridPtr == null) {
                return null;
            }
            return ReportManip.getGrid(rs, gridPtr);
        }

        /// <summary>
        /// Walks the caret's path from the innermost edge outward, so the nearest enclosing grid
        /// wins. Only a grid edge whose row is a detail row counts. For a path [A, G, B] where G is
        /// a detail-row grid edge, the search finds G at n=1 and returns a pointer whose content
        /// path is [A], at G's position.
        /// </summary>
        private RSContentElemPtr tryGetGridPtr(ReportSchema rs, RSCaret caret) {
            var prefix = caret.getPrefix();
            var edges = prefix.getPtr();
            RSContentElemPtr gridptr;
            for (var n = edges.size() - 1; n >= 0; n--) {
                var edge = edges.get(n);
                if (edge.getElemEdge().isGrid() && isDetail(edge.getElemEdge().asGrid().getRow())) {
                    gridptr = RSContentElemPtr.create(prefix.setPtr(getPrefix(edges, n)), edge.getPos());
                    return gridptr;
                }
            }
            return null;
        }

        /// <summary>
        /// Recognises only detail, header, footer, page header and page footer rows; any other row
        /// kind throws rather than silently returning false.
        /// </summary>
        private bool isDetail(RSIterEdge row) {
            if (row.isDetail()) {
                return true;
            }
            if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter()) {
                return false;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Returns the first n edges of the path, so n=0 yields `RSContentPtr.EMPTY`.
        /// </summary>
        private RSContentPtr getPrefix(RSContentPtr edges, int n) {
            var prefix = RSContentPtr.EMPTY;
            for (var i = 0; i < n; i++) {
                prefix = prefix.add(edges.get(i));
            }
            return prefix;
        }

        private ManipResult insertExprToReport(
            FormatExpr expr,
            NewElemStyle style,
            ReportSchema report,
            RSCaret caret,
            RSLinePtrs breaks,
            RSDualCaretArray carets
        ) {
            // Converts the text-level insertion result into a `ManipResult`, carrying the current
            // page breaks and carets forward.
            return ResultConverter.convert(TextElemsManip.insertExpr(expr, style, report, caret), breaks, carets);
        }

        /// <summary>
        /// The page footer must already exist, or internalError is thrown. The target cell is taken
        /// from the page footer's header row at the given column.
        /// </summary>
        private RSCaret getPageFooterPtr(ReportSchema rs, RSContentElemPtr gridPtr, int col) {
            var grid = ReportManip.getGrid(rs, gridPtr);
            if (grid.tryGetPageFooter() == null) {
                throw ManipErrors.internalError();
            }

            var content = grid.tryGetPageFooter().getHeader().getCells().get(col).getContent();

            return RSCaret.create(mkPageFooterPrefix(gridPtr, col), getBeginSufix(content));
        }

        /// <summary>
        /// Requires the normal footer to exist, so callers must show it first and then pass the
        /// updated report.
        /// </summary>
        private RSCaret getNormalFooterPtr(ReportSchema rs, RSContentElemPtr gridPtr, int col) {
            var grid = ReportManip.getGrid(rs, gridPtr);
            if (grid.tryGetNormalFooter() == null) {
                throw ManipErrors.internalError();
            }

            var content = grid.tryGetNormalFooter().getCells().get(col).getContent();

            return RSCaret.create(mkFooterPrefix(gridPtr, col), getBeginSufix(content));
        }

        /// <summary>
        /// Builds the in-content part of a caret at the very start of a cell. Empty content gets an
        /// empty-content caret. If element 0 is a paragraph, the caret uses a paragraph pointer
        /// into element 0. Any other first element puts the caret before element 0.
        /// </summary>
        private RSCaretPtr getBeginSufix(RSContent content) {
            RSCaretPtr first;
            if (content.getElems().size() == 0) {
                first = RSCaretPtr.createEmptyContent(true);
            }
            else {
                var firstElem = content.getElems().get(0);
                if (firstElem.isPar()) {
                    var parPtr = RSCaretParPtr.createParEnd();

                    first = RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createPar(parPtr)));

                }
                else {
                    first = RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createBeforeElem()));
                }
            }
            return first;
        }

        /// <summary>
        /// Extends the grid's own content path with one edge into column col of the first page
        /// footer row (index 0).
        /// </summary>
        private RSReportContPtr mkPageFooterPrefix(RSContentElemPtr gridPtr, int col) {
            return ContextHelper.addEdge(gridPtr.getContent(), RSContentEdge.create(gridPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createPageFooter(0)))));
        }

        private RSReportContPtr mkFooterPrefix(RSContentElemPtr gridPtr, int col) {
            return ContextHelper.addEdge(gridPtr.getContent(), RSContentEdge.create(gridPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createFooter(0)))));
        }

        /// <summary>
        /// The caret edge at index equal to the grid's path length is the grid's own edge. For
        /// example, a grid reached through one content edge is read at index 1, and its column
        /// number is returned.
        /// </summary>
        private int getGridColumn(RSContentElemPtr gridPtr, RSCaret caret) {
            var edge = caret.getPrefix().getPtr().get(gridPtr.getContent().getPtr().size());
            var col = edge.getElemEdge().asGrid().getCol();
            return col;
        }

        private RSGrid getGrid(ReportSchema rs, RSContentElemPtr gridPtr) {
            var grid = ReportManip.getGrid(rs, gridPtr);
            return grid;
        }

        /// <summary>
        /// Same lookup as `tryGetCurrentOrAnyGlobalExprInColumn`; the result may be null when the
        /// caret holds no expression and the column has no global one.
        /// </summary>
        private FormatExpr tryGetCurrentExpr(ReportSchema rs, RSCaret caret) {
            return tryGetCurrentOrAnyGlobalExprInColumn(rs, caret);
        }

        private RSContentElemPtr getCurrentGridPtr(ReportSchema rs, RSCaret caret) {
            var gridPtr = tryGetGridPtr(rs, caret);
            if (gridPtr == null) {
                throw ManipErrors.internalError();
            }
            return gridPtr;
        }

        /// <summary>
        /// Returns the first global expression in element order, searching depth-first, or null if
        /// none is found.
        /// </summary>
        private static FormatExpr tryFindGlobalExpr(RSContent content) {
            var pars = content.getElems();
            for (var i = 0; i < pars.size(); i++) {
                var expr = tryFindGlobalExpr(pars.get(i));
                if (expr != null) {
                    return expr;
                }
            }

            return null;
        }

        /// <summary>
        /// Descends into iterations, paragraphs and charts. Nested grids, tables and page breaks
        /// are skipped, so their expressions are never chosen. An unknown element kind throws.
        /// </summary>
        private static FormatExpr tryFindGlobalExpr(RSContentElem elem) {
            if (elem.isGrid()) {
                return null;
            }
            if (elem.isIter()) {
                return tryFindGlobalExpr(elem.asIter().getContent());
            }
            if (elem.isPageBr()) {
                return null;
            }
            if (elem.isPar()) {
                return tryFindGlobalExpr(elem.asPar());
            }
            if (elem.isTable()) {
                return null;
            }
            if (elem.isChart()) {
                return tryFindGlobalExpr(elem.asChart());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// A chart series has no formatting of its own, so a global series expression is wrapped
        /// with plain formatting and no break symbol.
        /// </summary>
        private static FormatExpr tryFindGlobalExpr(RSChart chart) {
            var series = chart.getSeries();
            for (var i = 0; i < series.size(); i++) {
                if (isGlobal(series.get(i).getExpr())) {
                    return FormatExpr.create(
                        series.get(i).getExpr(),
                        Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()))
                    );
                }
            }

            return null;
        }

        /// <summary>
        /// Only expression elements are tested. Breaks, tabs, images, non-breaking spaces, text and
        /// anchors are passed over, and any other element kind throws.
        /// </summary>
        private static FormatExpr tryFindGlobalExpr(RSPar par) {
            var elems = par.getElems();
            for (var i = 0; i < elems.size(); i++) {
                var parElem = elems.get(i);
                var kind = parElem.getKind();

                if (kind.isExpr()) {
                    var expr = kind.asExpr();
                    if (isGlobal(expr.getExpr())) {
                        return expr;
                    }
                }
                else {
                    if (kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isText() || kind.isAnchor()) {
                        continue;
                    }
                    throw ManipErrors.inconsistentSchema();
                }
            }

            return null;
        }

        public virtual ManipResult insertExpr(
            ReportSchema rs,
            NewElemStyle style,
            RSCaret caret,
            RSLinePtrs breaks,
            RSDualCaretArray carets,
            AdvExprKind kind
        ) {
            // Only the page breaks are validated here; the caret is checked by the grid lookup in
            // each path, which throws when no grid detail row encloses it.
            Validator.validate(rs, breaks);
            if (isPageExpr(kind)) {
                return insertPageExpr(rs, style, caret, breaks, carets, kind);
            }
            return insertNormalExpr(rs, style, caret, breaks, carets, kind);
        }

        private ManipResult insertNormalExpr(
            ReportSchema rs,
            NewElemStyle style,
            RSCaret caret,
            RSLinePtrs breaks,
            RSDualCaretArray carets,
            AdvExprKind kind
        ) {
            // The source expression may be null, which is fine for Exists and Count. Sum, Avg, Min
            // and Max fail later in `createNewExpr` if it is null.
            var gridPtr = getCurrentGridPtr(rs, caret);
            var col = getGridColumn(gridPtr, caret);
            var expr = tryGetCurrentExpr(rs, caret);
            Expr exprOnly = null;
            Formatting form = null;
            if (expr != null) {
                exprOnly = expr.getExpr();
                form = expr.getFormatting();
            }
            var grid = getGrid(rs, gridPtr);
            // When the grid has no normal footer, one is shown through a grid selection spanning
            // detail row 0 to detail row 0. Page breaks are replaced only if the call returned new
            // ones, and later steps work on the returned report. This has to happen before
            // `getNormalFooterPtr`, which throws when no footer exists.
            if (grid.tryGetNormalFooter() == null) {
                var sel = RSSel.createGrid(RSGridSel.create(gridPtr, RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(0, RSIterRow.createDetail())));
                var resultBefore = ResultConverter.convert(HeaderImpl.showGridHeader(rs, sel, RSIterEdge.createFooter(0)), breaks, carets);
                var breaksBefore = resultBefore.tryGetPageBreaks();
                if (breaksBefore != null) {
                    breaks = breaksBefore;
                }
                rs = resultBefore.getReport();
            }

            // The base reference comes from the grid read before the footer was shown. The
            // aggregation ranges over this grid's base iteration.
            var newExpr = createNewExpr(rs, kind, exprOnly, grid.getBaseRef());
            var target = getNormalFooterPtr(rs, gridPtr, col);
            return Validator.validate(insertExprToReport(mkFormatExpr(newExpr, form, kind), style, rs, target, breaks, carets));
        }

        /// <summary>
        /// FolioSum needs a source expression and a page footer. If the footer is missing, it is
        /// shown first and then `showHideGridLastPageFooter` is applied to the same selection. Each
        /// step passes its breaks and report to the next.
        /// </summary>
        private ManipResult insertPageExpr(
            ReportSchema rs,
            NewElemStyle style,
            RSCaret caret,
            RSLinePtrs breaks,
            RSDualCaretArray carets,
            AdvExprKind kind
        ) {
            var gridPtr = getCurrentGridPtr(rs, caret);
            var col = getGridColumn(gridPtr, caret);
            var expr = tryGetCurrentExpr(rs, caret);
            ensure(expr != null);
            var grid = getGrid(rs, gridPtr);
            if (grid.tryGetPageFooter() == null) {
                var sel = RSSel.createGrid(RSGridSel.create(gridPtr, RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(0, RSIterRow.createDetail())));
                var res = ResultConverter.convert(HeaderImpl.showGridHeader(rs, sel, RSIterEdge.createPageFooter(0)), breaks, carets);
                var breakns = res.tryGetPageBreaks();
                if (breakns != null) {
                    breaks = breakns;
                }
                rs = res.getReport();
                res = ResultConverter.convert(HeaderImpl.showHideGridLastPageFooter(rs, sel), breaks, carets);
                breakns = res.tryGetPageBreaks();
                if (breakns != null) {
                    breaks = breakns;
                }
                rs = res.getReport();
            }

            var newExpr = createNewExpr(rs, kind, expr.getExpr(), grid.getBaseRef());
            var target = getPageFooterPtr(rs, gridPtr, col);
            return Validator.validate(insertExprToReport(mkFormatExpr(newExpr, expr.getFormatting(), kind), style, rs, target, breaks, carets));
        }

        /// <summary>
        /// FolioSum is the only kind placed in the page footer; the other known kinds go to the
        /// normal footer, and an unknown kind throws.
        /// </summary>
        private bool isPageExpr(AdvExprKind kind) {
            if (kind.isFolioSum()) {
                return true;
            }

            if (kind.isSum() || kind.isAvg() || kind.isMin() || kind.isMax() || kind.isExists() || kind.isCount()) {
                return false;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Avg, Count and Exists always get plain formatting, since their result need not share the
        /// source's format. FolioSum, Sum, Min and Max reuse the source expression's formatting,
        /// which must be present or internalError is thrown.
        /// </summary>
        private FormatExpr mkFormatExpr(Expr expr, Formatting formOrNull, AdvExprKind kind) {
            Formatting form;
            FormatExpr result;
            if (kind.isAvg() || kind.isCount() || kind.isExists()) {
                form = Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()));
                result = FormatExpr.create(expr, form);

            }
            else {
                if (kind.isFolioSum() || kind.isMax() || kind.isMin() || kind.isSum()) {
                    if (formOrNull == null) {
                        throw ManipErrors.internalError();
                    }
                    result = FormatExpr.create(expr, formOrNull);

                }
                else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        /// <summary>
        /// Each kind is first built with an empty id. The id is then rewritten by
        /// `ExprHelper.changeExprId` using what `ExpressionExtractor` took from the whole report
        /// before any change.
        /// </summary>
        private Expr createNewExpr(ReportSchema rs, AdvExprKind kind, Expr exprOrNull, IterRef baseRef) {
            var extras = ExpressionExtractor.extract(rs, null);
            Expr expr = null;
            // FolioSum becomes a local expression that refers to the source by its id, so the
            // source must carry an id.
            if (kind.isFolioSum()) {
                ensure(exprOrNull != null);
                var idInExpr = IdHelper.tryGetId(exprOrNull);
                ensure(idInExpr != null);
                var refExpr = RSQueryVarRef.create(ValueExprWithText.create(EXPR_TEXT, ValueExpr.createExprRef(idInExpr)));
                var newFolio = NewFolioSum.create(refExpr, kind.asFolioSum());
                expr = Expr.createExprWithId(ExprWithId.create("", ExprKind.createLocal(NewLocalExpr.create(EXPR_TEXT, NewLocalExprKind.createFolioSum(newFolio)))));

            }
            else {
                // Sum, Avg, Min and Max become global aggregations over the grid's base iteration,
                // each referring to the source expression's id.
                if (kind.isSum()) {
                    ensure(exprOrNull != null);
                    expr = createAggregation(exprOrNull, baseRef, "", AggrFunction.createSum());

                }
                else {
                    if (kind.isAvg()) {
                        ensure(exprOrNull != null);
                        expr = createAggregation(exprOrNull, baseRef, "", AggrFunction.createAvg());

                    }
                    else {
                        if (kind.isMin()) {
                            ensure(exprOrNull != null);
                            expr = createAggregation(exprOrNull, baseRef, "", AggrFunction.createMin());

                        }
                        else {
                            if (kind.isMax()) {
                                ensure(exprOrNull != null);
                                expr = createAggregation(exprOrNull, baseRef, "", AggrFunction.createMax());

                            }
                            else {
                                // Exists and Count use no source expression; they are global
                                // values over the base iteration's identifier alone.
                                if (kind.isExists()) {
                                    expr = Expr.createExprWithId(
                                        ExprWithId.create(
                                            "",
                                            ExprKind.createGlobal(
                                                RSQueryVarRef.create(ValueExprWithText.create(EXPR_TEXT, ValueExpr.createExistsWithRef(ForExprVal.createRef(baseRef.getIdent()))))
                                            )
                                        )
                                    );
                                }
                                else {
                                    if (kind.isCount()) {
                                        expr = Expr.createExprWithId(
                                            ExprWithId.create(
                                                "",
                                                ExprKind.createGlobal(
                                                    RSQueryVarRef.create(ValueExprWithText.create(EXPR_TEXT, ValueExpr.createCountWithRef(ForExprVal.createRef(baseRef.getIdent()))))
                                                )
                                            )
                                        );
                                    }
                                    else {
                                        throw ManipErrors.inconsistentSchema();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Return the expression with its id rewritten from the extracted report data.
            var reExpr = ExprHelper.changeExprId(expr, extras);
            return reExpr;
        }

        /// <summary>
        /// Builds a global expression that applies func to the source expression's id over the
        /// iteration named by baseRef.
        /// </summary>
        private Expr createAggregation(Expr expr, IterRef baseRef, String id, AggrFunction func) {
            var refInExpr = IdHelper.tryGetId(expr);

            return Expr.createExprWithId(
                ExprWithId.create(
                    id,
                    ExprKind.createGlobal(
                        RSQueryVarRef.create(
                            ValueExprWithText.create(EXPR_TEXT, ValueExpr.createAggregationWithRef(AggregationWithRefExpr.create(ForExprVal.createRef(baseRef.getIdent()), ValueExpr.createExprRef(refInExpr), func)))
                        )
                    )
                )
            );
        }

        /// <summary>
        /// Turns a failed precondition into internalError instead of letting a null be dereferenced
        /// later.
        /// </summary>
        private void ensure(bool b) {
            if (!b) {
                throw ManipErrors.internalError();
            }
        }
    }
}
