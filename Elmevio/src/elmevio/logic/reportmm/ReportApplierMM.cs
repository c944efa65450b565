/*
 * Applies editing commands to a single report state shared by several users, and keys each user's
 * caret by a user id. Every command in the nested MyReportMMIntf follows the same path. It reads
 * the current report, the user's caret or selection, the page-break pointers and the carets of all
 * users. It passes them to one of the manipulators taken from the Manipulator in the constructor.
 * It then writes the returned report, carets and page breaks back through updateReport. Commands
 * that insert content cut the user's selection first, so new content replaces it. Callers send
 * ReportCmd values through getMM and read the resulting state with getValue.
 */
using System;
using ocean.common;
using elmevio.logic.reportinfo;
using elmevio.logic.intf.types;
using elmevio.logic;
using elmevio.logic.common;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;
using AdvExprKind = elmevio.manip.intf.types.AdvExprKind;

namespace elmevio.logic.reportmm
{
    /// <summary>
    /// Owns the current ReportState and one manipulator per kind of edit. Each command handled by
    /// MyReportMMIntf replaces the state field with the value returned by the ReportState setters.
    /// </summary>
    public class ReportApplierMM
    {
        /// <summary>
        /// Converts between a user's CaretPos and an RSSel in both directions: getSel for reading
        /// the current selection, and getCaretPos for turning a selection returned by a manipulator
        /// back into caret ends.
        /// </summary>
        readonly SimpleSelections selections;

        readonly CaretManip caretManip;
        readonly SelManip selManip;
        readonly StyleManip styleManip;
        readonly ColumnWidthManip colWidthManip;
        readonly HeaderManip headerManip;
        readonly TextManip textManip;
        readonly TableManip tableManip;
        readonly ChartManip chartManip;
        readonly ImageManip imageManip;
        /// <summary>
        /// Handles the add, move, remove and change commands for conditional selections; the field
        /// name differs from its type name.
        /// </summary>
        readonly ContentModifiersManip condSelManip;
        readonly RptLinksManip rptLinksManip;
        readonly GridVsIterManip gridVsIterManip;
        /// <summary>
        /// Taken from getFolioManip and used only by addExpr to insert an expression of a given
        /// AdvExprKind.
        /// </summary>
        readonly ExprMakerManip advExprManip;
        readonly GroupByManip groupManip;
        readonly GridManip gridManip;
        /// <summary>
        /// Used for header and footer style, the presence of special headers, and page-number
        /// insertion, all of which work on the whole report rather than on a grid or iterator.
        /// </summary>
        readonly PageHeadresManip pageHeadresManip;

        /// <summary>
        /// Command dispatcher built over MyReportMMIntf; combine goes back through it, so both
        /// halves of a combined command are dispatched the same way as top-level commands.
        /// </summary>
        readonly ReportCmd.MM mm;

        /// <summary>
        /// The only field that changes after construction. Each step reads owner.state again
        /// instead of keeping a copy, so it sees the result of the step before it.
        /// </summary>
        ReportState state;

        /// <summary>
        /// Stays false. It is passed, together with data and sdd, to
        /// ELStateHelper.getReportWithData whenever a selection has to be mapped against the
        /// report.
        /// </summary>
        readonly bool showFormulas;
        /// <summary>
        /// Built from the EMPTY tree data and limits and never reassigned, so selection mapping
        /// here always works against that same fixed data.
        /// </summary>
        readonly LimitedTreeData data = LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY);
        readonly SimpleDataDict sdd = SimpleDataDict.create("", "");

        /// <summary>
        /// The manip argument is only read here to pull out its sub-manipulators; nothing keeps the
        /// Manipulator itself.
        /// </summary>
        public ReportApplierMM(Manipulator/*with caret sel*/ manip, SimpleSelections selections,
                      ReportState initState)
        {
            this.selections = selections;

            selManip = manip.getSelManip();
            styleManip = manip.getStyleManip();
            colWidthManip = manip.getColumnWidthManip();
            headerManip = manip.getHeaderManip();
            textManip = manip.getTextManip();
            tableManip = manip.getTableManip();
            imageManip = manip.getImageManip();
            condSelManip = manip.getContentModifiersManip();
            rptLinksManip = manip.getRptLinksManip();
            gridVsIterManip = manip.getGridVsIterManip();
            advExprManip = manip.getFolioManip();
            groupManip = manip.getGroupManip();

            caretManip = manip.getCaretManip();
            gridManip = manip.getGridManip();
            pageHeadresManip = manip.getPageHeadresManip();

            chartManip = manip.getChartManip();

            state = initState;

            showFormulas = false;

            // The command interface is built last and keeps a reference to this object, so each
            // command reads the owner's current state and manipulators at the moment it runs.
            mm = ReportCmd.MMConv.asSimple(new MyReportMMIntf(this));
        }

        /// <summary>
        /// Returns the same dispatcher on every call; invoking commands on it updates the state
        /// that getValue returns.
        /// </summary>
        public virtual ReportCmd.MM getMM()
        {
            return mm;
        }

        /// <summary>
        /// Returns the state as left by the last command that finished; a command that throws
        /// partway may already have replaced the state with intermediate results.
        /// </summary>
        public virtual ReportState getValue()
        {
            return state;
        }

        /// <summary>
        /// Implements every ReportCmd operation against the owner's state. Almost every public
        /// method takes the id of the acting user, and updateReport uses that id to move that
        /// user's caret.
        /// </summary>
        private class MyReportMMIntf : ReportCmd.MMIntf
        {
            ReportApplierMM owner;

            public MyReportMMIntf(ReportApplierMM owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Runs first and then second through the owner's dispatcher, so second sees the state
            /// first produced, and nested combinations unfold in order. If first throws, second is
            /// not run.
            /// </summary>
            public void combine(ReportCmd first, ReportCmd second)
            {
                owner.mm.invoke(first);
                owner.mm.invoke(second);
            }


            /// <summary>
            /// Read fresh on every call, because earlier steps in the same command may have
            /// replaced the report.
            /// </summary>
            ReportSchema getReport()
            {
                return owner.state.getReport();
            }

            #region styles
            /// <summary>
            /// The selection, page breaks and carets are captured once before the loop. Each
            /// modifier is then applied in turn: for two modifiers, the second runs on the report
            /// the first produced but receives the selection, breaks and carets captured at the
            /// start.
            /// </summary>
            public void applyBorderStyle(String userId, BordersStyleArray bStyleArray)
            {
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var carets = getCarets();
                for (var i = 0; i < bStyleArray.size(); i++)
                {
                    updateBorderStyle(userId, bStyleArray.get(i), curSel, breaks, carets);
                }
            }

            /// <summary>
            /// Applies one border modifier and stores its result at once, so the next call of
            /// getReport in the loop returns the updated report.
            /// </summary>
            void updateBorderStyle(String userId, BorderModifier modifier, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
            {
                var report = getReport();
                var result = owner.styleManip.applyBorderStyle(modifier, report, sel, breaks, carets);
                updateReport(result, userId);
            }


            /// <summary>
            /// Writes a manipulator result back into the state in a fixed order: first the report,
            /// then the carets of all users, then this user's caret, then the page breaks, and last
            /// this user's visible selections. The user must already have a caret entry, or Err is
            /// thrown after the report and the other carets have been stored.
            /// </summary>
            void updateReport(ManipResult result, String userId)
            {
                owner.state = owner.state.setReport(result.getReport());
                // update carets
                setCarrets(result.getCaretArray());

                var t = owner.state.getCarets();
                var p = t.tryGet(userId);
                // A user without a caret entry cannot receive a result; removeCaret is one way
                // such a user arises.
                if (p == null)
                    throw Err.err();
                var r = result.getCaret();
                // No caret instruction: the remapped caret from setCarrets is kept unchanged.
                if (r.isNone())
                {

                }
                else if (r.isCaret())
                {
                    // A single caret becomes a CaretPos with equal begin and end, which collapses
                    // any selection to that point.
                    p = CaretPos.create(result.getCaret().asCaret(), result.getCaret().asCaret());
                }
                else if (r.isSel())
                {
                    // The report with data is built from the state that already holds the new
                    // report, so the selection is mapped against the edited document.
                    ReportWithData d = ELStateHelper.getReportWithData(owner.state, owner.showFormulas, owner.data, owner.sdd);
                    p = owner.selections.getCaretPos(d, result.getCaret().asSel());
                }
                else if (r.isRemoveSel())
                {
                    // Collapses the selection onto its begin; for begin 3 and end 8 the caret
                    // becomes 3 to 3.
                    p = p.setEnd(p.getBeg());
                }
                else
                {
                    // Any other caret kind is unexpected and aborts with the value in the error.
                    throw Err.errM(r);
                }//if
                // Writes the user's final caret over the one setCarrets stored.
                t = t.put(userId, p);
                owner.state = owner.state.setCarets(t);


                // update pbreaks
                var pbr = result.tryGetPageBreaks();
                // A null result means the manipulator left the page breaks alone. Breaks that are
                // equal by eq are not written back and do not trigger a relayout.
                if (pbr != null)
                {
                    var pb = owner.state.getPBreaks();
                    if (!pb.getPtrs().eq(pbr))
                    {
                        owner.state = owner.state.setPBreaks(pb.setPtrs(pbr));
                        // New break pointers make the stored layout stale, so layout is marked
                        // dirty from the first page.
                        setReLayout();
                    }
                }

                // reset visible selections (it is handled by listeners)
                VisibleSelectionsDict visSels = owner.state.getVisibleSelection();
                // Only this user's visible selections are cleared; the entries of other users stay
                // as they were.
                visSels = visSels.put(VisibleSelections.create(userId, CaretPosArray.EMPTY));
                owner.state = owner.state.setVisibleSelection(visSels);
            }

            /// <summary>
            /// Returns both ends of the user's caret and throws Err if the user has none. Commands
            /// that act at a point use getEnd, except groupByExpr, which uses getBeg.
            /// </summary>
            CaretPos getCaretPos(String userId)
            {
                CaretPos caret = owner.state.getCarets().tryGet(userId);
                if (caret == null)
                {
                    throw Err.err();
                }
                return caret;
            }

            /// <summary>
            /// Maps the user's caret pair to a report selection against the current report, so a
            /// call made after an update sees the edited document.
            /// </summary>
            RSSel getCurSel(String userId)
            {
                var report = ELStateHelper.getReportWithData(owner.state, owner.showFormulas, owner.data, owner.sdd);
                var sel = owner.selections.getSel(report, getCaretPos(userId));
                return sel;
            }

            /// <summary>
            /// Packs the carets of all users into one array in the order getAll returns them;
            /// setCarrets depends on that order.
            /// </summary>
            RSDualCaretArray getCarets()
            {
                var prevCarets = owner.state.getCarets().getAll();
                var retCarets = RSDualCaretArray.EMPTY;
                for (var i = 0; i < prevCarets.Length; i++)
                {
                    retCarets = retCarets.add(RSDualCaret.create(prevCarets[i].value.getBeg(), prevCarets[i].value.getEnd()));
                }
                return retCarets;
            }

            /// <summary>
            /// Stores the i-th returned caret under the i-th key from getAll. This works only if
            /// the manipulator returns the carets in the order and number that getCarets produced,
            /// and if no user was added or removed in between.
            /// </summary>
            void setCarrets(RSDualCaretArray carets)
            {
                var prevCarets = owner.state.getCarets().getAll();
                var cd = owner.state.getCarets();
                for (var i = 0; i < carets.size(); i++)
                {
                    var caret = carets.get(i);
                    cd = cd.put(prevCarets[i].key, CaretPos.create(caret.getBeg(), caret.getEnd()));
                }
                owner.state = owner.state.setCarets(cd);
            }

            /// <summary>
            /// Applies the style to whatever the user currently has selected.
            /// </summary>
            public void applyStyle(String userId, ELStyle mod)
            {
                applyStyle(userId, getCurSel(userId), mod);
            }

            /// <summary>
            /// Lets a caller style an explicit selection; the ELStyle is first reduced to the
            /// paragraph style form the style manipulator accepts.
            /// </summary>
            public void applyStyle(String userId, RSSel sel, ELStyle mod)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.styleManip.applyStyle(
                    StyleUtils.extractManipParStyle(mod), report, sel,
                    breaks,
                    getCarets());
                updateReport(result, userId);
            }
            /// <summary>
            /// The break pointers are passed to manipulators, which may return changed ones for
            /// updateReport to compare.
            /// </summary>
            RSLinePtrs getPageBreaks()
            {
                return owner.state.getPBreaks().getPtrs();
            }
            #endregion

            /// <summary>
            /// Acts at the end of the user's caret and does not cut the selection first, unlike the
            /// insert commands.
            /// </summary>
            public void backspace(String userId, ERSchema schema)
            {
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.pressedBackspace(
                        report, schema, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Replaces only the report: it does not touch carets, page breaks or visible
            /// selections, and does not mark layout dirty. It is used for margin, page-size and
            /// header/footer-style changes.
            /// </summary>
            void updateReport(ReportSchema schema)
            {
                owner.state = owner.state.setReport(schema);
            }

            /// <summary>
            /// The public cut always passes false for beforePaste; only paste passes true.
            /// </summary>
            public void cut(String userId, ERSchema schema, bool permanent)
            {
                cut( userId, schema, permanent, false);
            }

            /// <summary>
            /// Removes the user's current selection; the permanent and beforePaste flags are passed
            /// unchanged to the selection manipulator.
            /// </summary>
            void cut(String userId, ERSchema schema, bool permanent, bool beforePaste)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.selManip.cut(report, schema, curSel, permanent, beforePaste, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Cuts the selection first with permanent and beforePaste both true. It then reads the
            /// caret end that the cut left, so the clipboard content lands where the removed
            /// selection was collapsed to.
            /// </summary>
            public void paste(String userId, ERSchema schema, RSClipboard content, SelectedRemapperArray remapper,
                NewElemStyle style)
            {
                cut(userId, schema, true, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.selManip.paste(schema, report, RSPlace.createCaret(caretPos),
                       content, remapper, style,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Like backspace, works at the end of the caret without cutting the selection first.
            /// </summary>
            public void delete(String userId, ERSchema schema)
            {
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks ();
                var result = owner.textManip.pressedDelete(
                        report,
                        schema,
                        caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Addresses the chart element only by its pointer; the user's caret and selection are
            /// not read.
            /// </summary>
            public void deleteChartElem(String userId, RSChartElemPtr chartElemPtr)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.chartManip.deleteChartElem(
                        report,
                        breaks, getCarets(),
                        chartElemPtr);
                updateReport(result, userId);
            }

            /// <summary>
            /// Starts the pattern shared by the insert commands: cut the selection permanently,
            /// then read the caret end again, because the cut has moved it, and insert there.
            /// </summary>
            public void insertBr(String userId, ERSchema schema, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertBr(
                        style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert order as insertBr, inserting a non-breaking space instead.
            /// </summary>
            public void insertNbsp(String userId, ERSchema schema, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertNbsp(
                        style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert order; the page break is inserted as content, and any change in
            /// the break pointers comes back through the result.
            /// </summary>
            public void insertPageBr(String userId, ERSchema schema, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertPageBr(style, report, caretPos, breaks,
                        getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert order; note that the text manipulator takes the report before
            /// the style here.
            /// </summary>
            public void insertNewLine(String userId, ERSchema schema, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertNewLine(
                        report, style, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// The string c is passed whole to insertText, so one call can insert more than one
            /// character.
            /// </summary>
            public void insertChar(String userId, ERSchema schema, String c, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertText(
                        c,
                        style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert order, inserting a horizontal tab.
            /// </summary>
            public void insertHTab(String userId, ERSchema schema, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertHTab(style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Moves a caret without editing the report: stores the position under the user id,
            /// which adds an entry if the user had none, then clears that user's visible
            /// selections.
            /// </summary>
            public void setCaretPos(String userId, CaretPos pos)
            {
                var caretPoses = owner.state.getCarets();
                caretPoses = caretPoses.put(userId, pos);
                owner.state = owner.state.setCarets(caretPoses);

                var visSels = owner.state.getVisibleSelection();
                visSels = visSels.put(VisibleSelections.create(userId, CaretPosArray.EMPTY));
                owner.state = owner.state.setVisibleSelection(visSels);
            }

            /// <summary>
            /// Collapses the user's caret to a single point.
            /// </summary>
            public void setCaret(String userId, RSCaret caret)
            {
                setCaretPos(userId, CaretPos.create(caret, caret));
            }

            /// <summary>
            /// Changes the widths of the table at ptr and pos without reading the user's caret or
            /// selection.
            /// </summary>
            public void setColumnWidth(String userId, RSReportContPtr ptr, int pos, TableHDims widths)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.colWidthManip.setColumnWidth(report, ptr, pos,
                        widths, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// The grid is located by its container pointer plus position; the column indexes are
            /// passed through unchanged.
            /// </summary>
            public void moveGridCol(String userId, RSReportContPtr ptr, int pos, int fromCol, int toCol)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.selManip.moveGridCol(report, RSContentElemPtr.create(ptr, pos), fromCol, toCol, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Pastes at an explicit place and does not cut the user's selection first, unlike
            /// paste.
            /// </summary>
            public void pasteAtPlace(
                String userId, RSPlace place, ERSchema schema,
                RSClipboard clipboard,
                SelectedRemapperArray remapper, NewElemStyle style)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.selManip.paste(schema, report, place, clipboard, remapper, style, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Moves the user's current selection to place in a single manipulator call.
            /// </summary>
            public void cutAndPaste(
                String userId, RSPlace place,
                ERSchema schema,
                SelectedRemapperArray remapper, NewElemStyle style)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var curSel = getCurSel(userId);
                var result = owner.selManip.cutAndPaste(schema, report, place, curSel, remapper, style, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Only the margin fields set in mod change. The report-only updateReport is used, so
            /// carets and page breaks are not refreshed for this change.
            /// </summary>
            public void changeDocMargin(String userId, MarginModify mod)
            {
                var report = getReport();
                var margin = report.getMargin();
                margin = modify(margin, mod);
                report = report.setMargin(margin);
                updateReport(report);
            }

            /// <summary>
            /// Only the top and bottom spacing of the style reach the manipulator, which returns a
            /// report rather than a ManipResult.
            /// </summary>
            public void changeHeaderFooterStyle(String userId, HeaderFooterStyle style)
            {
                var report = getReport();

                var s = ManipHeaderFooterStyle.create(style.getTopSpace(), style.getBottomSpace());

                report = owner.pageHeadresManip.changeHeaderFooterStyle(s, report);

                updateReport(report);
            }

            /// <summary>
            /// Copies each non-null field of mod into the margin and keeps the others. For example,
            /// a mod with only a left value of 20 changes the left margin alone.
            /// </summary>
            RSMargin modify(RSMargin margin, MarginModify mod)
            {
                if (mod.tryGetBottom() != null)
                {
                    margin = margin.setBottom(mod.tryGetBottom());
                }
                if (mod.tryGetLeft() != null)
                {
                    margin = margin.setLeft(mod.tryGetLeft());
                }
                if (mod.tryGetRight() != null)
                {
                    margin = margin.setRight(mod.tryGetRight());
                }
                if (mod.tryGetTop() != null)
                {
                    margin = margin.setTop(mod.tryGetTop());
                }
                return margin;
            }

            /// <summary>
            /// Cuts the selection, then places a table of the given column and row count at the
            /// caret end; the cut runs before the report is read.
            /// </summary>
            public void createTable(String userId, ERSchema schema, int columns, int rows, NewElemStyle style, RSBorderLine border)
            {
                cut(userId, schema, true);
                var report = getReport();
                var caretPos = getCaretPos(userId).getEnd();
                var breaks = getPageBreaks();
                var result = owner.tableManip.createTable(
                        report,
                        style, border, columns, rows, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Replaces the selection with a new chart at the caret end; editChart below does not
            /// cut.
            /// </summary>
            public void createChart(String userId, ERSchema schema, UFNames ufn, ChartDesc chart)
            {
                cut(userId, schema, true);
                var report = getReport();
                var caretPos = getCaretPos(userId).getEnd();
                var breaks = getPageBreaks();
                var result = owner.chartManip.createChart(report, caretPos, breaks, getCarets(), schema, ufn, chart);
                updateReport(result, userId);
            }

            /// <summary>
            /// Edits the chart found from the caret end and leaves the selection in place.
            /// </summary>
            public void editChart(String userId, ERSchema schema, UFNames ufn, ChartDesc chart)
            {
                var report = getReport();
                var caretPos = getCaretPos(userId).getEnd();
                var breaks = getPageBreaks();
                var result = owner.chartManip.editChart(report, caretPos, breaks, getCarets(), schema, ufn, chart);
                updateReport(result, userId);
            }

            /// <summary>
            /// The chart element is addressed by chartElemPlace, not by the user's caret.
            /// </summary>
            public void changeChartElemStyle(String userId, RSChartElemPlace chartElemPlace, ChartStyleModify chartModify)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.chartManip.changeChartElemStyle(report, breaks, getCarets(), chartElemPlace, chartModify);
                updateReport(result, userId);
            }

            /// <summary>
            /// The row position comes from the user's current selection; insertCol below works the
            /// same way for columns.
            /// </summary>
            public void insertRow(String userId)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.tableManip.insertRow(report, curSel, breaks,
                        getCarets());
                updateReport(result, userId);
            }

            public void insertCol(String userId)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.tableManip.insertCol(report, curSel, breaks,
                        getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Changes the expression under the selection. When an id is given, a second update
            /// follows. That update re-reads the selection and report, so it acts on the expression
            /// the first step produced.
            /// </summary>
            public void changeExpr(String userId, ERSchema schema, String expr, String exprIdOrNull, UFNames ufn)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.changeExpr(expr, report, curSel, breaks, getCarets(), schema, ufn);
                updateReport(result, userId);
                if (exprIdOrNull != null)
                {
                    changeExprId(userId, exprIdOrNull);
                }
            }

            /// <summary>
            /// Runs as a separate update, so each call moves the user's caret through updateReport.
            /// </summary>
            public void changeExprId(String userId, String exprId)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.changeExprId(exprId, report, curSel, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// The ExprFormat here is the reportschema document type, taken from the alias at the
            /// top of the file.
            /// </summary>
            public void changeExprFormat(String userId, ExprFormat format)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.changeExprFormat(format, report, curSel, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Cuts the selection, then inserts the expression at the caret end; a null id is
            /// passed through to the manipulator as it is.
            /// </summary>
            public void insertExpr(String userId, ERSchema schema, String expr, String exprIdOrNull, NewElemStyle style, UFNames ufn)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertExpr(expr, exprIdOrNull, style, report, caretPos, breaks,
                        getCarets(), schema, ufn);
                updateReport(result, userId);
            }

            /// <summary>
            /// The sort order applies to the base reference found from the current selection; the
            /// filter and group-by changes below locate it the same way.
            /// </summary>
            public void changeBaseRefSortOrder(String userId, ERSchema schema, SortOrder order, UFNames ufn)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.selManip.changeBaseRefSortOrder(
                    report, curSel, order, breaks, getCarets(), schema, ufn);
                updateReport(result, userId);
            }

            public void changeBaseRefFilterExpr(String userId, ValueExpr filter)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.selManip.changeBaseRefFilterExpr(
                    report, curSel, filter, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Group-by changes on a base reference go to the group manipulator, while sort and
            /// filter go to the selection manipulator.
            /// </summary>
            public void changeBaseRefGroupByExpr(String userId, GroupByExpr gbExpr)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.groupManip.changeBaseRefGroupByExpr(report, curSel, gbExpr, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Works on the sel argument instead of the user's current selection; gridCells is
            /// passed as a nullable java.lang.Boolean.
            /// </summary>
            public void createCondSel(String userId, ERSchema schema, String title, String expr, RSStyleModifier smod,
                            RSSel sel, UFNames ufn, java.lang.Boolean gridCells)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.condSelManip.add(report, title, expr, smod, sel, breaks, getCarets(), schema, ufn, gridCells);
                updateReport(result, userId);
            }

            /// <summary>
            /// from, to and ixx are indexes passed unchanged to the manipulator, which interprets
            /// them against sel.
            /// </summary>
            public void moveCondSel(String userId, RSSel sel, int from, int to, int ixx)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.condSelManip.move(report, sel, from, to, ixx, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// ix and ixx pick the modifier to remove within sel.
            /// </summary>
            public void removeCondSel(String userId, RSSel sel, int ix, int ixx)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.condSelManip.remove(report, sel, ix, ixx, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Replaces the modifier at ix and ixx with the one described by mod.
            /// </summary>
            public void changeCondSel(String userId, ERSchema schema,
                                      CondSelModifierInfo mod, RSSel sel, int ix, int ixx, UFNames ufn)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.condSelManip.change(report, mod, sel, ix, ixx, breaks, getCarets(), schema, ufn);
                updateReport(result, userId);
            }

            /// <summary>
            /// The link is attached to the sel argument rather than to the user's current
            /// selection.
            /// </summary>
            public void createRptLink(String userId, String title, RSSel sel, RptLinkDest linkDest, ERSchema erSchema,
                                      UFNames ufn)
            {
                var report = getReport();

                var manipResult = owner.rptLinksManip.add(report, title, sel, linkDest, erSchema, ufn, getPageBreaks(), getCarets());

                updateReport(manipResult, userId);
            }

            /// <summary>
            /// The modifier carries its own target, so the user's caret is not read.
            /// </summary>
            public void modifyRptLink(String userId, ManipLinkModifier modifier, ERSchema schema, UFNames ufn)
            {
                var report = getReport();

                var manipResult = owner.rptLinksManip.modify(report, modifier, schema, ufn, getPageBreaks(), getCarets());

                updateReport(manipResult, userId);
            }

            /// <summary>
            /// The link is addressed only by contentSelPtr.
            /// </summary>
            public void removeRptLink(String userId, ContentSelPtr contentSelPtr)
            {
                var report = getReport();

                var manipResult = owner.rptLinksManip.remove(report, contentSelPtr, getPageBreaks(), getCarets());

                updateReport(manipResult, userId);
            }

            /// <summary>
            /// Cuts the selection, then inserts the image at the caret end.
            /// </summary>
            public void insertImage(String userId, ERSchema schema, RSImage image, NewElemStyle style)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertImage(
                        image, style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Cuts the selection, then inserts the anchor at the caret end.
            /// </summary>
            public void insertAnchor(String userId, RSAnchorData specElem, NewElemStyle style, ERSchema schema)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertAnchor(
                        specElem, style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Also cuts the selection before editing the anchor found at the caret end.
            /// </summary>
            public void editAnchor(String userId, RSAnchorData specialElem, NewElemStyle style, ERSchema schema)
            {
                cut(userId, schema, true);
                var caretPos = getCaretPos(userId).getEnd();
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.editAnchor(
                        specialElem, style, report, caretPos,
                        breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// The caller's style has its cell margin replaced by the default before conversion;
            /// changeIterToGrid does the same.
            /// </summary>
            public void changeGridToIter(String userId, NewElemStyle style)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.gridVsIterManip.changeGridToIter(
                        report, curSel, breaks, getCarets(), style.setCellMargin(Defaults.getDefaultCellMargin()));
                updateReport(result, userId);
            }

            public void changeIterToGrid(String userId, NewElemStyle style)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.gridVsIterManip.changeIterToGrid(
                        report, curSel, breaks, getCarets(), style.setCellMargin(Defaults.getDefaultCellMargin()));
                updateReport(result, userId);
            }

            /// <summary>
            /// Grid is tested before iterator, so a selection for which both tests hold takes the
            /// grid path. A selection inside neither throws LogicErr. The edge is created with
            /// index 0.
            /// </summary>
            public void showHeader(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showGridHeader(
                            report_, sel, RSIterEdge.createHeader(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showIterHeader(
                            report_, sel, RSIterEdge.createHeader(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            /// <summary>
            /// Same grid-then-iterator dispatch as showHeader, with a footer edge.
            /// </summary>
            public void showFooter(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showGridHeader(
                            report_, sel, RSIterEdge.createFooter(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showIterHeader(
                            report_, sel, RSIterEdge.createFooter(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            /// <summary>
            /// Same dispatch, with a page-header edge.
            /// </summary>
            public void showPageHeader(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showGridHeader(
                            report_, sel, RSIterEdge.createPageHeader(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showIterHeader(
                            report_, sel, RSIterEdge.createPageHeader(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }

                updateReport(result, userId);
            }

            /// <summary>
            /// Same dispatch, with a page-footer edge.
            /// </summary>
            public void showPageFooter(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showGridHeader(
                            report_, sel, RSIterEdge.createPageFooter(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showIterHeader(
                            report_, sel, RSIterEdge.createPageFooter(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }

                updateReport(result, userId);
            }

            /// <summary>
            /// Switches the last-page footer state for the grid or iterator around the selection;
            /// no edge value is involved.
            /// </summary>
            public void showHideLastPageFooter(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showHideGridLastPageFooter(report_, sel, breaks, getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showHideIterLastPageFooter(report_, sel, breaks, getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }

                updateReport(result, userId);
            }

            /// <summary>
            /// Switches the first-page header state, with the same grid-then-iterator dispatch.
            /// </summary>
            public void showHideFirstPageHeader(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.showHideGridFirstPageHeader(report_, sel, breaks, getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.showHideIterFirstPageHeader(report_, sel, breaks, getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }

                updateReport(result, userId);
            }

            /// <summary>
            /// The remove commands mirror the show commands and pass the same kind of edge with
            /// index 0.
            /// </summary>
            public void removePageFooter(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.removeGridHeader(
                            report_, sel, RSIterEdge.createPageFooter(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.removeIterHeader(
                            report_, sel, RSIterEdge.createPageFooter(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            public void removePageHeader(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.removeGridHeader(
                            report_, sel, RSIterEdge.createPageHeader(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.removeIterHeader(
                            report_, sel, RSIterEdge.createPageHeader(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            public void removeFooter(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.removeGridHeader(
                        report_, sel, RSIterEdge.createFooter(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.removeIterHeader(
                        report_, sel, RSIterEdge.createFooter(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            public void removeHeader(String userId)
            {
                var sel = getCurSel(userId);
                var report_ = getReport();
                var breaks = getPageBreaks();

                ManipResult result;

                if (owner.tableManip.isInsideSomeGrid(sel))
                {
                    result = owner.headerManip.removeGridHeader(
                        report_, sel, RSIterEdge.createHeader(0), breaks,
                            getCarets());
                }
                else if (owner.selManip.isInsideSomeIter(sel))
                {
                    result = owner.headerManip.removeIterHeader(
                            report_, sel, RSIterEdge.createHeader(0), breaks,
                            getCarets());
                }
                else
                {
                    throw LogicErr.err(); //never
                }
                updateReport(result, userId);
            }

            /// <summary>
            /// For the four general and page edges, true removes the edge and false shows it. For
            /// the first-page header and last-page footer, only true triggers a toggle, and false
            /// does nothing. Each sub-call stores its own update and re-reads the selection before
            /// the next one.
            /// </summary>
            public void setGridHeadersFooters(String userId, HeaderFooterModify hf)
            {
                java.lang.Boolean b;

                b = hf.tryGetGeneralHeader();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        removeHeader(userId);
                    }
                    else
                    {
                        showHeader(userId);
                    }
                }

                b = hf.tryGetGeneralFooter();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        removeFooter(userId);
                    }
                    else
                    {
                        showFooter(userId);
                    }
                }

                b = hf.tryGetPageHeader();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        removePageHeader(userId);
                    }
                    else
                    {
                        showPageHeader(userId);
                    }
                }

                b = hf.tryGetPageFooter();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        removePageFooter(userId);
                    }
                    else
                    {
                        showPageFooter(userId);
                    }
                }

                // Toggles rather than sets, so sending true twice in a row turns the header back
                // to its earlier state.
                b = hf.tryGetFirstPageHeader();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        showHideFirstPageHeader(userId);
                    }
                }

                b = hf.tryGetLastPageFooter();
                if (b != null)
                {
                    if (b.booleanValue())
                    {
                        showHideLastPageFooter(userId);
                    }
                }
            }

            /// <summary>
            /// Sets the report-wide default tab size without reading the user's caret.
            /// </summary>
            public void changeDefHTabSize(String userId, Length defTabSize)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.changeDefHTabSize(report, defTabSize, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Inserts at the explicit caret argument, not at the user's caret, and does not cut a
            /// selection.
            /// </summary>
            public void addExpr(String userId, RSCaret caret, AdvExprKind kind, NewElemStyle style)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.advExprManip.insertExpr(report, style, caret, breaks, getCarets(),
                        kind);
                updateReport(result, userId);
            }

            /// <summary>
            /// Groups at the end of the user's caret.
            /// </summary>
            public void groupBy(String userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.groupManip.groupBy(getCaretPos(userId).getEnd(), erSchema, report, expr, breaks,
                        getCarets(), style);
                updateReport(result, userId);
            }

            /// <summary>
            /// Uses the begin of the user's caret, where groupBy and addGroupItem use the end.
            /// </summary>
            public void groupByExpr(String userId, GroupByExpr expr, NewElemStyle style, ERSchema erschema)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.groupManip.groupByExpr(getCaretPos(userId).getBeg(), erschema, report, expr, breaks,
                        getCarets(), style);

                updateReport(result, userId);
            }

            public void addGroupItem(String userId, GroupCmdItem expr, NewElemStyle style)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.groupManip.addGroupItem(getCaretPos(userId).getEnd(),
                        report, expr, breaks, getCarets(), style);
                updateReport(result, userId);
            }

            /// <summary>
            /// If the manipulator says ungrouping is not possible at the caret end, the method
            /// returns without changing any state.
            /// </summary>
            public void ungroup(String userId)
            {
                var report = getReport();
                var caretPos = getCaretPos(userId).getEnd();
                if (!owner.groupManip.canUngroup(report, caretPos))
                {
                    return;
                }
                var breaks = getPageBreaks();
                var result = owner.groupManip.ungroup(caretPos, report, breaks, getCarets());
                updateReport(result, userId);
            }

            /// <summary>
            /// Like ungroup, returns without changing state when the item cannot be removed at the
            /// caret.
            /// </summary>
            public void removeGroupItem(String userId, ERSchema erSchema)
            {
                var report = getReport();
                var caretPos = getCaretPos(userId).getEnd();
                if (!owner.groupManip.canRemoveGroupItem(report, caretPos))
                {
                    return;
                }
                var breaks = getPageBreaks();
                var result = owner.groupManip.removeGroupItem(caretPos, report, breaks, getCarets(), erSchema);
                updateReport(result, userId);
            }

            /// <summary>
            /// Works in two stages. If any parameter names change, the report's references are
            /// renamed first through updateReport, and the report is re-read. Then the parameter
            /// lists are replaced and stored directly, which does not touch carets or page breaks.
            /// </summary>
            public void setQueryParams(String userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams)
            {
                var report = getReport();
                var breaks = getPageBreaks();

                var namesEParams = ParamsNamesHelper.getEntParamsChanges(qparams);
                var namesVParams = ParamsNamesHelper.getValParamsChanges(vparams);

                // With, for example, one entity rename and no value renames, the sum is 1 and the
                // rename step runs; with zero renames it is skipped.
                if ((namesEParams.size() + namesVParams.size()) > 0)
                {
                    var result = owner.textManip.changeParamsNames(report, namesEParams, namesVParams, breaks, getCarets());

                    updateReport(result, userId);
                    report = getReport();
                }


                var valueParams = ParamsNamesHelper.getRSQueryValueParams(vparams);
                var entityParams = ParamsNamesHelper.getRSEntityParams(qparams);
                report = report.setValueParams(valueParams);
                report = report.setEntityParams(entityParams);



                owner.state = owner.state.setReport(report);

            }

            /// <summary>
            /// Removes one value or entity parameter, chosen by the key's kind, and stores the
            /// report directly; any other kind of key throws.
            /// </summary>
            public void removeOddlParam(String userId, ODDLParamKey paramKey)
            {
                var report = getReport();
                if (paramKey.isValue())
                {
                    report = report.setValueParams(report.getValueParams().remove(paramKey.asValue()));
                }
                else if (paramKey.isEntity())
                {
                    report = report.setEntityParams(report.getEntityParams().remove(paramKey.asEntity()));
                }
                else
                {
                    throw Err.errM(paramKey);
                }

                owner.state = owner.state.setReport(report);

            }

            /// <summary>
            /// After this, commands for the same user throw in getCaretPos until setCaretPos adds a
            /// caret again.
            /// </summary>
            public void removeCaret(String userId)
            {
                owner.state = owner.state.setCarets(owner.state.getCarets().remove(userId));
            }

            /// <summary>
            /// Expands the current selection through the selection manipulator; expandOuter below
            /// does the same in the other direction.
            /// </summary>
            public void expandInner(String userId, ERSchema schema)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.selManip.expandInner(report, curSel, schema, breaks, getCarets());

                updateReport(result, userId);
            }

            public void expandOuter(String userId, ERSchema schema)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.selManip.expandOuter(report, curSel, schema, breaks, getCarets());

                updateReport(result, userId);
            }

            /// <summary>
            /// Stores the page size with the report-only update, so layout is not marked dirty
            /// here.
            /// </summary>
            public void changePageSize(String userId, PageDim dim)
            {
                var report = getReport();

                report = report.setPageSize(dim);

                updateReport(report);
            }

            /// <summary>
            /// Acts only when the selection resolves to a grid; otherwise it throws LogicErr after
            /// making no change.
            /// </summary>
            public void toogleBreakGridRows(String userId)
            {
                var curSel = getCurSel(userId);
                var report = getReport();
                var isGrid = owner.selManip.tryGetRSGrid(getReport(), curSel) != null;
                if (isGrid)
                {
                    var result = owner.gridManip.toggleBreakRows(report, curSel, getPageBreaks(), getCarets());
                    updateReport(result, userId);
                    return;
                }

                throw LogicErr.err();
            }

            /// <summary>
            /// The container comes from the prefix of the caret end. Both presence flags are copied
            /// into the manipulator's own type before the call.
            /// </summary>
            public void setSpecialHeaders(String userId, SpecialHeadersPresence headersPresence, int pagesCount)
            {
                var curCaretPos = getCaretPos(userId);
                var contPtr = curCaretPos.getEnd().getPrefix();

                var present = ManipSpecialHeadersPresence.create(
                    headersPresence.getFirstPageHFPresent(),
                    headersPresence.getLastPageHFPresent()
                );


                var result = owner.pageHeadresManip.setSpecialHeaders(present, pagesCount, contPtr, getReport(), getPageBreaks(), getCarets());

                updateReport(result, userId);
            }

            /// <summary>
            /// Allowed only when headers are not being edited. It stores returnToCaret for
            /// stopEditHeadersMode, moves the user's caret to the start of the chosen header or
            /// footer, and marks layout dirty. Starting a second time throws.
            /// </summary>
            public void startEditHeadersMode(String userId, int pageNo, int pagesCount, HeaderOrFooter dest, CaretPos returnToCaret)
            {
                var editState = owner.state.getHeadersEditState();
                if (editState.isNotEdited())
                {
                    var report = getReport();

                    var caret = owner.caretManip.getStartHeadersCaret(report, pageNo, pagesCount, dest);

                    setCaret(userId, caret);

                    owner.state = owner.state.setHeadersEditState(HeadersEditState.createReturnToCaret(returnToCaret));

                    setReLayout();
                }
                else if (editState.isReturnToCaret())
                {
                    throw Err.err("headers edit mode unexpected");
                }
                else
                {
                    throw Err.errM(editState);
                }
            }

            /// <summary>
            /// Marks layout dirty from page 0, so it is recomputed for the whole document.
            /// </summary>
            void setReLayout()
            {
                owner.state = owner.state.setPBreaks(owner.state.getPBreaks().setFirstDirty(FirstDirtyPageNr.createNumber(0)));
            }

            /// <summary>
            /// Fails unless headers are being edited. It restores the caret saved at start, which
            /// also clears visible selections, resets the edit state and marks layout dirty.
            /// </summary>
            public void stopEditHeadersMode(String userId)
            {
                var editState = owner.state.getHeadersEditState();
                if (editState.isNotEdited())
                {
                    throw Err.err("headers edit mode expected");
                }
                if (editState.isReturnToCaret())
                {
                    var returnToCaret = editState.asReturnToCaret();

                    setCaretPos(userId, returnToCaret);


                    owner.state = owner.state.setHeadersEditState(HeadersEditState.createNotEdited());

                    setReLayout();
                }
                else
                {
                    throw Err.errM(editState);
                }
            }

            /// <summary>
            /// Applies the margin to the table or grid found from the current selection.
            /// </summary>
            public void changeTableGridMargin(String userId, RSMargin margin)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.tableManip.changeTableGridMargin(
                        report, curSel, breaks, getCarets(), margin);
                updateReport(result, userId);
            }

            /// <summary>
            /// Applies four settings as separate updates in this order: page size, special headers,
            /// header/footer style, then margins. Each later step reads the report the earlier one
            /// stored.
            /// </summary>
            public void changePageSetup(String userId, PageSetup setup, int pagesCount)
            {
                changePageSize(userId, setup.getPageSize());
                setSpecialHeaders(userId, setup.getSpecialHFPresence(), pagesCount);
                changeHeaderFooterStyle(userId, setup.getHfStyle());
                var t = setup.getMargin();
                // Starts with every field null and then sets all four from the setup, so modify
                // replaces each side whose setup value is non-null.
                var m = MarginModify.create(null, null, null, null);
                m = m.setTop(t.getTop());
                m = m.setBottom(t.getBottom());
                m = m.setLeft(t.getLeft());
                m = m.setRight(t.getRight());
                changeDocMargin(userId, m);
            }

            /// <summary>
            /// Converts the grid under the selection into a chart described by desc.
            /// </summary>
            public void changeGridIntoChart(String userId, ERSchema erschema, ChartDesc desc, UFNames ufn)
            {
                var report = getReport();
                var curSel = getCurSel(userId);
                var breaks = getPageBreaks();
                var result = owner.chartManip.changeGridIntoChart(
                        report, curSel, breaks, getCarets(), erschema, desc, ufn);
                updateReport(result, userId);
            }

            /// <summary>
            /// Works from the caret end rather than the selection, since it converts the chart
            /// found at the caret.
            /// </summary>
            public void changeChartIntoGrid(String userId, NewElemStyle style)
            {
                var report = getReport();
                var caret = getCaretPos(userId).getEnd();
                var breaks = getPageBreaks();
                var result = owner.chartManip.changeChartIntoGrid(
                        report, caret, breaks, getCarets(), style);
                updateReport(result, userId);
            }

            /// <summary>
            /// The caret end serves both as the insertion point and, through its prefix, as the
            /// container. The logic-layer place and first/last flags are converted to the
            /// manipulator's types first.
            /// </summary>
            public void insertPageNumber(String userId, ERSchema schema, elmevio.logic.intf.types.PageNumberPlace headerOrFooter,
                PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount)
            {
                var caret = getCaretPos(userId).getEnd();
                var result = owner.pageHeadresManip.insertPageNumber(
                    convertPageNumberPlace(headerOrFooter), elmevio.manip.intf.types.FirstLastInsertPgNr.create(firstLastPgNr.getFirst(),
                        firstLastPgNr.getLast()), pageCount,
                    //place
                    caret,
                    caret.getPrefix(),
                    getReport(), getCarets(), getPageBreaks(), schema, style
                );
                updateReport(result, userId);
            }

            /// <summary>
            /// Maps only header and footer; any other place value throws with the value.
            /// </summary>
            elmevio.manip.intf.types.PageNumberPlace convertPageNumberPlace(elmevio.logic.intf.types.PageNumberPlace headerOrFooter)
            {
                if (headerOrFooter.isHeader())
                {
                    return elmevio.manip.intf.types.PageNumberPlace.createHeader();
                }
                if (headerOrFooter.isFooter())
                {
                    return elmevio.manip.intf.types.PageNumberPlace.createFooter();
                }

                throw Err.errM(headerOrFooter);
            }

            /// <summary>
            /// The chart is addressed by contPtr and pos, not by the user's caret.
            /// </summary>
            public void resizeChart(String userId, Size newSize, int pos, RSReportContPtr contPtr)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.chartManip.resizeChart(
                    report, breaks, getCarets(), newSize, pos, contPtr);
                updateReport(result, userId);
            }

            /// <summary>
            /// Addresses the chart by contPtr and pos, the same way as resizeChart.
            /// </summary>
            public void setChartIndent(String userId, Length indent, int pos, RSReportContPtr contPtr)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.chartManip.setChartIndent(
                    report, breaks, getCarets(), indent, pos, contPtr);
                updateReport(result, userId);
            }

            /// <summary>
            /// Scales the image found in the user's current selection.
            /// </summary>
            public void setImageScale(String userId, ManipImageScale scale)
            {
                var report = getReport();
                var sel = getCurSel(userId);
                var result = owner.imageManip.setImageScale(report, sel, getPageBreaks(), getCarets(), scale);
                updateReport(result, userId);
            }

            /// <summary>
            /// Inserts the date string as given at the explicit caret, without cutting the user's
            /// selection.
            /// </summary>
            public void insertConstDate(String date, String userId, RSCaret caret, NewElemStyle style, ERSchema schema)
            {
                var report = getReport();
                var breaks = getPageBreaks();
                var result = owner.textManip.insertConstDate(date, report, style, caret, breaks, getCarets(), schema);
                updateReport(result, userId);
            }
        }
    }
}
