/*
 * Checks, and in one case repairs, positions in a report document against the content tree built
 * from the report data: carets, caret ranges, selections, places, column pointers and grid
 * pointers. Each public static entry point wraps the data in a Report, makes a one-shot validator
 * whose error helper gets the caller's flag, and hands the position to a private check or validate
 * routine. Check routines walk the position level by level: top content, then content edges,
 * content element, paragraph, paragraph element and character. They fail through err.ensure on any
 * out-of-range index or wrong node kind. The repair path behind repairCaretPos walks the same
 * levels but resets bad indices to 0 or to another grid row kind. If a grid row had to change, it
 * cuts the caret back to the start of the repaired cell.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.rdom.@base;
using elmevio.sybelia.common;

namespace elmevio.sybelia.valid {

    /**
    * Caret validator checks if caret in given document is correct.<br>
    * If caret is not correct, the caret is corrected or throws Err.  
    */
    public partial class CaretValidator {
        /// <summary>
        /// Constant true, passed as the flag argument to createEmptyContent, hasPageHeader and
        /// hasPageFooter, and to validate for both ends of a non-collapsed range.
        /// </summary>
        private const bool VALID = true;
        /// <summary>
        /// Built from the report data at construction; every content lookup starts from its
        /// tryGetTopContent.
        /// </summary>
        private readonly Report report;
        /// <summary>
        /// Created with the caller's input flag; all range and kind checks in this class report
        /// failure through this helper.
        /// </summary>
        private readonly ValidErr err;
        /// <summary>
        /// Private, so instances exist only inside one static entry point call and are discarded
        /// after a single check or repair.
        /// </summary>
        private CaretValidator(Report report, bool input) {
            this.report = report;
            err = new ValidErr(input);
        }
        /// <summary>
        /// Checks both ends of a caret range without changing it; the input flag only affects how
        /// the error helper is built.
        /// </summary>
        public static void ensureValid(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.CaretPos caret, bool input) {
            CaretValidator t = new CaretValidator(new Report(rd), input);
            t.check(caret);
        }
        /// <summary>
        /// Checks a selection of any variant (caret, grid, normal, table, iter) against the current
        /// report content.
        /// </summary>
        public static void ensureValidSel(elmevio.sybelia.intf.types.ReportWithData rd, RSSel sel, bool input) {
            CaretValidator t = new CaretValidator(new Report(rd), input);
            t.checkSel(sel);
        }
        /// <summary>
        /// Checks a single caret, meaning its prefix path plus its suffix; the error helper is
        /// created with false here.
        /// </summary>
        public static void ensureValid(elmevio.sybelia.intf.types.ReportWithData rd, RSCaret caret, bool b) {
            CaretValidator t = new CaretValidator(new Report(rd), false);
            t.check(caret);
        }
        /// <summary>
        /// Same check as ensureValid for a caret range, with the error helper always created with
        /// false.
        /// </summary>
        public static void validateCaretPos(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.CaretPos caret) {
            CaretValidator t = new CaretValidator(new Report(rd), false);
            t.check(caret);
        }
        /// <summary>
        /// Checks that a column pointer names a grid or table element and a column boundary inside
        /// it.
        /// </summary>
        public static void ensureValidColumnPtr(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.ColumnPtr ptr, bool input) {
            CaretValidator t = new CaretValidator(mkReport(rd), input);
            t.checkColumnPtr(ptr);
        }
        /// <summary>
        /// Checks only that the pointer reaches an existing element and that this element is a
        /// grid.
        /// </summary>
        public static void ensureValidGridPtr(elmevio.sybelia.intf.types.ReportWithData rd, RSContentElemPtr gridPtr, bool input) {
            CaretValidator t = new CaretValidator(mkReport(rd), input);
            t.checkGridPtr(gridPtr);
        }
        /// <summary>
        /// Checks one place, which may be a caret, a grid or table line, a table crossing or a
        /// chart place.
        /// </summary>
        public static void ensureValidPlace(elmevio.sybelia.intf.types.ReportWithData rd, RSPlace place, bool input) {
            CaretValidator t = new CaretValidator(mkReport(rd), input);
            t.checkPlace(place);
        }
        /// <summary>
        /// Checks that the grid exists and that the column is an existing column, not a boundary
        /// line.
        /// </summary>
        public static void ensureValidGridCol(elmevio.sybelia.intf.types.ReportWithData rd, RSGridPlace place, bool input) {
            CaretValidator t = new CaretValidator(mkReport(rd), input);
            t.checkGridCol(place);
        }
        /// <summary>
        /// The grid node is fetched only for its checks; the node itself is discarded.
        /// </summary>
        private void checkGridPtr(RSContentElemPtr gridPtr) {
            this.getGridNode(gridPtr);
        }
        /// <summary>
        /// Resolves the element first, then requires grid kind, so a valid pointer to a paragraph
        /// still fails here.
        /// </summary>
        private elmevio.sybelia.rdom.intf.RDOM.GridNode getGridNode(RSContentElemPtr gridPtr) {
            elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elemNode = this.getElemNode(gridPtr);
            err.ensure(elemNode.isGrid(), "expected grid node");
            elmevio.sybelia.rdom.intf.RDOM.GridNode gridNode = elemNode.asGrid();
            return gridNode;
        }
        /// <summary>
        /// Same resolution as getGridNode but requires an iter element.
        /// </summary>
        private elmevio.sybelia.rdom.intf.RDOM.IterNode getIterNode(RSContentElemPtr iterPtr) {
            elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elemNode = this.getElemNode(iterPtr);
            err.ensure(elemNode.isIter(), "expected iter node");
            elmevio.sybelia.rdom.intf.RDOM.IterNode iterNode = elemNode.asIter();
            return iterNode;
        }
        /// <summary>
        /// Same resolution as getGridNode but requires a table element.
        /// </summary>
        private elmevio.sybelia.rdom.intf.RDOM.TableNode getTableNode(RSContentElemPtr tablePtr) {
            elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elemNode = this.getElemNode(tablePtr);
            err.ensure(elemNode.isTable(), "expected table node");
            elmevio.sybelia.rdom.intf.RDOM.TableNode tableNode = elemNode.asTable();
            return tableNode;
        }
        /// <summary>
        /// Resolves the containing content through its full path, then bounds the element index
        /// against that content's size before getElem is called.
        /// </summary>
        private elmevio.sybelia.rdom.intf.RDOM.ContentElemNode getElemNode(RSContentElemPtr ptr) {
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.getContent(ptr.getContent());
            err.ensure(this.within(ptr.getPos(), content.size()), "invalid elem pos");
            elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elem = content.getElem(ptr.getPos());
            return elem;
        }
        /// <summary>
        /// Tries the variants in a fixed order; a place matching none of them is rejected with an
        /// error.
        /// </summary>
        private void checkPlace(RSPlace place) {
            if (place.isCaret()) {
                this.check(place.asCaret());
            } else if (place.isGridVLine()) {
                this.checkGridVLinePlace(place.asGridVLine());
            } else if (place.isTableCross()) {
                this.checkTableCrossPlace(place.asTableCross());
            } else if (place.isTableVLine()) {
                this.checkTableVLinePlace(place.asTableVLine());
            } else if (place.isChart()) {
                this.checkChartPlace(place.asChart());
            } else {
                throw err.err("invalid place variant");
            }
        }
        /// <summary>
        /// Chart places are accepted as they are; nothing is checked against the document.
        /// </summary>
        private void checkChartPlace(RSChartPlace place) {
        }
        /// <summary>
        /// A vertical line may sit after the last column, so the column bound is numCols + 1, while
        /// the row must be an existing row. Example: a 3x2 table accepts col 0..3 and row 0..1.
        /// </summary>
        private void checkTableVLinePlace(RSTablePlace tablePlace) {
            elmevio.sybelia.rdom.intf.RDOM.TableNode tableNode = this.getTableNode(tablePlace.getTablePtr());
            this.checkWithin(tablePlace.getCol(), tableNode.getNumCols() + 1, "invalid table vline col");
            this.checkWithin(tablePlace.getRow(), tableNode.getNumRows(), "invalid table vline row");
        }
        /// <summary>
        /// A crossing lies on both a vertical and a horizontal line, so both bounds are one past
        /// the cell count. Example: a 3x2 table accepts col 0..3 and row 0..2.
        /// </summary>
        private void checkTableCrossPlace(RSTablePlace tablePlace) {
            elmevio.sybelia.rdom.intf.RDOM.TableNode tableNode = this.getTableNode(tablePlace.getTablePtr());
            this.checkWithin(tablePlace.getCol(), tableNode.getNumCols() + 1, "invalid table cross col");
            this.checkWithin(tablePlace.getRow(), tableNode.getNumRows() + 1, "invalid table cross row");
        }
        /// <summary>
        /// Grid vertical lines include the right edge, so a grid with 4 columns accepts col 0..4.
        /// </summary>
        private void checkGridVLinePlace(RSGridPlace gridPlace) {
            elmevio.sybelia.rdom.intf.RDOM.GridNode gridNode = this.getGridNode(gridPlace.getGridPtr());
            this.checkWithin(gridPlace.getCol(), gridNode.getNumCols() + 1, "invalid grid vline");
        }
        /// <summary>
        /// Unlike a vertical line, a grid column must be an existing column, so a 4-column grid
        /// accepts col 0..3.
        /// </summary>
        private void checkGridCol(RSGridPlace gridPlace) {
            elmevio.sybelia.rdom.intf.RDOM.GridNode gridNode = this.getGridNode(gridPlace.getGridPtr());
            this.checkWithin(gridPlace.getCol(), gridNode.getNumCols(), "invalid grid col");
        }
        /// <summary>
        /// Shared range check; msg becomes the error text when ix is outside 0..size-1.
        /// </summary>
        private void checkWithin(int ix, int size, string msg) {
            err.ensure(this.within(ix, size), msg);
        }
        /// <summary>
        /// Builds the same Report that the other entry points create inline.
        /// </summary>
        private static Report mkReport(elmevio.sybelia.intf.types.ReportWithData rd) {
            Report report = new Report(rd);
            return report;
        }
        /// <summary>
        /// The prefix must lead to an existing content and the suffix to a position inside it.
        /// </summary>
        private void check(RSCaret caret) {
            // getContent fails through err at the first prefix edge that is out of range or has
            // the wrong kind, so the suffix is only checked inside content that exists.
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.getContent(caret.getPrefix());
            this.check(content, caret.getSufix());
        }
        /// <summary>
        /// Each end is checked on its own; nothing here requires beg to come before end.
        /// </summary>
        private void check(elmevio.sybelia.intf.types.CaretPos caret) {
            this.check(caret.getBeg());
            this.check(caret.getEnd());
        }
        /// <summary>
        /// A collapsed caret (beg equal to end) is repaired once, with isSel false, and used for
        /// both ends so they stay equal. A range repairs each end separately with isSel true, which
        /// turns off the caret-only page header and footer remapping in getValidPtr.
        /// </summary>
        private elmevio.sybelia.intf.types.CaretPos validate(elmevio.sybelia.intf.types.CaretPos caret) {
            elmevio.sybelia.intf.types.CaretPos result;
            if (caret.getBeg().eq(caret.getEnd())) {
                RSCaret vcaret = this.validate(caret.getBeg(), false);
                result = elmevio.sybelia.intf.types.CaretPos.create(vcaret, vcaret);
            } else {
                RSCaret vbeg = this.validate(caret.getBeg(), VALID);
                RSCaret vend = this.validate(caret.getEnd(), VALID);
                result = elmevio.sybelia.intf.types.CaretPos.create(vbeg, vend);
            }
            return result;
        }
        /**
        * @param begCont content where caret begins (subadress part of caret)
        * @return caret on the beginning of given content
        */
        private static RSCaretPtr getLeftCaretPtr(RSContent begCont) {
            RSCaretPtr result;
            // Empty content gets the empty-content pointer; otherwise the caret goes to element 0,
            // at the left edge built by makeLeftCaretElem.
            if (begCont.getElems().size() == 0) {
                result = RSCaretPtr.createEmptyContent(VALID);
            } else {
                result = RSCaretPtr.createInside(RSCaretInsidePtr.create(0, makeLeftCaretElem(begCont.getElems().get(0))));
            }
            return result;
        }
        /// <summary>
        /// Only a paragraph gets a pointer inside itself. Grid, iter, page break, table and chart
        /// elements get an after-element pointer on element 0; any other kind throws.
        /// </summary>
        private static RSCaretElemPtr makeLeftCaretElem(RSContentElem elem) {
            RSCaretElemPtr result;
            if (elem.isGrid()) {
                result = RSCaretElemPtr.createAfterElem();
            } else if (elem.isIter()) {
                result = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPageBr()) {
                result = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPar()) {
                result = RSCaretElemPtr.createPar(makeLeftPar(elem.asPar()));
            } else if (elem.isTable()) {
                result = RSCaretElemPtr.createAfterElem();
            } else if (elem.isChart()) {
                result = RSCaretElemPtr.createAfterElem();
            } else {
                throw elmevio.sybelia.common.SybeliaErr.err();
            }
            return result;
        }
        /// <summary>
        /// An empty paragraph yields the paragraph-end pointer; otherwise the caret goes to the
        /// left side of paragraph element 0.
        /// </summary>
        private static RSCaretParPtr makeLeftPar(RSPar par) {
            RSCaretParPtr result;
            if (par.getElems().size() == 0) {
                result = RSCaretParPtr.createParEnd();
            } else {
                RSParElem elem = par.getElems().get(0);
                RSParElemPtr targetPar = null;
                RSParElemKind kind = elem.getKind();
                // Non-text elements take an "other" pointer on their left side, while a text
                // element takes character 0, left side.
                if (kind.isBr() || kind.isExpr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isAnchor()) {
                    targetPar = RSParElemPtr.createOther(Side.createLeft());
                } else if (kind.isText()) {
                    targetPar = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
                } else {
                    throw elmevio.sybelia.common.SybeliaErr.err();
                }
                result = RSCaretParPtr.createInside(RSCaretElemPar.create(0, targetPar));
            }
            return result;
        }
        /**
        * Compares 2 edges based on its kind.
        * 
        * @param edge1 first edge
        * @param edge2 second edge
        * @return true if edges are "same kind", false otherwise
        */
        private bool cmpElemEdges(RSContentElemEdge edge1, RSContentElemEdge edge2) {
            //edge.asTable(); throws exception instead of returning false
            bool result;
            // Grid edges count as the same only when both are grid edges and their rows map to the
            // same integer through GridRowHelper.asInt, so a changed column alone still matches.
            // Table and iter edges match whenever both sides have that kind, even if their indices
            // differ. Any other kind pairing throws.
            if (edge1.isGrid() || edge2.isGrid()) {
                if (edge1.isGrid() && edge2.isGrid()) {
                    //ak oba su grid
                    result = (elmevio.sybelia.common.GridRowHelper.asInt(edge1.asGrid().getRow()) == elmevio.sybelia.common.GridRowHelper.asInt(edge2.asGrid().getRow()));
                } else {
                    result = false;
                }
            } else if (edge1.isTable() || edge2.isTable()) {
                if (edge1.isTable() && edge2.isTable()) {
                    result = true;
                } else {
                    result = false;
                }
            } else if (edge1.isIter() || edge2.isIter()) {
                if (edge1.isIter() && edge2.isIter()) {
                    result = true;
                } else {
                    result = false;
                }
            } else {
                throw elmevio.sybelia.common.SybeliaErr.err();
            }
            return result;
        }
        private RSCaret validate(RSCaret caret, bool isSel) {
            // The prefix is the path of content edges from a top content down to the caret's
            // content; the suffix is the position inside that content.
            RSReportContPtr oldPrefix = caret.getPrefix();
            ReportElemPtr kind = oldPrefix.getKind();
            RSContentPtr ptr = oldPrefix.getPtr();
            //prefixContent is top content where caret is
            //e.g. page header or banner
            elmevio.sybelia.rdom.intf.RDOM.ContentNode prefixContent = report.tryGetTopContent(kind);
            // If the top content cannot be found, the loop is skipped and the unchanged prefix
            // goes to getContent below, which checks it with Err.errN.
            if (prefixContent != null) {
                // Each edge is repaired in turn and then followed, so edge i is always checked
                // against the content reached by the already repaired edges 0..i-1.
                for (int i = 0; i < ptr.size(); i++) {
                    RSContentEdge edge = ptr.get(i);
                    int pos = edge.getPos();
                    //!!!After report has been edited, recalculated pos can be greater/less than preveous size of content
                    if (!this.within(pos, prefixContent.size())) {
                        // Example: an edge with pos 5 in a content of 3 elements is moved to
                        // element 0.
                        pos = 0;
                        edge = edge.setPos(pos);
                    }
                    elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elem = prefixContent.getElem(pos);
                    RSContentElemEdge elemEdge = edge.getElemEdge();
                    // getValidPtr resets out-of-range columns and rows and remaps grid row kinds;
                    // it still fails if the element at pos has a different kind than the edge
                    // expects.
                    RSContentElemEdge validEdge = this.getValidPtr(elem, elemEdge, isSel);
                    edge = edge.setElemEdge(validEdge);
                    // The repaired edge is written back into the path so that the prefix rebuilt
                    // after the loop, or the truncated one, carries it.
                    ptr = ptr.put(i, edge);
                    // Descends into the cell or iteration named by the repaired edge; this becomes
                    // the content for the next edge.
                    prefixContent = this.getContent(prefixContent, edge);
                    // A grid row that changed means the rest of the path and the suffix referred
                    // to a different cell. The caret is cut after edge i and placed at the left
                    // edge of the new cell. Example: with 3 edges, if edge 1's footer row becomes
                    // detail 0, the result keeps edges 0 and 1 and points to the start of that
                    // detail cell.
                    if (!cmpElemEdges(elemEdge, validEdge)) {
                        //truncate
                        RSContentPtr rest = RSContentPtr.EMPTY;
                        for (int j = 0; j <= i; j++) {
                            rest = rest.add(ptr.get(j));
                        }
                        RSCaretPtr caretPtr = getLeftCaretPtr(prefixContent.getRS());
                        RSReportContPtr prefixWthoutHiddens = oldPrefix.setPtr(rest);
                        RSCaret restCaret = RSCaret.create(prefixWthoutHiddens, caretPtr);
                        return restCaret;
                    }
                }
            }
            // Reached when no edge needed truncation: the repaired path replaces the old one and
            // the suffix is repaired inside the final content.
            RSReportContPtr prefix = oldPrefix.setPtr(ptr);
            caret = caret.setPrefix(prefix);
            //get the last prefix content
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.getContent(prefix);
            //validSuffix if something wrong truncate
            RSCaretPtr sufix = this.validate(content, caret.getSufix());
            caret = caret.setSufix(sufix);
            return caret;
        }
        private void check(elmevio.sybelia.rdom.intf.RDOM.ContentNode content, RSCaretPtr ptr) {
            // An empty-content pointer stays valid only while the content really has no elements.
            if (ptr.isEmptyContent()) {
                err.ensure(content.size() == 0, "invalid non empty content");
            } else if (ptr.isInside()) {
                this.check(content, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
            } else {
                throw ocean.common.Err.errM(ptr);
            }
        }
        /// <summary>
        /// Repair counterpart of check(content, ptr): an empty-content pointer cannot be repaired
        /// and still has to match an empty content, while an inside pointer is repaired level by
        /// level.
        /// </summary>
        private RSCaretPtr validate(elmevio.sybelia.rdom.intf.RDOM.ContentNode content, RSCaretPtr ptr) {
            RSCaretPtr result;
            if (ptr.isEmptyContent()) {
                err.ensure(content.size() == 0, "invalid non empty content");
                result = ptr;
            } else if (ptr.isInside()) {
                RSCaretInsidePtr ins = ptr.asInside();
                ins = this.validate(content, ins);
                result = RSCaretPtr.createInside(ins);
            } else {
                throw ocean.common.Err.errM(ptr);
            }
            return result;
        }
        /// <summary>
        /// Before and after pointers only need an existing element index. A paragraph pointer also
        /// requires that element to be a paragraph and is checked further inside it.
        /// </summary>
        private void check(elmevio.sybelia.rdom.intf.RDOM.ContentNode content, int pos, RSCaretElemPtr ptr) {
            if (ptr.isBeforeElem()) {
                err.ensure(this.within(pos, content.size()), "invalid before elem pos");
                return;
            }
            if (ptr.isAfterElem()) {
                err.ensure(this.within(pos, content.size()), "invalid content elem pos");
                return;
            }
            if (ptr.isPar()) {
                err.ensure(this.within(pos, content.size()), "invalid content elem pos");
                elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elem = content.getElem(pos);
                err.ensure(elem.isPar(), "expected par node");
                this.check(elem.asPar(), ptr.asPar());
                return;
            }
            throw ocean.common.Err.errM(ptr);
        }
        /// <summary>
        /// An out-of-range element index is reset to 0 before the element pointer is looked at, so
        /// a paragraph pointer is then checked against element 0.
        /// </summary>
        private RSCaretInsidePtr validate(elmevio.sybelia.rdom.intf.RDOM.ContentNode content, RSCaretInsidePtr ins) {
            int pos = ins.getPos();
            if (!this.within(pos, content.size())) {
                pos = 0;
                ins = ins.setPos(pos);
            }
            RSCaretElemPtr elemPtr = ins.getElemPtr();
            // Before and after pointers need nothing beyond the index repair above.
            if (elemPtr.isBeforeElem()) {
            } else if (elemPtr.isAfterElem()) {
            } else if (elemPtr.isPar()) {
                elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elem = content.getElem(pos);
                err.ensure(elem.isPar(), "expected par node");
                RSCaretParPtr parPtr = this.validate(elem.asPar(), elemPtr.asPar());
                ins = ins.setElemPtr(RSCaretElemPtr.createPar(parPtr));
            } else {
                throw ocean.common.Err.errM(elemPtr);
            }
            RSCaretInsidePtr result = ins;
            return result;
        }
        private void check(elmevio.sybelia.rdom.intf.RDOM.ParNode node, RSCaretParPtr ptr) {
            // The paragraph-end pointer carries no index and is accepted for any paragraph.
            if (ptr.isParEnd()) {
            } else if (ptr.isInside()) {
                RSCaretElemPar elem = ptr.asInside();
                this.check(node, elem.getParPos(), elem.getParElemPtr());
            } else {
                throw ocean.common.Err.errM(ptr);
            }
        }
        /// <summary>
        /// Repair counterpart of check(ParNode, RSCaretParPtr): the paragraph end is kept as it is,
        /// and an inside pointer is rebuilt from its repaired element pointer.
        /// </summary>
        private RSCaretParPtr validate(elmevio.sybelia.rdom.intf.RDOM.ParNode node, RSCaretParPtr ptr) {
            if (ptr.isParEnd()) {
            } else if (ptr.isInside()) {
                RSCaretElemPar elem = ptr.asInside();
                elem = this.validate(node, elem);
                ptr = RSCaretParPtr.createInside(elem);
            } else {
                throw ocean.common.Err.errM(ptr);
            }
            RSCaretParPtr result = ptr;
            return result;
        }
        private void check(elmevio.sybelia.rdom.intf.RDOM.ParNode node, int parPos, RSParElemPtr ptr) {
            // The paragraph element index must name an existing element before that element's own
            // pointer is checked.
            err.ensure(this.within(parPos, node.size()), "invalid parPos");
            this.check(node.getElem(parPos), ptr);
        }
        /// <summary>
        /// An out-of-range element index is reset to 0, and the character or other pointer is then
        /// repaired against the element at the possibly reset index.
        /// </summary>
        private RSCaretElemPar validate(elmevio.sybelia.rdom.intf.RDOM.ParNode node, RSCaretElemPar elemPtr) {
            int parPos = elemPtr.getParPos();
            RSParElemPtr ptr = elemPtr.getParElemPtr();
            if (!this.within(parPos, node.size())) {
                parPos = 0;
                elemPtr = elemPtr.setParPos(parPos);
            }
            ptr = this.validate(node.getElem(parPos), ptr);
            RSCaretElemPar result = elemPtr.setParElemPtr(ptr);
            return result;
        }
        private void check(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node, RSParElemPtr ptr) {
            // Text positions are allowed in text elements and in expression elements, which are
            // bounded by their variable text. "Other" pointers are allowed only in elements that
            // are not text or nbsp.
            RSParElemKind kind = node.getRS().getKind();
            //getTextValue only can be called on TextParElems
            if (ptr.isTextPos()) {
                int value = ptr.asTextPos().getCharPos();
                if (kind.isText()) {
                    // within is half-open, so a position equal to the text length is rejected.
                    // Example: "abc" accepts charPos 0..2.
                    err.ensure(this.within(value, this.getTextLength(node)), "invalid charPos");
                } else if (kind.isExpr()) {
                    err.ensure(this.within(value, this.getVarTextLength(node)), "invalid charPos in var node");
                } else if (kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
                    err.err("expected text or var node");
                } else {
                    throw ocean.common.Err.errM(kind);
                }
            } else if (ptr.isOther()) {
                if (kind.isText() || kind.isNbsp()) {
                    err.err("expected br, pagebr, hTab or var node");
                } else if (kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor()) {
                } else {
                    throw ocean.common.Err.errM(kind);
                }
            } else {
                throw err.err("RSParElemPtr match failed");
            }
        }
        /// <summary>
        /// Repair counterpart of check(ParElemNode, RSParElemPtr), using the same kind rules.
        /// </summary>
        private RSParElemPtr validate(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node, RSParElemPtr ptr) {
            RSParElemKind kind = node.getRS().getKind();
            int size, charPos;
            if (ptr.isTextPos()) {
                size = 0;
                charPos = ptr.asTextPos().getCharPos();
                if (kind.isText()) {
                    size = this.getTextLength(node);
                } else if (kind.isExpr()) {
                    size = this.getVarTextLength(node);
                } else if (kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
                    err.err("expected text or var node");
                } else {
                    throw ocean.common.Err.errM(kind);
                }
                // Example: charPos 7 in a text element holding "abc" gives size 3 and is reset to
                // 0; the side stored in the text pointer is kept.
                if (!this.within(charPos, size)) {
                    ptr = RSParElemPtr.createTextPos(ptr.asTextPos().setCharPos(0));
                }
            } else if (ptr.isOther()) {
                if (kind.isText() || kind.isNbsp()) {
                    err.err("expected br, pagebr, hTab or var node");
                } else if (kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor()) {
                } else {
                    throw ocean.common.Err.errM(kind);
                }
            } else {
                throw err.err("RSParElemPtr match failed");
            }
            RSParElemPtr result = ptr;
            return result;
        }
        //get content using top content and paths
        private elmevio.sybelia.rdom.intf.RDOM.ContentNode getContent(RSReportContPtr repPtr) {
            // Starts from the top content for the prefix kind, then follows every edge in order;
            // it fails at the first edge whose index or kind does not fit.
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.report.tryGetTopContent(repPtr.getKind());
            ocean.common.Err.errN(content);
            RSContentPtr ptr = repPtr.getPtr();
            for (int i = 0; i < ptr.size(); i++) {
                content = this.getContent(content, ptr.get(i));
            }
            elmevio.sybelia.rdom.intf.RDOM.ContentNode result = content;
            return result;
        }
        private elmevio.sybelia.rdom.intf.RDOM.ContentNode getContent(elmevio.sybelia.rdom.intf.RDOM.ContentNode cn, RSContentEdge edge) {
            int pos = edge.getPos();
            // Bounds the element index before getElem, then follows the element edge into the cell
            // or iteration.
            err.ensure(this.within(pos, cn.size()), "invalid edge pos");
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.getContent(cn.getElem(pos), edge.getElemEdge());
            return content;
        }
        private elmevio.sybelia.rdom.intf.RDOM.ContentNode getContent(elmevio.sybelia.rdom.intf.RDOM.ContentElemNode node, RSContentElemEdge edge) {
            elmevio.sybelia.rdom.intf.RDOM.ContentNode result;
            // A grid column is bounded here, but the row edge is passed to getCell as it is. Iter
            // edges go to getIter without an index check here, while table edges bound both column
            // and row.
            if (edge.isGrid()) {
                err.ensure(node.isGrid(), "expected grid node");
                int col = edge.asGrid().getCol();
                RSIterEdge row = edge.asGrid().getRow();
                elmevio.sybelia.rdom.intf.RDOM.GridNode grid = node.asGrid();
                int numCols = grid.getNumCols();
                err.ensure(this.within(col, numCols), "invalid grid col");
                result = grid.getCell(col, row);
            } else if (edge.isIter()) {
                err.ensure(node.isIter(), "expected iter node");
                elmevio.sybelia.rdom.intf.RDOM.IterNode iter = node.asIter();
                RSIterEdge iterEd = edge.asIter();
                result = iter.getIter(iterEd);
            } else if (edge.isTable()) {
                err.ensure(node.isTable(), "expected table node");
                int col = edge.asTable().getCol();
                int row = edge.asTable().getRow();
                elmevio.sybelia.rdom.intf.RDOM.TableNode table = node.asTable();
                err.ensure(this.within(col, table.getNumCols()), "invalid table col");
                err.ensure(this.within(row, table.getNumRows()), "invalid table row");
                result = table.getCell(col, row);
            } else {
                throw SybeliaErr.err();
            }
            return result;
        }
        /// <summary>
        /// Repairs one element edge against the element it must enter. Indices out of range are
        /// reset, and grid row kinds may be remapped to a row kind the grid actually has. The node
        /// kind must still match the edge kind.
        /// </summary>
        private RSContentElemEdge getValidPtr(elmevio.sybelia.rdom.intf.RDOM.ContentElemNode node, RSContentElemEdge edge, bool isSel) {
            if (edge.isGrid()) {
                err.ensure(node.isGrid(), "expected grid node");
                elmevio.sybelia.rdom.intf.RDOM.GridNode grid = node.asGrid();
                int col = edge.asGrid().getCol();
                int numCols = grid.getNumCols();
                // Example: column 6 in a 4-column grid becomes column 0; the row is then handled
                // with the column already fixed.
                if (!this.within(col, numCols)) {
                    col = 0;
                    edge = RSContentElemEdge.createGrid(edge.asGrid().setCol(col));
                    if (!edge.isGrid()) {
                        throw SybeliaErr.err();
                    }
                }
                RSIterEdge row = edge.asGrid().getRow();
                int numRows = grid.getNumRows();
                // A detail row outside 0..numRows-1 becomes detail 0.
                if (row.isDetail()) {
                    int detail = row.asDetail();
                    if (!this.within(detail, numRows)) {
                        row = RSIterEdge.createDetail(0);
                        edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                    }
                } else if (row.isFooter()) {
                    if (grid.hasFooter()) {
                        row = RSIterEdge.createFooter(numRows - 1);
                    } else {
                        row = RSIterEdge.createDetail(0);
                    }
                    edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                } else if (row.isPageFooter()) {
                    int pageFooter = row.asPageFooter();
                    //if invalid
                    if (!this.within(pageFooter, numRows + 1)) {
                        if (grid.hasPageFooter(VALID)) {
                            row = RSIterEdge.createPageFooter(numRows - 1);
                        } else {
                            row = RSIterEdge.createDetail(0);
                        }
                        //make sure that if we hit the wrong pageFooter we shouldn't point to past the last detail row
                        //the used cell should be covered
                        edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                    } else if (!isSel && pageFooter == numRows - 1 && !grid.hasPageFooter(VALID)) {
                        //if it is CARET
                        //if CARET points to the last detail but there isn't pageFooter
                        if (grid.hasFooter()) {
                            row = RSIterEdge.createFooter(numRows - 1);
                        } else {
                            row = RSIterEdge.createDetail(numRows - 1);
                        }
                        edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                    }
                } else if (row.isHeader()) {
                    // A header row is always rewritten to header 0 if the grid has a header, else
                    // to detail 0.
                    if (grid.hasHeader()) {
                        row = RSIterEdge.createHeader(0);
                    } else {
                        row = RSIterEdge.createDetail(0);
                    }
                    edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                } else if (row.isPageHeader()) {
                    int pageHeader = row.asPageHeader();
                    // Page header indices may also range over 0..numRows. Out-of-range values
                    // become page header 0 when the grid has one, else detail 0.
                    if (!this.within(pageHeader, numRows + 1)) {
                        if (grid.hasPageHeader(VALID)) {
                            row = RSIterEdge.createPageHeader(0);
                        } else {
                            row = RSIterEdge.createDetail(0);
                        }
                        //makes sure that if we hit the wrong pageHeader we shouldn't point to past the last detail row
                        //the used cell should be covered
                        edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                    } else if (!isSel && pageHeader == 0 && !grid.hasPageHeader(VALID)) {
                        //if it is CARET
                        //if CARET points to the first detail but there isn't pageHeader
                        if (grid.hasHeader()) {
                            row = RSIterEdge.createHeader(0);
                        } else {
                            row = RSIterEdge.createDetail(0);
                        }
                        edge = RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
                    }
                } else {
                    throw ocean.common.Err.errM(edge);
                }
                // The returned edge may carry a different row than it came in with; the caller
                // compares the rows and truncates on a change.
                return edge;
            }
            if (edge.isIter()) {
                err.ensure(node.isIter(), "expected iter node");
                elmevio.sybelia.rdom.intf.RDOM.IterNode iter = node.asIter();
                RSIterEdge row = edge.asIter();
                // For iters, each row kind is bounded by getNumIters and reset to index 0 of the
                // same kind. The kind never changes, so cmpElemEdges never triggers truncation for
                // iter edges.
                if (row.isDetail()) {
                    if (!this.within(row.asDetail(), iter.getNumIters())) {
                        row = RSIterEdge.createDetail(0);
                        edge = RSContentElemEdge.createIter(row);
                    }
                } else if (row.isHeader()) {
                    if (!this.within(row.asHeader(), iter.getNumIters())) {
                        row = RSIterEdge.createHeader(0);
                        edge = RSContentElemEdge.createIter(row);
                    }
                } else if (row.isPageHeader()) {
                    if (!this.within(row.asPageHeader(), iter.getNumIters())) {
                        row = RSIterEdge.createPageHeader(0);
                        edge = RSContentElemEdge.createIter(row);
                    }
                } else if (row.isPageFooter()) {
                    if (!this.within(row.asPageFooter(), iter.getNumIters())) {
                        row = RSIterEdge.createPageFooter(0);
                        edge = RSContentElemEdge.createIter(row);
                    }
                } else if (row.isFooter()) {
                    if (!this.within(row.asFooter(), iter.getNumIters())) {
                        row = RSIterEdge.createFooter(0);
                        edge = RSContentElemEdge.createIter(row);
                    }
                } else {
                    throw SybeliaErr.err();
                }
            } else if (edge.isTable()) {
                err.ensure(node.isTable(), "expected table node");
                int col = edge.asTable().getCol();
                int row = edge.asTable().getRow();
                elmevio.sybelia.rdom.intf.RDOM.TableNode table = node.asTable();
                // The column and row are reset to 0 when out of range, and the column is then
                // checked.
                if (!this.within(col, table.getNumCols())) {
                    col = 0;
                    edge = RSContentElemEdge.createTable(edge.asTable().setCol(col));
                    if (!edge.isTable()) {
                        throw SybeliaErr.err();
                    }
                }
                // After the reset this fails only when the table has no columns, since column 0 is
                // then still out of range.
                err.ensure(this.within(col, table.getNumCols()), "invalid table col");
                // The row is reset to 0 without a check afterwards, so a table with no rows still
                // yields row 0 here.
                if (!this.within(row, table.getNumRows())) {
                    row = 0;
                    edge = RSContentElemEdge.createTable(edge.asTable().setRow(row));
                }
            } else {
                throw ocean.common.Err.errM(edge);
            }
            return edge;
        }
        /// <summary>
        /// Half-open range check: negative indices and indices equal to size fail, and size 0
        /// rejects every index.
        /// </summary>
        private bool within(int ix, int size) {
            bool result = ix >= 0 && ix < size;
            return result;
        }
        private void checkColumnPtr(elmevio.sybelia.intf.types.ColumnPtr ptr) {
            // The content path is resolved first, and the element at the content position must be
            // a grid or a table.
            elmevio.sybelia.rdom.intf.RDOM.ContentNode content = this.getContent(ptr.getContentPtr());
            elmevio.sybelia.rdom.intf.RDOM.ContentElemNode elem = content.getElem(ptr.getContentPos());
            err.ensure(elem.isGrid() || elem.isTable(), "expected grid or table node");
            if (elem.isGrid()) {
                // Columns count boundaries, so numCols + 1 values are allowed. Example: a 3-column
                // grid accepts column 0..3.
                err.ensure(this.within(ptr.getColumn(), elem.asGrid().getNumCols() + 1), "invalid column in grid");
            } else if (elem.isTable()) {
                err.ensure(this.within(ptr.getColumn(), elem.asTable().getNumCols() + 1), "invalid column in table");
            }
        }
        /// <summary>
        /// Dispatches on the selection variant; an unrecognised variant throws.
        /// </summary>
        private void checkSel(RSSel sel) {
            if (sel.isCaret()) {
                this.check(sel.asCaret());
            } else if (sel.isGrid()) {
                this.checkGridSel(sel.asGrid());
            } else if (sel.isNormal()) {
                this.checkNormalSel(sel.asNormal());
            } else if (sel.isTable()) {
                this.checkTableSel(sel.asTable());
            } else if (sel.isIter()) {
                this.checkIterSel(sel.asIter());
            } else {
                throw ocean.common.Err.err();
            }
        }
        private void checkNormalSel(RSNormalSel sel) {
            // Both ends must lie in the same context content. Each end is checked against that
            // content first, then their order, then their consistency when they share an element.
            elmevio.sybelia.rdom.intf.RDOM.ContentNode node = this.getContent(sel.getContext());
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            this.checkNormalSel(node, begin);
            this.checkNormalSel(node, end);
            this.checkNormalOrder(begin, end);
            this.checkNormalProper(begin, end);
        }
        /**
        * 
        * As said in RSNormalSel:
        * "Also, if both pointers point to the same content it is always properly created.
        * Hence, there cannot be page br after beginElemPtr or end of parElem or parElem containing
        * textNode points inside RSSelTextPtr.
        * If for example beginElemPtr is parElemPtr, endElemPtr cannot be textNodePtr if
        * parElem pointed by textElemPtr has length = 0, i.e. has no content."
        * 
        * @param begin 
        * @param end 
        */
        private void checkNormalProper(RSSelPtr begin, RSSelPtr end) {
            // Extra rules apply only when both ends name the same element of the context.
            if (begin.getPos() == end.getPos()) {
                this.checkNormalProperForEqualPos(begin.getElemPtr(), end.getElemPtr());
            }
        }
        private void checkNormalProperForEqualPos(RSSelElemPtr beginPtr, RSSelElemPtr endPtr) {
            bool VALID = true;
            // On a shared element, chart, paragraph and page break begins require an end of the
            // same kind, and an iter begin puts no rule on the end.
            if (beginPtr.isChart()) {
                err.ensure(endPtr.isChart(), "ptr on equal pos should point equal elem");
            } else if (beginPtr.isPar()) {
                err.ensure(endPtr.isPar(), "ptr on equal pos should point equal elem");
            } else if (beginPtr.isIter()) {
            } else if (beginPtr.isPageBr()) {
                err.ensure(endPtr.isPageBr(), "ptr on equal pos should point equal elem");
            } else if (beginPtr.isGridRow()) {
                err.ensure(beginPtr.isGridRow() ^ VALID, "grid sel expected");
            } else if (beginPtr.isTableRow()) {
                err.ensure(beginPtr.isTableRow() ^ VALID, "table sel expected");
            } else {
                throw ocean.common.Err.errM(beginPtr);
            }
        }
        /** preceeds or equals behind*/
        private void checkNormalOrder(RSSelPtr ptr1, RSSelPtr ptr2) {
            // Order is decided by element index first, and only on equal indices by the positions
            // inside the element.
            err.ensure(ptr1.getPos() <= ptr2.getPos(), "pos1 > pos2 in normal sel");
            if (ptr1.getPos() == ptr2.getPos()) {
                this.checkNormalOrder(ptr1.getElemPtr(), ptr2.getElemPtr());
            }
        }
        private void checkNormalOrder(RSSelElemPtr ptr1, RSSelElemPtr ptr2) {
            // When the two pointers have different kinds, no ordering inside the element is
            // checked. Matching kinds are compared through the overload for their row or paragraph
            // pointer.
            if (ptr1.isGridRow()) {
                if (ptr2.isGridRow()) {
                    this.checkNormalOrder(ptr1.asGridRow(), ptr2.asGridRow());
                }
            } else if (ptr1.isIter()) {
                if (ptr2.isIter()) {
                    this.checkNormalOrder(ptr1.asIter(), ptr2.asIter());
                }
            } else if (ptr1.isPar()) {
                if (ptr2.isPar()) {
                    this.checkNormalOrder(ptr1.asPar(), ptr2.asPar());
                }
            } else if (ptr1.isTableRow()) {
                if (ptr2.isTableRow()) {
                    this.checkNormalOrder(ptr1.asTableRow(), ptr2.asTableRow());
                }
            } else if (ptr1.isPageBr()) {
            } else if (ptr1.isChart()) {
            } else {
                throw ocean.common.Err.errM(ptr1);
            }
        }
        private void checkNormalOrder(RSSelParPtr ptr1, RSSelParPtr ptr2) {
            // getParPos maps the paragraph end to Int32.MaxValue, so it orders after every
            // element. Example: begin at element 2 and end at the paragraph end gives 2 <=
            // MaxValue and passes.
            int parPos1 = this.getParPos(ptr1);
            int parPos2 = this.getParPos(ptr2);
            err.ensure(parPos1 <= parPos2, "parPos1 > parPos2 in normal sel");
            if (parPos1 < parPos2) {
            } else {
                // On an equal element index, a begin at the paragraph end or on a non-text element
                // needs no further ordering.
                if (ptr1.isParEnd()) {
                    return;
                }
                if (ptr1.isOtherElem()) {
                    return;
                }
                // Two text pointers on the same element compare character positions. A text begin
                // paired with any other end kind throws.
                if (ptr1.isTextElem()) {
                    if (ptr2.isTextElem()) {
                        this.checkNormalOrder(ptr1.asTextElem(), ptr2.asTextElem());
                    } else {
                        throw ocean.common.Err.err();
                    }
                } else {
                    throw ocean.common.Err.errM(ptr1);
                }
            }
        }
        private void checkNormalOrder(RSSelTextPtr ptr1, RSSelTextPtr ptr2) {
            // Equal character positions are allowed, so an empty selection inside one text element
            // passes.
            err.ensure(ptr1.getCharPos() <= ptr2.getCharPos(), "charPos1 > charPos2 in normal sel");
        }
        /**
         * @return parPos of given par pointer
         */
        private int getParPos(RSSelParPtr ptr) {
            int result;
            // An "other" pointer is itself the element index, and a text pointer stores its
            // element index.
            if (ptr.isOtherElem()) {
                result = ptr.asOtherElem();
            } else if (ptr.isTextElem()) {
                result = ptr.asTextElem().getParElemPos();
            } else if (ptr.isParEnd()) {
                result = System.Int32.MaxValue;
            } else {
                throw SybeliaErr.err();
            }
            return result;
        }
        private void checkNormalOrder(int row1, int row2) {
            // Table rows are plain indices; equal rows pass.
            err.ensure(row1 <= row2, "row1 > row2 in normal sel");
        }
        private void checkNormalOrder(RSIterRow row1, RSIterRow row2) {
            // Row order across kinds is decided by GridRowHelper.isBeforeOrEqual.
            err.ensure(elmevio.sybelia.common.GridRowHelper.isBeforeOrEqual(row1, row2), "row1 > row2 in normal sel");
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.ContentNode node, RSSelPtr ptr) {
            // The element index is bounded before getElem, then the element-level pointer is
            // checked against that element.
            err.ensure(this.within(ptr.getPos(), node.size()), "pos out of range in normal sel");
            this.checkNormalSel(node.getElem(ptr.getPos()), ptr.getElemPtr());
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.ContentElemNode node, RSSelElemPtr ptr) {
            // Each pointer kind requires the element of the matching kind. Page break and chart
            // pointers need nothing beyond the kind match.
            if (ptr.isGridRow()) {
                err.ensure(node.isGrid(), "grid node expected");
                this.checkNormalSel(node.asGrid(), ptr.asGridRow());
            } else if (ptr.isIter()) {
                err.ensure(node.isIter(), "iter node expected");
                this.checkNormalSel(node.asIter(), ptr.asIter());
            } else if (ptr.isPar()) {
                err.ensure(node.isPar(), "par node expected");
                this.checkNormalSel(node.asPar(), ptr.asPar());
            } else if (ptr.isTableRow()) {
                err.ensure(node.isTable(), "table node expected");
                this.checkNormalSel(node.asTable(), ptr.asTableRow());
            } else if (ptr.isPageBr()) {
                err.ensure(node.isPageBr(), "pageBr node expected");
            } else if (ptr.isChart()) {
                err.ensure(node.isChart(), "chart node expected");
            } else {
                throw ocean.common.Err.errM(ptr);
            }
            return;
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.GridNode node, RSIterRow row) {
            // Detail rows are always accepted here; every other row kind requires the grid to have
            // that section.
            if (row.isDetail()) {
            } else if (row.isHeader()) {
                err.ensure(node.hasHeader(), "no header in grid in normal sel");
            } else if (row.isFooter()) {
                err.ensure(node.hasFooter(), "no footer in grid in normal sel");
            } else if (row.isPageHeader()) {
                err.ensure(node.hasPageHeader(false), "no page header in grid in normal sel");
            } else if (row.isPageFooter()) {
                err.ensure(node.hasPageFooter(false), "no page footer in grid in normal sel");
            } else {
                throw SybeliaErr.errM(row);
            }
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.IterNode node, RSIterRow row) {
            // Same section rules as for grids, applied to an iter's own header and footer flags.
            if (row.isDetail()) {
            } else if (row.isHeader()) {
                err.ensure(node.hasHeader(), "no header in grid in normal sel");
            } else if (row.isFooter()) {
                err.ensure(node.hasFooter(), "no footer in grid in normal sel");
            } else if (row.isPageHeader()) {
                err.ensure(node.hasPageHeader(), "no page header in grid in normal sel");
            } else if (row.isPageFooter()) {
                err.ensure(node.hasPageFooter(), "no page footer in grid in normal sel");
            } else {
                throw SybeliaErr.errM(row);
            }
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.ParNode node, RSSelParPtr ptr) {
            // An "other" pointer must name an existing non-text element. A text pointer must name
            // a text element and a character inside it. The paragraph end is always accepted.
            if (ptr.isOtherElem()) {
                err.ensure(this.within(ptr.asOtherElem(), node.size()), "other elem out of range in normal sel");
                this.checkNormalSelOtherElem(node.getElem(ptr.asOtherElem()));
            } else if (ptr.isTextElem()) {
                RSSelTextPtr textElem = ptr.asTextElem();
                err.ensure(this.within(textElem.getParElemPos(), node.size()), "text elem out of range in normal sel");
                this.checkNormalSel(node.getElem(textElem.getParElemPos()), ptr.asTextElem());
            } else if (ptr.isParEnd()) {
            } else {
                throw SybeliaErr.err();
            }
        }
        private void checkNormalSelOtherElem(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node) {
            bool VALID = true;
            // XOR with true inverts the result, so this passes only for non-text kinds; kinds
            // unknown to isTextElem throw there.
            err.ensure(isTextElem(node.getRS().getKind()) ^ VALID, "expected not text par elem node");
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node, RSSelTextPtr ptr) {
            // Unlike the caret check, only text elements are allowed here, and the character must
            // be below the text length.
            err.ensure(isTextElem(node.getRS().getKind()), "expected text par elem node");
            err.ensure(this.within(ptr.getCharPos(), this.getTextLength(node)), "charPos out of range in normal sel");
        }
        private void checkNormalSel(elmevio.sybelia.rdom.intf.RDOM.TableNode node, int row) {
            int numRows = node.getNumRows();
            // The row must be an existing row index, 0..numRows-1.
            err.ensure(this.within(row, numRows), "table row out of range in normal sel");
        }
        private void checkIterSel(RSIterSel sel) {
            // Resolves the iter and checks row order before checking that the sections exist.
            elmevio.sybelia.rdom.intf.RDOM.IterNode node = this.getIterNode(sel.getIterPtr());

            RSIterRow row1 = sel.getBegin();
            RSIterRow row2 = sel.getEnd();
            err.ensure(elmevio.sybelia.common.GridRowHelper.isBeforeOrEqual(row1, row2), "row1 > row2 in iter sel");
            // Only the first matching kind is checked, in the order header, page header, detail,
            // page footer, footer. Example: a header-to-footer selection checks only that a header
            // exists.
            if (row1.isHeader() || row2.isHeader()) {
                err.ensure(node.hasHeader(), "no header in iter");
            } else if (row1.isPageHeader() || row2.isPageHeader()) {
                err.ensure(node.hasPageHeader(), "no page header in iter");
            } else if (row1.isDetail() || row2.isDetail()) {
            } else if (row1.isPageFooter() || row2.isPageFooter()) {
                err.ensure(node.hasPageFooter(), "no page footer in iter");
            } else if (row1.isFooter() || row2.isFooter()) {
                err.ensure(node.hasFooter(), "no footer in iter");
            } else {
                throw ocean.common.Err.errM(row1);
            }
        }
        private void checkGridSel(RSGridSel sel) {
            // Columns must be ordered and inside the grid; rows must be ordered and are then
            // checked for sections as in checkIterSel.
            elmevio.sybelia.rdom.intf.RDOM.GridNode node = this.getGridNode(sel.getGridPtr());
            int col1 = sel.getBegin().getCol();
            RSIterRow row1 = sel.getBegin().getRow();
            int col2 = sel.getEnd().getCol();
            RSIterRow row2 = sel.getEnd().getRow();
            err.ensure(col1 <= col2, "col1 > col2 in grid sel");
            err.ensure(elmevio.sybelia.common.GridRowHelper.isBeforeOrEqual(row1, row2), "row1 > row2 in grid sel");
            int numCols = node.getNumCols();
            err.ensure(this.within(col1, numCols), "col1 out of range in grid sel");
            err.ensure(this.within(col2, numCols), "col2 out of range in grid sel");
            if (row1.isHeader() || row2.isHeader()) {
                err.ensure(node.hasHeader(), "no header in grid");
            } else if (row1.isPageHeader() || row2.isPageHeader()) {
                err.ensure(node.hasPageHeader(false), "no page header in grid");
            } else if (row1.isDetail() || row2.isDetail()) {
            } else if (row1.isPageFooter() || row2.isPageFooter()) {
                err.ensure(node.hasPageFooter(false), "no page footer in grid");
            } else if (row1.isFooter() || row2.isFooter()) {
                err.ensure(node.hasFooter(), "no footer in grid");
            } else {
                throw ocean.common.Err.errM(row1);
            }
        }
        private void checkTableSel(RSTableSel sel) {
            // Both corners must be ordered and inside the table, in columns and in rows. Equal
            // corners, a single cell, pass.
            elmevio.sybelia.rdom.intf.RDOM.TableNode node = this.getTableNode(sel.getTablePtr());
            int col1 = sel.getBegin().getCol();
            int row1 = sel.getBegin().getRow();
            int col2 = sel.getEnd().getCol();
            int row2 = sel.getEnd().getRow();
            err.ensure(col1 <= col2, "col1 > col2 in table sel");
            err.ensure(row1 <= row2, "row1 > row2 in table sel");
            int numCols = node.getNumCols();
            err.ensure(this.within(col1, numCols), "col1 out of range in table sel");
            err.ensure(this.within(col2, numCols), "col2 out of range in table sel");
            int numRows = node.getNumRows();
            err.ensure(this.within(row1, numRows), "row1 out of range in table sel");
            err.ensure(this.within(row2, numRows), "row2 out of range in table sel");
        }
        /// <summary>
        /// The only public repair entry point: returns a caret range whose indices have been moved
        /// into range or truncated. It still fails on kind mismatches that cannot be repaired.
        /// </summary>
        public static elmevio.sybelia.intf.types.CaretPos repairCaretPos(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.CaretPos caret) {
            CaretValidator t = new CaretValidator(new Report(rd), false);
            elmevio.sybelia.intf.types.CaretPos result = t.validate(caret);
            return result;
        }
        private static bool isTextElem(RSParElemKind kind) {
            bool result;
            // Returns true only for text; the other listed kinds return false and any unlisted
            // kind throws.
            if (kind.isText()) {
                result = true;
            } else if (kind.isExpr() || kind.isBr() || kind.isHTab()
            || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
                result = false;
            } else {
                throw ocean.common.Err.errM(kind);
            }
            return result;
        }
        private int getTextLength(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node) {
            // A missing text counts as length 0, so every character position in that element fails
            // the within check.
            string text = node.tryGetText();
            int result;
            if (text == null) {
                result = 0;
            } else {
                result = text.Length;
            }
            return result;
        }
        private int getVarTextLength(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node) {
            // Same rule as getTextLength, applied to the variable text of an expression element.
            string text = node.tryGetVarText();
            int result;
            if (text == null) {
                result = 0;
            } else {
                result = text.Length;
            }
            return result;
        }
    } //end of class CaretValidator
} //end of package
