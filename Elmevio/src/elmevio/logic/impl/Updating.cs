/*
 * Derives a consistent editor state (ELState) after edits, caret moves and view changes; each step
 * takes the state and returns an updated one that the caller must keep. Rendering, caret repair
 * and context-menu actions go to the three helpers built in the constructor, while report queries
 * go to ManipInfo and Sybelia. The usual path redraws, repairs the caret, and then runs
 * doUpdateCaret. That call refreshes undo flags, the current style, the report-level state and the
 * enabled actions, and each part recomputes the selection from the caret. mkInitialState builds a
 * first state from configuration flags and then runs the same refreshes.
 */
#pragma warning disable 1591

namespace elmevio.logic.impl {
using elmevio.logic;
using elmevio.logic.common;
using elmevio.logic.reportinfo;
using elmevio.logic.impl.helpers;
using ocean.common;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using LineStyle = elmevio.reportschema.@base.LineStyle;
using elmevio.reportschema.clipboard;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf;
using elmevio.logic.intf.types;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.ufn.intf.types;
using elmevio.renderschema;
using AdvExprKind = elmevio.manip.intf.types.AdvExprKind;

/// <summary>
/// Holds no per-report data of its own; everything that changes lives in the ELState passed through
/// each method, and the fields here are only the collaborators and schemas fixed at construction.
/// </summary>
public class Updating {

    /// <summary>
    /// Turns caret positions into selections and supplies content modifiers; the same instance is
    /// also handed to the render automaton and caret updater, so all three see one document model.
    /// </summary>
    readonly Sybelia sybelia;
    /// <summary>
    /// Answers the report queries used below: styles, data pointers, expression info, entity
    /// stacks, links, and the many can-do checks behind the enabled actions.
    /// </summary>
    readonly ManipInfo manip;

    /// <summary>
    /// The same identifier is given to VisibleSelections.create, used as the key in the initial
    /// CaretPosDict and passed to ELState.create, so these three entries stay tied to one user.
    /// </summary>
    const string initID = "localUser";

    /// <summary>
    /// mkInitialState stamps it onto every report it opens, so all newly opened reports start from
    /// the same seed: the one a new report gets (DocumentHelper.createInitReportSchema).
    /// </summary>
    static readonly IdentGenSeed DEFAULT_SEED = IdentGenSeed.create("unique", 10000);

    /// <summary>
    /// Performs every redraw and caret-state change; methods here only choose the order and flags
    /// of its calls.
    /// </summary>
    readonly RenderAutomaton render;
    /// <summary>
    /// Used only by validateCaretPos to bring a caret position back into range after the report or
    /// its drawing changed.
    /// </summary>
    readonly CaretUpdater cupdater;
    /// <summary>
    /// Computes the action for an open or opening context menu from the current selection.
    /// </summary>
    readonly ContextMenuUpdater ctxMenuUpd;

    /// <summary>
    /// Passed to manip for entity stacks, expression info and chart checks, and used to resolve
    /// filter expression types.
    /// </summary>
    readonly ERSchema erSchema;
    readonly UFNames ufNames;

    /// <summary>
    /// Builds the helpers once from the injected collaborators, so every later update reuses the
    /// same render, caret and context-menu instances.
    /// </summary>
    public Updating(Sybelia sybelia, ManipInfo manip,
                    ERSchema erSchema, UFNames ufNames) {
        this.sybelia = sybelia;
        this.manip = manip;
        this.erSchema = erSchema;
        this.ufNames = ufNames;

        this.render = new RenderAutomaton(sybelia);
        this.cupdater = new CaretUpdater(sybelia);
        this.ctxMenuUpd = new ContextMenuUpdater(erSchema, manip);
    }

    /// <summary>
    /// Delegates entirely to the render automaton; no caret, style or action state is touched.
    /// </summary>
    public virtual ELState updateView(ELState els) {
        els = this.render.updateView(els);
        return els;
    }

    /// <summary>
    /// Redraws with the drawing flag set, then changes caret state with goToCaret false, so the
    /// view is refreshed without scrolling to the caret; mkInitialState calls this first.
    /// </summary>
    public virtual ELState updateSybeliaDoc(ELState els) {
        els = this.render.updateDrawing(els, true);

        els = this.render.caretStateChange(els, false);

        return els;
    }

    /// <summary>
    /// This runs in the reverse order of updateSybeliaDoc: caret state first, then a drawing refresh
    /// with the flag set to false.
    /// </summary>
    public virtual ELState updateDrawing(ELState els) {
        // The second argument of caretStateChange is the goToCaret value (setViewportWindow passes
        // window.getGoToCaret()), so false here leaves the viewport where it is.
        els = this.render.caretStateChange(els, false);
        els = this.render.updateDrawing(els, false);

        return els;
    }

    /// <summary>
    /// Overlays onto bd only the parts the manip style carries; each missing part keeps bd's value.
    /// For example, a style with just a thickness changes the thickness and keeps bd's line style
    /// and color.
    /// </summary>
    BorderLine setBdLine(BorderLine bd, ManipBorderStyle mbs) {
        {
            // Each block scopes its own local, so a null from one getter cannot leak into the next
            // check.
            LineStyle line = mbs.tryGetLineStyle();
            if (line != null) bd = bd.setLineStyle(line);
        }
        {
            Length len = mbs.tryGetThickness();
            if (len != null) bd = bd.setThickness(len);
        }
        {
            Color color = mbs.tryGetColor();
            if (color != null) bd = bd.setColor(color);
        }

        return bd;
    }

    /// <summary>
    /// Builds a fresh BdStyle whose default line is the state's current default line merged with
    /// mbs, then sets each side or inner line only when mbs provides it. Sides already stored in
    /// els are not carried over: a side that mbs leaves out stays unset in the result.
    /// </summary>
    ELState setBdStyle(ELState els, ManipBorderStyle mbs) {
        // Reads the old default line first, because the merge in setBdLine needs it as the base
        // before the state is replaced.
        BorderLine defLine = els.getBdStyle().getBdLine();
        defLine = setBdLine(defLine, mbs);

        BdStyle bdStyle = BdStyle.create(null,
                                         null,
                                         null,
                                         null,
                                         null,
                                         null,
                                         defLine);
        {
            // Bottom, top, left and right map to the matching setters, while vertical and
            // horizontal map to the inner vertical and inner horizontal lines.
            RSBorderLine line = mbs.tryGetBottom();
            if (line != null) bdStyle = bdStyle.setBottom(convert(line));
        }
        {
            RSBorderLine line = mbs.tryGetTop();
            if (line != null) bdStyle = bdStyle.setTop(convert(line));
        }
        {
            RSBorderLine line = mbs.tryGetLeft();
            if (line != null) bdStyle = bdStyle.setLeft(convert(line));
        }
        {
            RSBorderLine line = mbs.tryGetRight();
            if (line != null) bdStyle = bdStyle.setRight(convert(line));
        }
        {
            RSBorderLine line = mbs.tryGetVertical();
            if (line != null) bdStyle = bdStyle.setVertInner(convert(line));
        }
        {
            RSBorderLine line = mbs.tryGetHorizontal();
            if (line != null) bdStyle = bdStyle.setHorizInner(convert(line));
        }

        return els.setBdStyle(bdStyle);
    }
    /// <summary>
    /// Copies line style, thickness and color one to one from the report-schema border line into a
    /// BorderLine.
    /// </summary>
    BorderLine convert(RSBorderLine line) {
        return BorderLine.create(line.getLineStyle(),
                                 line.getThickness(),
                                 line.getColor());
    }

    /// <summary>
    /// Tells a caret from a real selection: a caret gives false, while normal, grid, table and
    /// iteration selections give true. Any other kind throws, so a new RSSel kind must be added
    /// here before it can reach updateReportLState.
    /// </summary>
    bool isSelection(RSSel curSel) {
        if (curSel.isCaret()) {
            return false;
        }
        else if (curSel.isNormal() ||
                 curSel.isGrid() ||
                 curSel.isTable() ||
                 curSel.isIter()) {
            return true;
        }
        else throw Err.errM(curSel);
    }

    /// <summary>
    /// Recomputes text style and border style for the current selection and then repairs the caret.
    /// Both reads use the styles still in els (getSelStyle passes els.getStyle(); setBdStyle reads
    /// els.getBdStyle()), so the old values act as the base before they are overwritten.
    /// </summary>
    ELState updateCurStyle(ELState els) {
        ELStyle style = this.getSelStyle(els);
        ManipBorderStyle bStyle = getBorderStyle(els, this.sybelia, this.manip);
        els = this.setBdStyle(els, bStyle);
        els = els.setStyle(style);
        // Caret repair runs last so the returned state always has a caret that cupdater has
        // checked against the current report.
        return this.validateCaretPos(els);
    }

    /// <summary>
    /// Widens a caret that sits directly inside a table cell into a one-cell table selection, so
    /// border queries address that cell. An empty content pointer, or a last edge into a grid or
    /// iteration, returns sel unchanged; any other edge kind throws.
    /// </summary>
    static RSSel borderSel(RSSel sel, RSCaret cr) {
        RSReportContPtr cptr = cr.getPrefix();
        RSContentPtr ptr = cptr.getPtr();

        // With an empty pointer the caret is at top level of its container and there is no
        // enclosing element to inspect.
        if (ptr.size() != 0) {

            // Only the innermost edge matters: it says which element directly contains the caret.
            RSContentEdge edge = ptr.get(ptr.size() - 1);

            RSContentElemEdge eEdge = edge.getElemEdge();

            if (eEdge.isTable()) {
                ReportElemPtr kind = cptr.getKind();

                int row = eEdge.asTable().getRow();
                int col = eEdge.asTable().getCol();

                // Dropping the last edge leaves the pointer to the container of the table; the
                // table itself is then addressed by that pointer plus the edge's position.
                ptr = ptr.remove(ptr.size() - 1);

                RSContentElemPtr newPtr = RSContentElemPtr.create(RSReportContPtr.create(kind,
                                                                                         ptr),
                                                                  edge.getPos());

                // Start and end are the same cell. For example, a caret in row 2, column 3 becomes
                // a table selection from (2, 3) to (2, 3).
                sel = RSSel.createTable(RSTableSel.create(newPtr,
                                                          RSTableSelPtr.create(row, col),
                                                          RSTableSelPtr.create(row, col)));

            }
            else if (eEdge.isGrid()) {

            }
            else if (eEdge.isIter()) {

            }
            else throw LogicErr.err();
        }
        return sel;
    }

    /// <summary>
    /// Asks manip for the style of the current selection, seeded with the state's current style
    /// converted to a font style, and converts it back to an ELStyle.
    /// </summary>
    ELStyle getSelStyle(ELState els) {
        RSSel sel = this.getCurSel(els);

        ManipStyle style = this.manip.getSelectionStyle(ELStateHelper.getReport(els),
                                                        sel,
                                                        FontStyleHelper.convert(els.getStyle()));

        ELStyle convStyle;
        // For a caret the result merges the manip style into the existing style, then passes its
        // font through updateFontOption with the default font. A range selection uses the
        // paragraph-style conversion alone.
        if (sel.isCaret()) {
            convStyle = StyleUtils.createCurrentElemStyleForManip(style, els.getStyle());

            FontOption fontOption = convStyle.getFont();
            fontOption = StyleUtils.updateFontOption(fontOption, this.getInitialFont());
            convStyle = convStyle.setFont(fontOption);
        }
        else {
            convStyle = StyleUtils.convertManipParStyle(style);
        }
        return convStyle;
    }

    /// <summary>
    /// May return null; tryGetErrorKind treats null as "no data behind this selection". The report
    /// state's chart selection is passed along, so clearing it changes what this finds.
    /// </summary>
    DataPtr tryGetDataPtr(ELState els, RSSel sel) {
        DataPtr ptr = this.manip.tryGetDataPtr(els.getState().getReport(),
                                               sel,
                                               els.getReportLState().getChartSelection());
        return ptr;
    }

    /// <summary>
    /// The selection is derived fresh from the caret each time and never stored, so every caller
    /// sees the selection that matches the caret currently in els.
    /// </summary>
    RSSel getCurSel(ELState els) {
        CaretPos cPos = ELStateHelper.getCaretPos(els);
        RSSel sel =  this.sybelia.interpretCaretAsSelection(ELStateHelper.getReportWithData(els),
                                                         cPos);
        return sel;
    }

    /// <summary>
    /// Static so other code can ask for border style with only a state and the two collaborators. A
    /// caret is first widened by borderSel, so a caret in a table cell reports that cell's borders.
    /// Other known kinds pass unchanged, and unknown kinds throw.
    /// </summary>
    public static ManipBorderStyle getBorderStyle(ELState els,
                                                   Sybelia sybelia,
                                                   ManipInfo manipInfo) {
        CaretPos cPos = ELStateHelper.getCaretPos(els);
        RSSel sel = sybelia.interpretCaretAsSelection(ELStateHelper.getReportWithData(els),
                                                   cPos);

        if (sel.isCaret()) {
            sel = borderSel(sel, sel.asCaret());
        }
        else if (sel.isGrid() ||
                 sel.isIter() ||
                 sel.isNormal() ||
                 sel.isTable()) {
        }
        else throw LogicErr.err();

        ManipBorderStyle style = manipInfo.getBorderStyle(ELStateHelper.getReport(els),
                                                           sel,
                                                           FontStyleHelper.convert(els.getStyle()));
        return style;
    }

    /// <summary>
    /// Full refresh after the report changed: redraw, repair the caret against it, reset walking,
    /// clear any chart selection and pretty-print formulas, then run the caret update.
    /// updateCurStyle is forwarded so callers can keep the current style untouched.
    /// </summary>
    public virtual ELState updateReportAndCaretPos(ELState els, bool updateCurStyle) {
        els = this.render.updateDrawing(els, true);

        // The caret is repaired before anything reads it, because every later step derives its
        // selection from the caret position.
        els = this.validateCaretPos(els);


        els = els.setWalk(WalkState.createInitial());

        // The chart selection is cleared before doUpdateCaret, whose expression-info step passes
        // it to tryGetDataPtr; a stale chart selection would otherwise select a data pointer in
        // the changed report.
        els = ELStateHelper.setChartSelection(els,
                                              RSChartElemPtr.createNone());

        els = this.updatePrittyExpr(els);

        els = this.doUpdateCaret(els, updateCurStyle);

        return els;
    }

    /// <summary>
    /// Convenience overload that always refreshes the current style; updateCaret uses it.
    /// </summary>
    ELState doUpdateCaret(ELState els) {
        return this.doUpdateCaret(els, true);
    }
    /// <summary>
    /// Refreshes, in order, the undo flags, optionally the current style, the report-level state,
    /// the caret state and finally the enabled actions.
    /// </summary>
    ELState doUpdateCaret(ELState els, bool updateCurStyle) {

        els = this.updateUndo(els);

        if (updateCurStyle) {
            els = this.updateCurStyle(els);
        }

        els = this.updateReportLState(els);


        // isSelection was just recomputed by updateReportLState. The caret state changes with
        // goToCaret true only for a plain caret, or when the state asks to go to the caret, so
        // extending a selection alone does not force a scroll.
        if (!els.getReportLState().getIsSelection() || ELStateHelper.getGoToCaret(els)) {
            els = this.render.caretStateChange(els, true);
        }
        els = this.updateActionsEnabled(els);

        return els;
    }

    /// <summary>
    /// Rebuilds the report-level state for the current selection: expression info first, then
    /// entity stack, content modifiers, links and the selection flag. The header/footer edit option
    /// is then copied from the state so the options match where the caret is.
    /// </summary>
    ELState updateReportLState(ELState els) {
        els = this.updateExprInfo(els);
        RSSel sel = this.getCurSel(els);

        ReportSchema report = ELStateHelper.getReport(els);

        ReportLState rState = els.getReportLState();

        rState = rState.setEntityStack(this.manip.getCurrentEntityStack(report,
                                                                        sel,
                                                                        this.erSchema));

        rState = rState.setSelections(this.sybelia.getContentModifiers(ELStateHelper.getReportWithData(els),
                                                                    sel));

        rState = rState.setLinks(this.manip.getCurrentRptLinks(els, sel));
        rState = rState.setIsSelection(this.isSelection(sel));

        els = els.setReportLState(rState);

        els = els.setOptions(els.getOptions().setEditHeaderFooter(ELStateHelper.isHeaderFooterEdited(els)));
        return els;
    }

    /// <summary>
    /// Combines manip's expression info for the selection with any data error found for it into one
    /// ExprInfoOption stored in the report-level state.
    /// </summary>
    ELState updateExprInfo(ELState els) {
        RSSel sel = this.getCurSel(els);

        ReportSchema report = ELStateHelper.getReport(els);
        ExprOption exprInfo
            = this.manip.getExprInfo(this.erSchema,
                                     report,
                                     sel);

        ExprErrorKind errInfo = this.tryGetErrorKind(els, sel);

        ExprInfoOption infoOption
            = ExprOptionConverter.convertToExprInfoOption(exprInfo,
                                                          this.manip,
                                                          this.erSchema,
                                                          this.ufNames,
                                                          errInfo);

        ReportLState rState = els.getReportLState().setExpr(infoOption);

        ELState newEls = els.setReportLState(rState);
        return newEls;
    }

    /// <summary>
    /// An expression error wins over a listing error. Null comes back when the selection has no
    /// data pointer, or when neither kind of error is recorded for it.
    /// </summary>
    ExprErrorKind tryGetErrorKind(ELState els, RSSel sel) {
        DataPtr ptr = this.tryGetDataPtr(els, sel);

        if (ptr != null) {
            TreeData data = els.getData().getData();
            DataErrorInfo info = DataPtrHelper.tryGetExprError(ptr, data);
            if (info != null) {
                ExprErrorKind ret = ExprErrorKind.createExpr(info);
                return ret;
            }
            else {
                ListingError listOfInfo = DataPtrHelper.tryGetErrorListing(ptr, data);
                if (listOfInfo != null) {
                    ExprErrorKind ret = ExprErrorKind.createListing(listOfInfo);
                    return ret;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only when formulas are shown is the report replaced by manip's pretty-printed version;
    /// otherwise els is returned as given.
    /// </summary>
    ELState updatePrittyExpr(ELState els) {
        if (els.getOptions().getShowFormulas()) {

            ReportState state = els.getState();

            state = state.setReport(this.manip.prettyPrint(state.getReport(),
                                                           this.erSchema, this.ufNames));
            els = els.setState(state);
        }
        return els;
    }

    /// <summary>
    /// Lighter refresh than updateReportAndCaretPos: expression info and pretty-printing, redraw,
    /// caret repair, then a caret-state change with goToCaret true. Walk state, chart selection,
    /// undo flags, style and enabled actions are left as they are.
    /// </summary>
    public virtual ELState updateOperation(ELState els) {
        els = this.updateExprInfo(els);
        els = this.updatePrittyExpr(els);

        els = this.render.updateDrawing(els, true);
        els = this.validateCaretPos(els);
        return this.render.caretStateChange(els, true);
    }

    /// <summary>
    /// Stores back whatever caret position cupdater returns. An already valid position is passed
    /// through the same call, so this step can be run more than once.
    /// </summary>
    ELState validateCaretPos(ELState els) {
        CaretPos cPos = ELStateHelper.getCaretPos(els);
        cPos = this.cupdater.repairCaretPos(els,
                                            ELStateHelper.getReportWithData(els),
                                            cPos);

        els = ELStateHelper.setCaretPos(els, cPos);
        return els;
    }

    /// <summary>
    /// Redraws with the drawing flag cleared, then runs the full caret update including the style
    /// refresh.
    /// </summary>
    public virtual ELState updateCaret(ELState els) {
        els = this.render.updateDrawing(els, false);
        return this.doUpdateCaret(els);
    }

    /// <summary>
    /// Undo is enabled when the undo queue holds at least one command and redo when the redo list
    /// is non-empty. For example, one command and nothing undone gives canUndo true and canRedo
    /// false.
    /// </summary>
    ELState updateUndo(ELState els) {
        UndoQueue queue = els.getUndo();

        ActionsEnabled enabled = els.getActionsEnabled();

        UndoState state = enabled.getUndo();
        state = state.setCanUndo(queue.getCmds().size() > 0);
        state = state.setCanRedo(queue.getRedo().size() > 0);
        els = els.setActionsEnabled(enabled.setUndo(state));
        return els;
    }

    /// <summary>
    /// Replaces the drag state outright; nothing is redrawn here.
    /// </summary>
    public virtual ELState updateDragState(ELState els, DragState state) {
        els = els.setDrag(state);
        return els;
    }
    /// <summary>
    /// Wraps the dragged column in a column drag state and stores it through updateDragState.
    /// </summary>
    public virtual ELState updateDragColumn(ELState els, DragColumn column) {
        ELState newEls = this.updateDragState(els,
                                              DragState.createColumn(column));
        return newEls;
    }

    /// <summary>
    /// Builds a complete first editor state for a report. It resets the identifier seed, converts
    /// expressions, places a collapsed caret at the start of the main content and lays out and
    /// draws the pages. It then assembles the state and runs the standard refreshes. Layout and
    /// drawing here use the sybelia argument rather than the field.
    /// </summary>
    public virtual ELState mkInitialState(Sybelia sybelia,
                                          ReportSchema rs,
                                          LimitedTreeData data,
                                          UFSchema ufn,
                                          bool convert,
                                          ERSchema schema,
                                          SimpleDataDict sdd,
                                          elmevio.config.VisualFlags vf) {
        bool showSpecialSigns = vf.getShowSpecialSigns();
        bool showTableLines = vf.getShowTableLines();
        bool showAllVariables = vf.getShowAllVariables();
        bool showFormulas = vf.getShowFormulas();

        // A new state never starts in header/footer editing; updateReportLState later sets this
        // option from ELStateHelper.isHeaderFooterEdited.
        bool editHeaderFooter = false;


        DataMode dataMode;

        // With formulas shown the data mode holds no data body; data still reaches ELState.create
        // below, so it is kept in the state either way.
        if (showFormulas) {
            dataMode = DataMode.create(DataModeKind.createNormal(),
                                       DataModeBody.createShowFormulas(),
                                       sdd);
        }
        else {
            dataMode = DataMode.create(DataModeKind.createNormal(),
                                       DataModeBody.createData(data),
                                       sdd);
        }

        PageBreaks pbreaks = sybelia.mkEmptyPageBreaks();


        // Applied before expression conversion so the converted report carries the default seed.
        rs = rs.setSeed(DEFAULT_SEED);

        // Conversion happens before ReportWithData is built, so layout, drawing and the stored
        // report state all use the converted report.
        rs = this.manip.convertExpressions(rs, schema, ufn.getExprs());
        ReportWithData rd = ReportWithData.create(rs, dataMode);

        RSCaret cr = sybelia.getDocBeginCaret(rd,
                                           ReportElemPtr.createMainContent());
        // Beginning and end are the same caret, so the initial selection is empty;
        // isRepositoryLinkActive depends on this collapsed form.
        CaretPos cPos = CaretPos.create(cr, cr);

        VisibleSelections visibleSel = VisibleSelections.create(initID,
                                                                CaretPosArray.EMPTY);

        // Layout starts from empty page breaks and returns the breaks it computed; these replace
        // pbreaks and are also the ones stored in reportState.
        SybeliaDocWithBreaks gdwb = sybelia.layoutPageWithCaret(rd, pbreaks, cr);

        pbreaks = gdwb.getPbreaks();

        DragState dragState = DragState.createNormal();


        RenderDoc rdoc = sybelia.drawDoc(rd,
                                      gdwb.getSybeliaDoc(),
                                      cPos,
                                      visibleSel,
                                      DragVisUtils.getVis(dragState),
                                      showSpecialSigns,
                                      showTableLines,
                                      showAllVariables,
                                      false,
                                      0,
                                      1,
                                      RSChartElemPtr.createNone());

        ELStyle style = this.getInitialStyle();

        BdStyle bdStyle = this.getInitialBdStyle();

        // The caret is stored under the same identifier as the visible selections so both can be
        // looked up per user.
        CaretPosDict cprDict = CaretPosDict.EMPTY.put(initID,
                                                      cPos);

        HeadersEditState headerState = HeadersEditState.createNotEdited();

        VisibleSelectionsDict visDict
            = VisibleSelectionsDict.EMPTY
            .put(visibleSel);

        ReportState reportState = ReportState.create(cprDict,
                                                      visDict,
                                                      rs,
                                                      gdwb.getPbreaks(),
                                                      headerState);


        ReportLState rstate = ReportLState.create(ExprInfoOption.createNone(),
                                                   false,
                                                   ContentModifierDataArrays.EMPTY,
                                                   RSContentLinksPath.EMPTY,
                                                   EntityStack.create(elmevio.odl.intf.types.query.EnvStack.EMPTY),
                                                   RSChartElemPtr.createNone());

        // The undo queue is seeded from this report state, so the first undo restores the report
        // as opened here.
        UndoQueue queue = elmevio.logic.undo.ReportUndo.createInitialUndoState(reportState);

        RenderState rdState = RenderState.mkDrawPage(CurrentPageNo.create(0),
                                                     0);

        int insColumn = 2;
        // Every action flag, the insert state and the undo state start false; the refreshes below
        // recompute the action flags from the caret. Undo flags are not recomputed in this method
        // and stay false until doUpdateCaret runs updateUndo.
        ELState els = ELState.create(rdoc,
                                     style,
                                     bdStyle,
                                     insColumn,
                                     rdState,
                                     CaretState.create(RenderCaretState.create(0,
                                                                               true,
                                                                               false),
                                                       true),
                                     true,
                                     reportState,
                                     rstate,
                                     data,
                                     WalkState.createInitial(),
                                     dragState,
                                     AutoScroll.createNone(),
                                     showFormulas,
                                     initID,
                                     RSClipboard.createEmpty(),
                                     this.getInitialOptions(showSpecialSigns,
                                                           showTableLines,
                                                           showAllVariables,
                                                           showFormulas,
                                                           editHeaderFooter),
                                     MouseCursor.createArrow(),
                                     queue,
                                     RSClipboard.createEmpty(),
                                     ActionsEnabled.create(false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,

                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,

                                                           false,
                                                           false,
                                                           false,
                                                           false,
                                                           false,

                                                           InsertState.create(false, false),
                                                           UndoState.create(false, false),
                                                           false,
                                                           false),
                                     ContextMenuInternalState.createClosed(),
                                     sdd,
                                     elmevio.logic.intf.types.ArgNamesDict.EMPTY);

        // Refresh order: drawing and caret state, style (which also repairs the caret),
        // report-level state, then actions, which read the caret that the earlier steps settled.
        els = this.updateSybeliaDoc(els);
        els = this.updateCurStyle(els);
        els = this.updateReportLState(els);
        els = this.updateActionsEnabled(els);
        // Runs after updateActionsEnabled and overwrites its border flag with the value for a
        // plain caret at the document start.
        els = this.updateBordersEnabled(els,
                                        RSSel.createCaret(cr));

        return els;
    }

    /// <summary>
    /// Recomputes every action flag from the selection under the caret, then updates the border,
    /// grid header/footer and context-menu state with that same selection.
    /// </summary>
    ELState updateActionsEnabled(ELState els) {
        ActionsEnabled enabled = els.getActionsEnabled();

        ReportSchema report = ELStateHelper.getReport(els);
        CaretPos cPos = ELStateHelper.getCaretPos(els);

        ReportWithData rd = ELStateHelper.getReportWithData(els);

        RSSel sel =  this.sybelia.interpretCaretAsSelection(rd, cPos);

        enabled = enabled.setCanGroupByEntity(this.manip.canGroupByEntity(report, sel));
        enabled = enabled.setCanGroupByExpr(this.manip.canGroupByExpr(report, sel));
        enabled = enabled.setCanUngroup(this.manip.canUngroup(report, sel));
        enabled = enabled.setCanAddGroupItemByExpr(this.manip.canAddGroupItemByExpr(report,
                                                                                    sel));
        enabled = enabled.setCanAddGroupItemByEntity(this.manip.canAddGroupItemByEntity(report,
                                                                                        sel));
        enabled = enabled.setCanRemoveGroupItem(this.manip.canRemoveGroupItem(report, sel));
        enabled = enabled.setCanShowGroupByDialog(this.manip.canShowGroupByDialog(report, sel));
        enabled = enabled.setCanAddMultipleGroupItems(this.manip.canAddMultipleGroupItems(report,
                                                                                          this.erSchema,
                                                                                          sel));

        // Copy and cut need a range; a plain caret has nothing to copy. Paste is always enabled.
        enabled = enabled.setCanCopy(!sel.isCaret());
        enabled = enabled.setCanCut(!sel.isCaret());

        enabled = enabled.setCanPaste(true);

        enabled = enabled.setCanAddAgrFuncGeneral(this.canAddAgrFuncGeneral(report, sel));
        enabled = enabled.setCanAddAgrFuncMath(this.canAddAgrFuncMath(report, sel));

        // Sorting is allowed whenever a grid or iteration is selected, independently of any
        // expression under the caret.
        bool isGrid = this.manip.isGridOrIterSelected(sel);
        bool canFilter = this.manip.canFilter(report, sel);

        enabled = enabled.setCanSort(isGrid);


        {
            // Default sort and expression filter also depend on the formatted expression at the
            // caret; with none, both are switched off.
            FormatExpr formExpr = ELStateHelper.tryGetFormatExpr(els);
            if (formExpr != null) {
                enabled = enabled.setCanDefaultSort(isGrid &&
                                                    this.manip.isDefaultSortExpr(formExpr.getExpr()));
                enabled = enabled.setCanExprFilter(canFilter &&
                                                   this.manip.isFilterExr(formExpr.getExpr()));
            }
            else {
                enabled = enabled.setCanDefaultSort(false);
                enabled = enabled.setCanExprFilter(false);
            }
        }

        // A further condition on the result above: the filter expression must also resolve to a
        // non-error type. For example, canFilter and isFilterExr both true but a type that
        // resolves to an error gives false.
        enabled = enabled.setCanExprFilter(enabled.getCanExprFilter() &&
                                           this.isFilterExprValid(report, sel));

        enabled = enabled.setCanFilter(canFilter);

        enabled = enabled.setIsImage(this.manip.isImageSelected(report, sel));
        enabled = enabled.setIsChart(this.manip.isInsideChart(sel, report));
        enabled = enabled.setIsChart3D(this.manip.isInside3DChart(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartTitleVisible(this.manip.isChartTitleVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartLegendVisible(this.manip.isChartLegendVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartBackgroundVisible(this.manip.isChartBackgroundVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartAxeXVisible(this.manip.isChartAxeXVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartAxeYVisible(this.manip.isChartAxeYVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartAxeXLabelsVisible(this.manip.isChartAxeXLabelsVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartAxeYLabelsVisible(this.manip.isChartAxeYLabelsVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartDataAreaVisible(this.manip.isChartDataAreaVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartHGridVisible(this.manip.isChartHGridVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartHGridWallVisible(this.manip.isChartHGridWallVisible(report, sel, this.erSchema, this.ufNames));
        enabled = enabled.setIsChartVGridWallVisible(this.manip.isChartVGridWallVisible(report, sel, this.erSchema, this.ufNames));

        bool insideTable = this.manip.isInsideTable(sel);
        bool insideGrid = this.manip.isInsideGrid(sel);
        // Insertion is enabled inside either a grid or a table; the second flag is true only
        // inside a table.
        enabled = enabled.setInsert(InsertState.create(insideGrid || insideTable,
                                                       insideTable));
        enabled = enabled.setRepositoryLinkActive(this.isRepositoryLinkActive(cPos, report));

        enabled = enabled.setCanChangeGridIntoChart(this.manip.canChangeIntoChart(sel, report));

        els = els.setActionsEnabled(enabled);

        // These three steps each read the actions just stored, so they must run after
        // setActionsEnabled.
        els = this.updateBordersEnabled(els, sel);
        els = this.updateGridHeaderAndFooterEnabled(els, report, sel);
        els = this.updateContextMenu(els, sel, rd);
        return els;
    }

    /// <summary>
    /// A closed menu is left alone. An opening or opened menu keeps its location, becomes opened,
    /// and gets its action recomputed for the current selection, so a menu opened by the public
    /// overload is promoted on the next refresh.
    /// </summary>
    ELState updateContextMenu(ELState els, RSSel sel, ReportWithData rd) {
        ContextMenuInternalState state = els.getContextMenuState();

        if (state.isClosed()) {
            return els;
        }

        Pnt pnt;
        if (state.isOpening()) {
            pnt = state.asOpening().getLoc();
        }
        else if (state.isOpened()) {
            pnt = state.asOpened().getLoc();
        }
        else throw Err.errM(state);

        ContextAction action = this.ctxMenuUpd.updateContextAction(els, sel, rd);
        return els.setContextMenuState(ContextMenuInternalState.createOpened(OpenContextMenuState.create(pnt, action)));
    }

    /// <summary>
    /// Records a menu as opening at pnt with an action for the current caret selection; the private
    /// overload later turns it into an opened menu.
    /// </summary>
    public virtual ELState updateContextMenu(ELState els, Pnt pnt) {
        ReportWithData rd = ELStateHelper.getReportWithData(els);
        CaretPos cPos = ELStateHelper.getCaretPos(els);
        RSSel sel = this.sybelia.interpretCaretAsSelection(rd, cPos);

        ContextAction action = this.ctxMenuUpd.updateContextAction(els, sel, rd);

        ELState newEls = els.setContextMenuState(ContextMenuInternalState.createOpening(OpenContextMenuState.create(pnt, action)));
        return newEls;
    }

    //////////////////////////////////////////////////
    //  Filter
    //////////////////////////////////////////////////

    bool isFilterExprValid(ReportSchema rs, RSSel sel) {
        VarRef v = this.manip.tryGetCurrentExprForFilter(rs, sel, this.erSchema);
        if (v == null) {
            return false;
        }

        elmevio.odl.intf.types.query.ExtendedEnv env = this.manip.tryGetCurrentFilterExprEnv(rs, sel, this.erSchema);
        if (env == null) {
            return false;
        }

        ValueExpr expr = v.getQuery().getExpr().getExpr();

        DataType type = elmevio.logic.odl_rs.ExpressionHelper.tryResolveType(env,
                                                                            expr,
                                                                            this.erSchema);

        if (type == null) {
            return false;
        }

        return !this.isError(type);
    }

    /// <summary>
    /// The five scalar types count as valid and the error type as invalid. Any other DataType kind
    /// throws, so a new kind must be listed here before a filter can use it.
    /// </summary>
    bool isError(DataType type) {
        if (type.isInteger() ||
            type.isBoolean() ||
            type.isDecimal() ||
            type.isString() ||
            type.isDatetime()) {
            return false;
        }
        else if (type.isError()) {
            return true;
        }
        else throw Err.errM(type);
    }

    /// <summary>
    /// Border editing is allowed for any range selection and for a caret in a paragraph or in empty
    /// content. It is turned off only for a caret placed before or after an element; unknown caret
    /// or selection kinds throw.
    /// </summary>
    ELState updateBordersEnabled(ELState els,
                                  RSSel sel) {
        ActionsEnabled enabled = els.getActionsEnabled();

        bool val = true;

        if (sel.isCaret()) {
            RSCaret caret = sel.asCaret();
            RSCaretPtr ptr = caret.getSufix();

            if (ptr.isEmptyContent()) {

            }
            else if (ptr.isInside()) {
                RSCaretElemPtr ePtr = ptr.asInside().getElemPtr();

                if (ePtr.isBeforeElem() ||
                    ePtr.isAfterElem()) {
                    val = false;
                }
                else if (ePtr.isPar()) {

                }
                else throw Err.errM(ePtr);
            }
            else throw Err.errM(ptr);
        }
        else if (sel.isNormal() ||
                 sel.isGrid() ||
                 sel.isTable() ||
                 sel.isIter()) {

        }
        else throw Err.errM(sel);

        return els.setActionsEnabled(enabled.setCanChangeBorders(val));
    }

    /// <summary>
    /// Active only for a collapsed caret: begin and end must be equal, a content link must be found
    /// at that point, and its destination must be a repository rather than an external link.
    /// </summary>
    bool isRepositoryLinkActive(CaretPos caret, ReportSchema rs) {
        if (!caret.getEnd().eq(caret.getBeg())) {
            return false;
        }

        ContentLinkWithPtr lPtr = this.manip.tryFindContentLink(caret.getEnd(),
                                                                rs);
        bool managePersHierarchy = lPtr != null && !isExternal(lPtr.getLink().getLinkDest());

        return managePersHierarchy;
    }

    /// <summary>
    /// Repository gives false and external gives true; any other destination kind throws.
    /// </summary>
    static bool isExternal(RSContentLinkDest linkDest) {
        if (linkDest.isRepository()) {
            return false;
        }
        else if (linkDest.isExternal()) {
            return true;
        }
        else throw Err.errM(linkDest);
    }

    /// <summary>
    /// Without a grid under the selection, every grid flag, including avoid-breaking-rows, is
    /// cleared. With a grid, each flag mirrors whether the grid has that header or footer. The show
    /// flags take the page header's or page footer's always setting and are false when that part is
    /// absent.
    /// </summary>
    ELState updateGridHeaderAndFooterEnabled(ELState els,
                                             ReportSchema rs,
                                             RSSel sel) {
        ActionsEnabled enabled = els.getActionsEnabled();

        RSGrid grid = this.manip.tryGetRSGrid(rs, sel);

        if (grid == null) {
            enabled = enabled.setIsGrid(false);

            enabled = enabled.setIsGridFooter(false);
            enabled = enabled.setIsGridHeader(false);

            enabled = enabled.setIsGridPageFooter(false);
            enabled = enabled.setIsGridPageHeader(false);

            enabled = enabled.setIsShowPageFooter(false);
            enabled = enabled.setIsShowPageHeader(false);

            enabled = enabled.setAvoidBreakingGridRows(false);

            return els.setActionsEnabled(enabled);
        }
        else {
            enabled = enabled.setIsGrid(true);

            enabled = enabled.setIsGridFooter(grid.tryGetNormalFooter() != null);
            enabled = enabled.setIsGridHeader(grid.tryGetNormalHeader() != null);

            if (grid.tryGetPageFooter() != null) {
                enabled = enabled.setIsGridPageFooter(true);
                enabled = enabled.setIsShowPageFooter(grid.tryGetPageFooter().getAlways());
            }
            else {
                enabled = enabled.setIsGridPageFooter(false);
                enabled = enabled.setIsShowPageFooter(false);
            }

            if (grid.tryGetPageHeader() != null) {
                enabled = enabled.setIsGridPageHeader(true);
                enabled = enabled.setIsShowPageHeader(grid.tryGetPageHeader().getAlways());
            }
            else {
                enabled = enabled.setIsGridPageHeader(false);
                enabled = enabled.setIsShowPageHeader(false);
            }

            enabled = enabled.setAvoidBreakingGridRows(grid.getAvoidBreakingRows());

            return els.setActionsEnabled(enabled);
        }
    }

    /// <summary>
    /// Bundles the five view flags in the order ELOptions.create takes them.
    /// </summary>
    ELOptions getInitialOptions(bool showSpecialSigns,
                                bool showTableLines,
                                bool showAllVariables,
                                bool showFormulas,
                                bool editHeaderFooter) {
        ELOptions options
            = ELOptions.create(showSpecialSigns,
                               showTableLines,
                               showAllVariables,
                               showFormulas,
                               editHeaderFooter);

        return options;
    }

    /// <summary>
    /// Leaves every side unset and carries only the default border line from Defaults; setBdStyle
    /// later reads this line as the base for merges.
    /// </summary>
    BdStyle getInitialBdStyle() {
        BdStyle style = BdStyle.create(null,
                                       null,
                                           null,
                                           null,
                                           null,
                                       null,
                                           Defaults.getBorderDefaultLine());
        return style;
    }

    /// <summary>
    /// Starts from the default font, alignment, direction, line spacing and indent, with every
    /// margin left unset.
    /// </summary>
    ELStyle getInitialStyle() {
        FontOption font = this.getInitialFont();

        ELStyle style
            = ELStyle.create(font,
                             null,
                             null,
                             null,
                             null,
                             null,
                             MarginModify.create(null, null, null, null),
                             Defaults.getDefaultTextAlign(),
                             Defaults.getDefaultDirection(),
                             Defaults.getDefaultLineSpacing(),
                             Defaults.getDefaultTextIndent());
        return style;
    }

    /// <summary>
    /// Also used by getSelStyle to refresh a caret's font option, so both paths share one default.
    /// </summary>
    FontOption getInitialFont() {
        FontOption font = Defaults.getDefaultFont();
        return font;
    }

    /// <summary>
    /// Changes caret state only when the requested goToCaret differs from the stored one, which
    /// avoids a needless caret update. The viewport then moves to the requested first page and
    /// number of visible pages.
    /// </summary>
    public virtual ELState setViewportWindow(ELState els, ViewportWindow window) {
        bool goToCaret = window.getGoToCaret();

        if (els.getCaretState().getRcs().getGoToCaret() != goToCaret) {
            els = this.render.caretStateChange(els, goToCaret);
        }

        els = this.render.updateViewportWindow(els,
                                               window.getFirstPageNo(),
                                               window.getVisiblePages());
        return els;
    }

    /// <summary>
    /// Only a caret can take a general aggregate function; manip is asked whether an exists
    /// expression could be added there. Range selections return false and unknown kinds throw.
    /// </summary>
    bool canAddAgrFuncGeneral(ReportSchema rs, RSSel sel) {
        if (sel.isCaret()) {
            return this.manip.canAddExpr(rs, sel.asCaret(),
                                         AdvExprKind.createExists());
        }
        else if (sel.isNormal() ||
                 sel.isGrid() ||
                 sel.isTable() ||
                 sel.isIter()) {
            return false;
        }
        else throw LogicErr.err();
    }

    /// <summary>
    /// Same rule as canAddAgrFuncGeneral, but a sum expression serves as the check for the math
    /// aggregate functions.
    /// </summary>
    bool canAddAgrFuncMath(ReportSchema rs, RSSel sel) {
        if (sel.isCaret()) {
            return this.manip.canAddExpr(rs, sel.asCaret(),
                                         AdvExprKind.createSum());
        }
        else if (sel.isNormal() ||
                 sel.isGrid() ||
                 sel.isTable() ||
                 sel.isIter()) {
            return false;
        }
        else throw LogicErr.err();
    }
}
}

#pragma warning restore 1591
