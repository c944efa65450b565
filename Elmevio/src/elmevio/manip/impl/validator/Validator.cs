/*
 * Checks a manipulated report schema, together with its caret, selection and page-break pointers,
 * for structural consistency, and throws at the first failed check. The public entry points
 * descend recursively through content, paragraphs, tables, grids and iterators. For tables, grids
 * and paragraphs, a shape check (validatePar, validateTable, validateGrid) runs before the walk
 * into nested content. Pointer checks resolve each pointer against the element it names, then
 * verify indexes, element kinds and whether the optional header or footer it needs exists. The
 * code here raises internalError for a broken shape or seed, wrongData through ensure for a
 * pointer that does not fit the report, and inconsistentSchema for a variant no branch recognises.
 */
namespace elmevio.manip.impl.validator {
    using elmevio.reportschema.document;
    using elmevio.ufn.intf.types;
    using elmevio.manip.intf.types;
    using elmevio.manip.impl.err;
    using elmevio.reportschema;
    using elmevio.manip.impl.common;
    using elmevio.manip.impl.types;
    using elmevio.odl.intf.types.erschema;
    using elmevio.manip.impl.common.visitors;
    using elmevio.odl.intf.types.query;
    /// <summary>
    /// Holds only constants and static methods, so no state is shared between calls and no instance
    /// is needed.
    /// </summary>
    public class Validator {
        private const bool VALID = true;
        /// <summary>
        /// validate(ReportSchema) requires the report's seed to compare equal to this value, so a
        /// report carrying any other seed fails with internalError.
        /// </summary>
        private static readonly IdentGenSeed DEFAULT_SEED = IdentGenSeed.create("unique", 10000); // the seed DocumentHelper gives a new report
        /// <summary>
        /// Shape check for one paragraph. Every element needs a font size above 0.0, every text
        /// element needs at least one character, and only seven kinds are accepted: text,
        /// expression, break, tab, no-break space, image and anchor.
        /// </summary>
        private static void validatePar(RSPar par) {
            for (int i = 0; i < par.getElems().size(); i++) {
                RSParElem elem = par.getElems().get(i);
                elmevio.reportschema.@base.Length size = elem.getFont().getFontSize();
                // A size of exactly 0.0 fails as well as a negative one, so zero-size fonts are
                // not allowed anywhere in the schema.
                if (size.getValue() <= 0.0) {
                    throw ManipErrors.internalError();
                }
                RSParElemKind kind = elem.getKind();
                if (kind.isText()) {
                    // An empty text run fails here, so a text element must hold at least one
                    // character to pass.
                    if (kind.asText().Length == 0) {
                        throw ManipErrors.internalError();
                    }
                } else if (!kind.isExpr() && !kind.isBr() && !kind.isHTab() && !kind.isNbsp() && !kind.isImage() && !kind.isAnchor()) {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }
        /// <summary>
        /// Checks that the cell and border arrays agree with the row and column counts, raising
        /// internalError on any mismatch. For 2 rows and 3 columns, each row needs 3 cells, there
        /// must be 2 vertical-border lists of 4 entries each, and 3 horizontal-border lists of 3
        /// entries each.
        /// </summary>
        private static void validateTable(RSTable table) {
            int rowCount = table.getRows().size();
            int colCount = table.getCols().size();
            for (int i = 0; i < rowCount; i++) {
                if (table.getRows().get(i).getCells().size() != colCount) {
                    throw ManipErrors.internalError();
                }
            }
            // One vertical-border list per row, each with colCount + 1 entries.
            if (table.getVertBorders().size() != rowCount) {
                throw ManipErrors.internalError();
            }
            for (int i = 0; i < rowCount; i++) {
                if (table.getVertBorders().get(i).size() != colCount + 1) {
                    throw ManipErrors.internalError();
                }
            }
            // Horizontal borders need rowCount + 1 lists of colCount entries, so an empty table
            // still needs one list, and that list is empty.
            if (table.getHorizBorders().size() != rowCount + 1) {
                throw ManipErrors.internalError();
            }
            for (int i = 0; i < rowCount + 1; i++) {
                if (table.getHorizBorders().get(i).size() != colCount) {
                    throw ManipErrors.internalError();
                }
            }
        }
        /// <summary>
        /// Applies the same counting rule to grid borders: bottom, middle and top need one entry
        /// per column, and vertical needs one more. With 4 columns that is 4, 4, 4 and 5 entries.
        /// Each header or footer that is present is then checked by doCheckGridHeader, and absent
        /// ones are skipped.
        /// </summary>
        private static void validateGrid(RSGrid grid) {
            int colCount = grid.getColumns().size();
            if (grid.getBorder().getBottom().size() != colCount) {
                throw ManipErrors.internalError();
            }
            if (grid.getBorder().getMiddle().size() != colCount) {
                throw ManipErrors.internalError();
            }
            if (grid.getBorder().getTop().size() != colCount) {
                throw ManipErrors.internalError();
            }
            if (grid.getBorder().getVertical().size() != colCount + 1) {
                throw ManipErrors.internalError();
            }
            if (grid.tryGetNormalFooter() != null && !doCheckGridHeader(grid.tryGetNormalFooter(), colCount)) {
                throw ManipErrors.internalError();
            }
            if (grid.tryGetNormalHeader() != null && !doCheckGridHeader(grid.tryGetNormalHeader(), colCount)) {
                throw ManipErrors.internalError();
            }
            // Page headers and footers wrap an RSGridHeader, so the inner header is what gets
            // counted.
            if (grid.tryGetPageFooter() != null && !doCheckGridHeader(grid.tryGetPageFooter().getHeader(), colCount)) {
                throw ManipErrors.internalError();
            }
            if (grid.tryGetPageHeader() != null && !doCheckGridHeader(grid.tryGetPageHeader().getHeader(), colCount)) {
                throw ManipErrors.internalError();
            }
        }
        /// <summary>
        /// Returns false instead of throwing so that validateGrid raises the error. A header passes
        /// only with colCount cells, colCount horizontal borders and colCount + 1 vertical borders.
        /// </summary>
        private static bool doCheckGridHeader(RSGridHeader gh, int colCount) {
            if (gh.getCells().size() != colCount) {
                return false;
            } else if (gh.getHorizBorders().size() != colCount) {
                return false;
            } else if (gh.getVertBorders().size() != colCount + 1) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Validates a whole manipulation result in order: report structure, then the caret or
        /// selection, then the page breaks, which may be null. The first failure throws and the
        /// later steps do not run. The same result is returned so the call can be chained.
        /// </summary>
        public static ManipResult validate(ManipResult result) {
            validate(result.getReport());
            validate(result.getReport(), result.getCaret());
            validate(result.getReport(), result.tryGetPageBreaks());
            return result;
        }
        /// <summary>
        /// Checks the body, then all report-level headers and footers, and requires the seed to
        /// equal DEFAULT_SEED. It then walks the report's data with an IdValidateVisitor.
        /// </summary>
        public static void validate(ReportSchema report) {
            validate(report.getContent());
            validate(report.getHeaders());
            IdentGenSeed seed = report.getSeed();
            if (!seed.eq(DEFAULT_SEED)) {
                throw ManipErrors.internalError();
            }
            DataWalker walker = new DataWalker(null);
            // The environment starts empty except for the report's entity and value parameters, so
            // the walk sees only what the report itself declares.
            DataEnv env = elmevio.manip.impl.common.helpers.DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
            NewExprDict exprs = ExpressionExtractor.extract(report, null);
            // The visitor is given the expression dictionary extracted from the same report on the
            // previous line.
            walker.walk(env, report, new IdValidateVisitor(exprs));
        }
        /// <summary>
        /// The normal header and footer pair is required, while the first and last variants are
        /// checked only when present.
        /// </summary>
        private static void validate(RSReportHeaders headers) {
            validate(headers.getNormal());
            if (headers.tryGetFirst() != null) {
                validate(headers.tryGetFirst());
            }
            if (headers.tryGetLast() != null) {
                validate(headers.tryGetLast());
            }
        }
        private static void validate(HeaderFooter hf) {
            validate(hf.getHeader());
            validate(hf.getFooter());
        }
        /// <summary>
        /// Content modifiers are checked before the elements. Each modifier's selection indexes
        /// into this same element list, as the RSNormalCondSel check shows.
        /// </summary>
        private static void validate(RSContent content) {
            validate(content, content.getContentModifiers());
            for (int i = 0; i < content.getElems().size(); i++) {
                validate(content.getElems().get(i));
            }
        }
        /// <summary>
        /// Dispatches on element kind, running the shape check before the recursive walk for grids,
        /// paragraphs and tables. Page breaks carry nothing to check. An element of no recognised
        /// kind raises inconsistentSchema.
        /// </summary>
        private static void validate(RSContentElem elem) {
            if (elem.isGrid()) {
                validateGrid(elem.asGrid());
                validate(elem.asGrid());
            } else if (elem.isIter()) {
                validate(elem.asIter());
            } else if (elem.isPageBr()) {
            } else if (elem.isPar()) {
                validatePar(elem.asPar());
                validate(elem.asPar());
            } else if (elem.isTable()) {
                validateTable(elem.asTable());
                validate(elem.asTable());
            } else if (elem.isChart()) {
                validateChart(elem.asChart());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validateChart(RSChart chart) {
        }
        /// <summary>
        /// Recurses into every cell of every row. Row lengths against the column count were already
        /// compared by validateTable, which runs first.
        /// </summary>
        private static void validate(RSTable table) {
            for (int i = 0; i < table.getRows().size(); i++) {
                validate(table.getRows().get(i));
            }
        }
        private static void validate(RSTableRow row) {
            for (int i = 0; i < row.getCells().size(); i++) {
                validate(row.getCells().get(i));
            }
        }
        private static void validate(RSTableCell cell) {
            validate(cell.getCell());
        }
        /// <summary>
        /// Second pass over the elements, after validatePar has checked their shape. Only
        /// expression elements are examined further.
        /// </summary>
        private static void validate(RSPar par) {
            RSParElems elems = par.getElems();
            int n = elems.size();
            for (int i = 0; i < n; i++) {
                RSParElem elem = elems.get(i);
                validate(elem);
            }
        }
        /// <summary>
        /// The six non-expression kinds are accepted as they are. Expressions go on to
        /// validate(FormatExpr), and anything else raises inconsistentSchema.
        /// </summary>
        private static void validate(RSParElem elem) {
            RSParElemKind kind = elem.getKind();
            if (kind.isText()) {
            } else if (kind.isBr()) {
            } else if (kind.isHTab()) {
            } else if (kind.isNbsp()) {
            } else if (kind.isImage()) {
            } else if (kind.isAnchor()) {
            } else if (kind.isExpr()) {
                validate(kind.asExpr());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// An expression stored in the schema must be one that carries an id. Global, local or
        /// error expressions raise internalError, and any other variant raises inconsistentSchema.
        /// </summary>
        private static void validate(FormatExpr expr) {
            Expr e = expr.getExpr();
            if (e.isExprWithId()) {
            } else if (e.isGlobal() || e.isLocal() || e.isError()) {
                throw ManipErrors.internalError();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Each of the four optional iterator headers and footers is checked only when present,
        /// followed by the iterator body.
        /// </summary>
        private static void validate(RSIter iter) {
            if (iter.getHeaders().getNormal().tryGetFooter() != null) {
                validate(iter.getHeaders().getNormal().tryGetFooter());
            }
            if (iter.getHeaders().getNormal().tryGetHeader() != null) {
                validate(iter.getHeaders().getNormal().tryGetHeader());
            }
            if (iter.getHeaders().getPage().tryGetFooter() != null) {
                validate(iter.getHeaders().getPage().tryGetFooter());
            }
            if (iter.getHeaders().getPage().tryGetHeader() != null) {
                validate(iter.getHeaders().getPage().tryGetHeader());
            }
            validate(iter.getContent());
        }
        private static void validate(RSPageHeader header) {
            validate(header.getHeader());
        }
        /// <summary>
        /// Checks the four optional grid headers and footers when present, then every column, whose
        /// content to check is its detail cell.
        /// </summary>
        private static void validate(RSGrid grid) {
            if (grid.tryGetNormalFooter() != null) {
                validate(grid.tryGetNormalFooter());
            }
            if (grid.tryGetNormalHeader() != null) {
                validate(grid.tryGetNormalHeader());
            }
            if (grid.tryGetPageFooter() != null) {
                validate(grid.tryGetPageFooter());
            }
            if (grid.tryGetPageHeader() != null) {
                validate(grid.tryGetPageHeader());
            }
            validate(grid.getColumns());
        }
        private static void validate(RSGridColumns cols) {
            for (int i = 0; i < cols.size(); i++) {
                validate(cols.get(i));
            }
        }
        private static void validate(RSGridColumn col) {
            validate(col.getDetail());
        }
        private static void validate(RSGridPageHeader hd) {
            validate(hd.getHeader());
        }
        private static void validate(RSGridHeader hd) {
            validate(hd.getCells());
        }
        private static void validate(RSCells cells) {
            for (int i = 0; i < cells.size(); i++) {
                validate(cells.get(i));
            }
        }
        private static void validate(RSCell cell) {
            validate(cell.getContent());
        }
        /// <summary>
        /// Each content modifier holds a conditional selection that must point into this content.
        /// </summary>
        private static void validate(RSContent content, RSContentModifierArray sels) {
            for (int i = 0; i < sels.size(); i++) {
                validate(content, sels.get(i));
            }
        }
        private static void validate(RSContent content, RSContentModifier modifier) {
            validate(content, modifier.getSelection());
        }
        /// <summary>
        /// Dispatches on the five selection kinds, and an unknown kind raises inconsistentSchema.
        /// </summary>
        private static void validate(RSContent content, RSCondSel sel) {
            if (sel.isGrid()) {
                validate(content, sel.asGrid());
            } else if (sel.isGridCells()) {
                validate(content, sel.asGridCells());
            } else if (sel.isIter()) {
                validate(content, sel.asIter());
            } else if (sel.isNormal()) {
                validate(content, sel.asNormal());
            } else if (sel.isTable()) {
                validate(content, sel.asTable());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A normal selection spans this content's elements from begin to end, requiring 0 &lt;=
        /// begin &lt;= end &lt; element count. Each end's inner pointer is then checked against the
        /// element it lands on. With 5 elements, begin 1 and end 4 pass, while end 5 fails with
        /// wrongData.
        /// </summary>
        private static void validate(RSContent content, RSNormalCondSel sel) {
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            ensure(begin.getPos() >= 0);
            ensure(begin.getPos() <= end.getPos());
            ensure(end.getPos() < content.getElems().size());
            validate(content.getElems().get(begin.getPos()), begin.getElemPtr());
            validate(content.getElems().get(end.getPos()), end.getElemPtr());
        }
        /// <summary>
        /// Matches an inner selection pointer with the kind of the element it addresses. A pointer
        /// whose kind disagrees with the element fails ensure, and an unknown pointer kind raises
        /// inconsistentSchema.
        /// </summary>
        private static void validate(RSContentElem elem, RSSelElemPtr ptr) {
            if (ptr.isGridRow()) {
                validateGrid(elem, ptr.asGridRow());
            } else if (ptr.isIter()) {
                validateIter(elem, ptr.asIter());
            } else if (ptr.isPageBr()) {
                ensure(elem.isPageBr());
            } else if (ptr.isPar()) {
                validate(elem, ptr.asPar());
            } else if (ptr.isTableRow()) {
                validate(elem, ptr.asTableRow());
            } else if (ptr.isChart()) {
                ensure(elem.isChart());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A paragraph pointer may sit at the paragraph end, which is accepted as is, on a non-text
        /// element, or at a character inside a text element.
        /// </summary>
        private static void validate(RSContentElem elem, RSSelParPtr ptr) {
            ensure(elem.isPar());
            RSPar par = elem.asPar();
            if (ptr.isParEnd()) {
            } else if (ptr.isOtherElem()) {
                validate(par, ptr.asOtherElem());
            } else if (ptr.isTextElem()) {
                validate(par, ptr.asTextElem());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A text pointer must name an existing text element and a character inside it. For a run
        /// of 5 characters, positions 0 to 4 pass and 5 fails.
        /// </summary>
        private static void validate(RSPar par, RSSelTextPtr ptr) {
            ensure(ptr.getParElemPos() >= 0);
            ensure(ptr.getParElemPos() < par.getElems().size());
            ensure(par.getElems().get(ptr.getParElemPos()).getKind().isText());
            ensure(ptr.getCharPos() >= 0);
            ensure(ptr.getCharPos() < par.getElems().get(ptr.getParElemPos()).getKind().asText().Length);
        }
        /// <summary>
        /// Counterpart for non-text pointers: the index must be in range and the element there must
        /// not be text. Since valid is true, the != comparison passes only when isText() is false.
        /// </summary>
        private static void validate(RSPar par, int ix) {
            bool valid = true;
            ensure(ix >= 0);
            ensure(ix < par.getElems().size());
            ensure(par.getElems().get(ix).getKind().isText() != valid);
        }
        /// <summary>
        /// A table-row pointer needs a table element, and then validate(RSTable, int) requires 0
        /// &lt;= row &lt; row count.
        /// </summary>
        private static void validate(RSContentElem elem, int row) {
            ensure(elem.isTable());
            RSTable table = elem.asTable();
            validate(table, row);
        }
        /// <summary>
        /// The row kind must be one the iterator actually has, which validate(RSIter, RSIterRow)
        /// checks.
        /// </summary>
        private static void validateIter(RSContentElem elem, RSIterRow row) {
            ensure(elem.isIter());
            RSIter iter = elem.asIter();
            validate(iter, row);
        }
        private static void validateGrid(RSContentElem elem, RSIterRow row) {
            ensure(elem.isGrid());
            RSGrid grid = elem.asGrid();
            validate(grid, row);
        }
        /// <summary>
        /// The selection's position must name a table element in this content before its rectangle
        /// is checked.
        /// </summary>
        private static void validate(RSContent content, RSTableCondSel sel) {
            ensure(sel.getPos() >= 0);
            ensure(sel.getPos() < content.getElems().size());
            ensure(content.getElems().get(sel.getPos()).isTable());
            RSTable table = content.getElems().get(sel.getPos()).asTable();
            validate(table, sel.getBegin(), sel.getEnd());
        }
        /// <summary>
        /// Table selections form a rectangle, requiring 0 &lt;= begin &lt;= end &lt; size on both
        /// axes. In a table with 3 rows and 4 columns, begin (row 0, col 1) to end (row 2, col 3)
        /// passes, while an end column of 4 fails.
        /// </summary>
        private static void validate(RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {
            ensure(begin.getCol() >= 0);
            ensure(begin.getRow() >= 0);
            ensure(end.getCol() < table.getCols().size());
            ensure(end.getRow() < table.getRows().size());
            ensure(begin.getCol() <= end.getCol());
            ensure(begin.getRow() <= end.getRow());
        }
        /// <summary>
        /// Same position checks as for tables, but the element must be an iterator.
        /// </summary>
        private static void validate(RSContent content, RSIterCondSel sel) {
            ensure(sel.getPos() >= 0);
            ensure(sel.getPos() < content.getElems().size());
            ensure(content.getElems().get(sel.getPos()).isIter());
            RSIter iter = content.getElems().get(sel.getPos()).asIter();
            validate(iter, sel.getBegin(), sel.getEnd());
        }
        private static void validate(RSIter iter, RSIterRow begin, RSIterRow end) {
            validate(iter, begin);
            validate(iter, end);
        }
        /// <summary>
        /// Detail rows are always accepted. Each header or footer row kind passes only when the
        /// iterator has that optional part, so a header row in an iterator without a header fails
        /// with wrongData.
        /// </summary>
        private static void validate(RSIter iter, RSIterRow row) {
            if (row.isDetail()) {
            } else if (row.isFooter()) {
                ensure(iter.getHeaders().getNormal().tryGetFooter() != null);
            } else if (row.isHeader()) {
                ensure(iter.getHeaders().getNormal().tryGetHeader() != null);
            } else if (row.isPageFooter()) {
                ensure(iter.getHeaders().getPage().tryGetFooter() != null);
            } else if (row.isPageHeader()) {
                ensure(iter.getHeaders().getPage().tryGetHeader() != null);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The position must name a grid element in this content.
        /// </summary>
        private static void validate(RSContent content, RSGridCondSel sel) {
            ensure(sel.getPos() >= 0);
            ensure(sel.getPos() < content.getElems().size());
            ensure(content.getElems().get(sel.getPos()).isGrid());
            RSGrid grid = content.getElems().get(sel.getPos()).asGrid();
            validate(grid, sel.getBegin(), sel.getEnd());
        }
        /// <summary>
        /// Columns are checked as a range, 0 &lt;= begin &lt;= end &lt; column count. Rows are
        /// checked only by kind, through validate(RSGrid, RSIterRow).
        /// </summary>
        private static void validate(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
            ensure(begin.getCol() >= 0);
            ensure(begin.getCol() <= end.getCol());
            ensure(end.getCol() < grid.getColumns().size());
            validate(grid, begin.getRow());
            validate(grid, end.getRow());
        }
        /// <summary>
        /// Same rule as for iterators: detail rows pass, and each header or footer kind needs the
        /// matching optional part of the grid.
        /// </summary>
        private static void validate(RSGrid grid, RSIterRow row) {
            if (row.isDetail()) {
            } else if (row.isFooter()) {
                ensure(grid.tryGetNormalFooter() != null);
            } else if (row.isHeader()) {
                ensure(grid.tryGetNormalHeader() != null);
            } else if (row.isPageFooter()) {
                ensure(grid.tryGetPageFooter() != null);
            } else if (row.isPageHeader()) {
                ensure(grid.tryGetPageHeader() != null);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A null break list passes. Each break is checked against the report's top-level content
        /// only.
        /// </summary>
        public static void validate(ReportSchema report, RSLinePtrs ptrs) {
            if (ptrs == null) {
                return;
            }
            RSContent content = report.getContent();
            for (int i = 0; i < ptrs.size(); i++) {
                validate(content, ptrs.get(i));
            }
        }
        /// <summary>
        /// A line pointer may equal the element count only when it is a before-element line, which
        /// addresses the spot after the last element. With 3 elements, pos 3 passes only with a
        /// before-element line, and pos 4 always fails. When the content is empty, only pos &gt;= 0
        /// is checked.
        /// </summary>
        private static void validate(RSContent content, RSLinePtr ptr) {
            ensure(ptr.getPos() >= 0);
            if (content.getElems().size() == 0) {
                return;
            }
            ensure(ptr.getPos() < content.getElems().size() || (ptr.getPos() == content.getElems().size() && ptr.getLine().isBeforeElem()));
            // A past-the-end pointer has no element to inspect, so checking stops here.
            if (ptr.getPos() == content.getElems().size()) {
                return;
            }
            validate(content.getElems().get(ptr.getPos()), ptr.getLine());
        }
        /// <summary>
        /// Before-element lines need no element check. The other line kinds are matched to grid,
        /// iterator, paragraph or table elements, and each requires that element kind.
        /// </summary>
        private static void validate(RSContentElem elem, LineType line) {
            if (line.isBeforeElem()) {
            } else if (line.isGridLine()) {
                validateGrid(elem, line.asGridLine());
            } else if (line.isIterLine()) {
                validate(elem, line.asIterLine());
            } else if (line.isPar()) {
                validate(elem, line.asPar());
            } else if (line.isTableLine()) {
                validateTable(elem, line.asTableLine());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A table line sits either before a row, which needs only a row index in range, or inside
        /// a row.
        /// </summary>
        private static void validateTable(RSContentElem elem, RowLinePtr ptr) {
            ensure(elem.isTable());
            RSTable table = elem.asTable();
            if (ptr.isBeforeRow()) {
                validate(table, ptr.asBeforeRow());
            } else if (ptr.isInsideRow()) {
                validate(table, ptr.asInsideRow());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validate(RSTable table, int row) {
            ensure(row >= 0);
            ensure(row < table.getRows().size());
        }
        /// <summary>
        /// An inside-row pointer holds one option per column, and at least one of them must be a
        /// Line, so a pointer with every option None fails. Each Line is checked recursively
        /// against its cell's content, so pointers into tables nested inside cells are followed to
        /// any depth.
        /// </summary>
        private static void validate(RSTable table, InsideRowPtr ptr) {
            bool haveLine = false;
            int row = ptr.getRow();
            ensure(row >= 0);
            ensure(row < table.getRows().size());
            RSTableRow tableRow = table.getRows().get(row);
            // Repeats validateTable's rule of one cell per column, so the loop's index i is in
            // range for the row's cells.
            ensure(tableRow.getCells().size() == table.getCols().size());
            for (int i = 0; i < tableRow.getCells().size(); i++) {
                validate(tableRow.getCells().get(i), ptr.getCols().get(i));
                if (isLine(ptr.getCols().get(i))) {
                    haveLine = true;
                }
            }
            ensure(haveLine);
        }
        /// <summary>
        /// A None option is accepted without looking at the cell.
        /// </summary>
        private static void validate(RSTableCell cell, RSLinePtrOption ptr) {
            if (ptr.isLine()) {
                validate(cell.getCell(), ptr.asLine());
            } else if (ptr.isNone()) {
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validate(RSCell cell, RSLinePtr ptr) {
            validate(cell.getContent(), ptr);
        }
        private static void validate(RSContentElem elem, ParLinePtr ptr) {
            // A paragraph line pointer requires a paragraph element and a non-negative paragraph
            // position.
            ensure(elem.isPar());
            ensure(ptr.getParPos() >= 0);
        }
        private static void validate(RSParElemKind kind, ParLineElemPtr elemPos) {
            if (kind.isText()) {
                validate(kind.asText(), elemPos);
            } else if (kind.isBr()) {
                ensure(elemPos.isOther());
            } else if (kind.isExpr()) {
                ensure(elemPos.isOther());
            } else if (kind.isHTab()) {
                ensure(elemPos.isOther());
            } else if (kind.isImage()) {
                ensure(elemPos.isOther());
            } else if (kind.isNbsp()) {
                ensure(elemPos.isOther());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validate(string text, ParLineElemPtr elemPos) {
            ensure(elemPos.isText());
            int pos = elemPos.asText();
            ensure(pos >= 0);
            ensure(pos < text.Length);
        }
        /// <summary>
        /// An iterator line pointer carries a nested line pointer into the iterator body, checked
        /// by the same content rule as a top-level break.
        /// </summary>
        private static void validate(RSContentElem elem, IterLinePtr ptr) {
            ensure(elem.isIter());
            RSIter iter = elem.asIter();
            validate(iter.getContent(), ptr.getPos());
        }
        /// <summary>
        /// Grid lines, like table lines, sit either before a row or inside one.
        /// </summary>
        private static void validateGrid(RSContentElem elem, RowLinePtr ptr) {
            ensure(elem.isGrid());
            RSGrid grid = elem.asGrid();
            if (ptr.isBeforeRow()) {
                validate(grid, ptr.asBeforeRow());
            } else if (ptr.isInsideRow()) {
                validate(grid, ptr.asInsideRow());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The option count must equal the column count. Each Line option is checked against that
        /// column's detail content, and at least one option must be a Line.
        /// </summary>
        private static void validate(RSGrid grid, InsideRowPtr ptr) {
            bool haveLine = false;
            ensure(grid.getColumns().size() == ptr.getCols().size());
            for (int i = 0; i < grid.getColumns().size(); i++) {
                validate(grid.getColumns().get(i), ptr.getCols().get(i));
                if (isLine(ptr.getCols().get(i))) {
                    haveLine = true;
                }
            }
            ensure(haveLine);
        }
        /// <summary>
        /// Any variant other than Line or None raises inconsistentSchema, so the loops that call
        /// this also reject unknown options.
        /// </summary>
        private static bool isLine(RSLinePtrOption opt) {
            if (opt.isLine()) {
                return true;
            } else if (opt.isNone()) {
                return false;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validate(RSGridColumn column, RSLinePtrOption ptr) {
            if (ptr.isLine()) {
                validate(column.getDetail(), ptr.asLine());
            } else if (ptr.isNone()) {
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static void validate(RSGrid grid, int row) {
        }
        /// <summary>
        /// Central check for pointer data. A false condition raises wrongData, which keeps pointer
        /// errors apart from the internalError used for a broken schema shape.
        /// </summary>
        private static void ensure(bool b) {
            if (!b) {
                throw ManipErrors.wrongData();
            }
        }
        /// <summary>
        /// A caret result may hold a caret, a selection, nothing, or a request to remove the
        /// selection, and the last two need no check.
        /// </summary>
        private static void validate(ReportSchema report, CaretResult caret) {
            if (caret.isCaret()) {
                validate(report, caret.asCaret());
            } else if (caret.isSel()) {
                validate(report, caret.asSel());
            } else if (caret.isNone() || caret.isRemoveSel()) {
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Dispatches by selection kind. Each kind first resolves its own content through
        /// ReportManip.getContent, so a nested selection is checked against the content it lives
        /// in, not the report body.
        /// </summary>
        public static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel) {
            if (sel.isCaret()) {
                validate(report, sel.asCaret());
            } else if (sel.isGrid()) {
                validate(report, sel.asGrid());
            } else if (sel.isIter()) {
                validate(report, sel.asIter());
            } else if (sel.isNormal()) {
                validate(report, sel.asNormal());
            } else if (sel.isTable()) {
                validate(report, sel.asTable());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The table pointer names the enclosing content and a position in it, and that position
        /// must hold a table.
        /// </summary>
        private static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSTableSel sel) {
            RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, sel.getTablePtr().getContent());
            int pos = sel.getTablePtr().getPos();
            ensure(pos >= 0);
            ensure(pos < cont.getElems().size());
            ensure(cont.getElems().get(pos).isTable());
            validate(cont.getElems().get(pos).asTable(), sel.getBegin(), sel.getEnd());
        }
        /// <summary>
        /// Same range rule as a modifier's normal selection, applied to the content named by the
        /// selection's context.
        /// </summary>
        private static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSNormalSel sel) {
            RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, sel.getContext());
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            ensure(begin.getPos() >= 0);
            ensure(begin.getPos() <= end.getPos());
            ensure(end.getPos() < cont.getElems().size());
            validate(cont.getElems().get(begin.getPos()), begin.getElemPtr());
            validate(cont.getElems().get(end.getPos()), end.getElemPtr());
        }
        /// <summary>
        /// The iterator pointer's position must be in range and hold an iterator before the row
        /// kinds are checked.
        /// </summary>
        private static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSIterSel sel) {
            RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, sel.getIterPtr().getContent());
            int pos = sel.getIterPtr().getPos();
            ensure(pos >= 0);
            ensure(pos < cont.getElems().size());
            ensure(cont.getElems().get(pos).isIter());
            validate(cont.getElems().get(pos).asIter(), sel.getBegin(), sel.getEnd());
        }
        /// <summary>
        /// The grid pointer's position must be in range and hold a grid before the columns and row
        /// kinds are checked.
        /// </summary>
        private static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSGridSel sel) {
            RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, sel.getGridPtr().getContent());
            int pos = sel.getGridPtr().getPos();
            ensure(pos >= 0);
            ensure(pos < cont.getElems().size());
            ensure(cont.getElems().get(pos).isGrid());
            validate(cont.getElems().get(pos).asGrid(), sel.getBegin(), sel.getEnd());
        }
        /// <summary>
        /// A caret is a prefix that resolves to some content plus a suffix pointer into that
        /// content.
        /// </summary>
        public static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
            RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
            validate(content, caret.getSufix());
        }
        /// <summary>
        /// Only resolves the pointer: any failure comes from ReportManip.getContent, and the
        /// resolved content is not used.
        /// </summary>
        public static void validate(ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr contPtr) {
            elmevio.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
        }
        /// <summary>
        /// An empty-content caret is accepted only when the content really has no elements.
        /// </summary>
        private static void validate(RSContent content, elmevio.reportschema.selAndPtrs.RSCaretPtr ptr) {
            if (ptr.isEmptyContent()) {
                ensure(content.getElems().size() == 0);
            } else if (ptr.isInside()) {
                validate(content, ptr.asInside());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The caret's position must name an existing element, so an element count of 0 makes every
        /// inside pointer fail.
        /// </summary>
        private static void validate(RSContent content, elmevio.reportschema.selAndPtrs.RSCaretInsidePtr ptr) {
            ensure(ptr.getPos() >= 0);
            ensure(ptr.getPos() < content.getElems().size());
            validate(content.getElems().get(ptr.getPos()), ptr.getElemPtr());
        }
        /// <summary>
        /// Before and after positions are accepted only on elements that are not paragraphs, since
        /// valid is true and isPar() != valid. A caret on a paragraph must use the paragraph
        /// branch.
        /// </summary>
        private static void validate(RSContentElem elem, elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr) {
            bool valid = true;
            if (ptr.isAfterElem()) {
                ensure(elem.isPar() != valid);
            } else if (ptr.isBeforeElem()) {
                ensure(elem.isPar() != valid);
            } else if (ptr.isPar()) {
                validate(elem, ptr.asPar());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// A caret at the paragraph end needs no further check, and one inside the paragraph is
        /// checked by element index.
        /// </summary>
        private static void validate(RSContentElem elem, elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr) {
            ensure(elem.isPar());
            RSPar par = elem.asPar();
            if (ptr.isParEnd()) {
            } else if (ptr.isInside()) {
                validate(par, ptr.asInside());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The element index must be in range before the inner pointer is matched with that
        /// element's kind.
        /// </summary>
        private static void validate(RSPar par, elmevio.reportschema.selAndPtrs.RSCaretElemPar ptr) {
            ensure(ptr.getParPos() >= 0);
            ensure(ptr.getParPos() < par.getElems().size());
            validate(par.getElems().get(ptr.getParPos()), ptr.getParElemPtr());
        }
        /// <summary>
        /// An Other position must sit on a non-text element, and a text position on a text element.
        /// </summary>
        private static void validate(RSParElem elem, elmevio.reportschema.selAndPtrs.RSParElemPtr ptr) {
            bool valid = true;
            if (ptr.isOther()) {
                ensure(elem.getKind().isText() != valid);
            } else if (ptr.isTextPos()) {
                ensure(elem.getKind().isText());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Breaks are checked before the caret, and both must pass.
        /// </summary>
        public static void validate(ReportSchema report, RSLinePtrs breaks, elmevio.reportschema.selAndPtrs.RSCaret caret) {
            validate(report, breaks);
            validate(report, caret);
        }
        /// <summary>
        /// Breaks are checked before the selection, and both must pass.
        /// </summary>
        public static void validate(ReportSchema report, RSLinePtrs breaks, elmevio.reportschema.selAndPtrs.RSSel sel) {
            validate(report, breaks);
            validate(report, sel);
        }
        /// <summary>
        /// Checks each expression in ufExprs by wrapping it in a VarRef and walking it with a
        /// VarRefWalker. The dictionary has one named entry of unsupported kind, and the
        /// environment is an empty query environment with no parameters. This method throws nothing
        /// itself, so any rejection comes from the walker.
        /// </summary>
        public static void validate(UFExprs ufExprs) {
            NewExprDict dict = NewExprDict.EMPTY;
            EmptyVisitor visitor = new EmptyVisitor();
            dict = dict.put("", NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
            VarRefWalker walker = new VarRefWalker(dict, visitor, null);
            for (int i = 0; i < ufExprs.size(); i++) {
                VarRef varRef = VarRef.create("", elmevio.odl.intf.types.query.RSQueryVarRef.create(ValueExprWithText.create("", ufExprs.get(i).getExpr())));
                walker.walk(varRef, DataEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY)));
            }
        }
        /// <summary>
        /// Single-expression form of the walk above, building the same dictionary, visitor and
        /// empty environment for one expression.
        /// </summary>
        public static void validate(UFExpr ufExpr) {
            NewExprDict dict = NewExprDict.EMPTY;
            EmptyVisitor visitor = new EmptyVisitor();
            dict = dict.put("", NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
            VarRefWalker walker = new VarRefWalker(dict, visitor, null);
            VarRef varRef = VarRef.create("", elmevio.odl.intf.types.query.RSQueryVarRef.create(ValueExprWithText.create("", ufExpr.getExpr())));
            walker.walk(varRef, DataEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY)));
        }
    }
}
