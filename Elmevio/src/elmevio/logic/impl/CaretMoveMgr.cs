/*
 * Turns a caret move request into the commands that apply it. The request is converted to a
 * MoveCmd, the layout engine computes the new caret, and the result comes back as local logic
 * commands plus at most one remote report command. Vertical moves keep a horizontal X in the walk
 * state, so consecutive Up, Down, PageUp and PageDown moves reuse one X instead of measuring the
 * caret each time; a successful move of any other kind resets the walk. Plain moves start from one
 * end of the selection and set a single caret, while selecting moves replace only the selection's
 * end.
 */
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.logic.types;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.logic.impl
{
    public class CaretMoveMgr
    {
        /// <summary>
        /// Layout engine used for every caret computation; getOldCaret also casts it to CaretUtils,
        /// so the instance passed in has to implement that as well.
        /// </summary>
        private readonly Sybelia sybelia;

        public CaretMoveMgr(Sybelia sybelia)
        {
            this.sybelia = sybelia;
        }

        /// <summary>
        /// Derives the walk state to record after a move from the MoveCmd built by convert.
        /// Vertical and page moves keep the X they were built with: Down built with X 120 records
        /// PreserveX(120). Every other command yields the initial state.
        /// </summary>
        private WalkState getWalkState(MoveCmd move)
        {
            WalkState walkState;
            if (move.isUp())
            {
                long x = move.asUp();
                walkState = WalkState.createPreserveX(x);
            }
            else if (move.isDown())
            {
                long x = move.asDown();
                walkState = WalkState.createPreserveX(x);
            }
            else if (move.isPageUp())
            {
                long x = move.asPageUp().getX();
                walkState = WalkState.createPreserveX(x);
            }
            else if (move.isPageDown())
            {
                long x = move.asPageDown().getX();
                walkState = WalkState.createPreserveX(x);
            }
            else
            {
                walkState = WalkState.createInitial();
            }
            return walkState;
        }

        /// <summary>
        /// Finds the X for a vertical move. In the initial walk state it lays out the page holding
        /// the caret, starting from the stored page breaks, and measures the caret's X on that
        /// layout; otherwise it returns the X kept by the previous vertical move.
        /// </summary>
        private long getWalkX(ELState els, RSCaret caret)
        {
            if (els.getWalk().isInitial())
            {
                ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
                SybeliaDocWithBreaks sybeliaDocWithBreaks = sybelia.layoutPageWithCaret(reportWithData, els.getState().getPBreaks(), caret);
                els = els.setState(els.getState().setPBreaks(sybeliaDocWithBreaks.getPbreaks()));
                return sybelia.getCaretX(reportWithData, sybeliaDocWithBreaks.getSybeliaDoc(), caret, false);
            }
            else
            {
                return els.getWalk().asPreserveX();
            }
        }

        /// <summary>
        /// SetGoToCaret(true) is queued first so it is returned on every path, even when the caret
        /// cannot move. The walk state is computed before moving but stored only when a new caret
        /// exists, so a blocked move leaves the previous X in place.
        /// </summary>
        public virtual ExecuteCmd move(ELState els, CaretMove move)
        {
            CaretPos caretPos = ELStateHelper.getCaretPos(els);
            LogicCmds logicCmds = LogicCmds.EMPTY;
            logicCmds = logicCmds.add(LogicCmd.createSetGoToCaret(true));
            if (move.isMove())
            {
                MoveCmd moveCmd = convert(els, move.asMove());
                WalkState walkState = getWalkState(moveCmd);
                // The plain move starts from the single end chosen by getOldCaret, not from the
                // caret position as a whole.
                RSCaret newCaret = sybelia.moveCaret(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), getOldCaret(caretPos, move.asMove()), moveCmd);
                if (newCaret == null) // The caret didn't move.
                {
                    return ExecuteCmd.create(logicCmds, null);
                }
                else
                {
                    // Storing the walk here lets the next vertical move reuse this X: after Down
                    // with X 120, the next Down reads 120 from the walk instead of laying out and
                    // measuring again.
                    logicCmds = logicCmds.add(LogicCmd.createSetWalk(walkState));
                    return ExecuteCmd.create(logicCmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaret(els.getUserId(), newCaret)));
                }
            }
            else if (move.isSelect())
            {
                MoveCmd moveCmd = convert(els, move.asSelect());
                WalkState walkState = getWalkState(moveCmd);
                // The selecting variant receives the whole caret position rather than a single
                // caret.
                RSCaret newCaret = sybelia.moveCaretForSelection(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), caretPos, moveCmd);
                if (newCaret == null) // The caret didn't move.
                {
                    return ExecuteCmd.create(logicCmds, null);
                }
                else
                {
                    // Only the end is replaced, and the beginning stays as the anchor, so repeated
                    // selecting moves grow or shrink the range from the same start.
                    CaretPos newCaretPos = caretPos.setEnd(newCaret);
                    logicCmds = logicCmds.add(LogicCmd.createSetWalk(walkState));
                    return ExecuteCmd.create(logicCmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), newCaretPos)));
                }
            }
            else
            {
                // A CaretMove that is neither a move nor a select is rejected.
                throw LogicErr.err();
            }
        }

        /// <summary>
        /// Picks the end a plain move starts from. The two ends are first ordered with cmpCaret, so
        /// a selection stored backwards is swapped. Backward moves (left, previous word, up, page
        /// up, home, document begin) then use the earlier end, and forward moves use the later one.
        /// A comparison result other than less, equal or greater throws.
        /// </summary>
        private RSCaret getOldCaret(CaretPos caretPos, elmevio.logic.intf.types.SimpleCaretMove move)
        {
            RSCaret beg = caretPos.getBeg();
            RSCaret end = caretPos.getEnd();
            CaretCmpResult cmpBegEnd = ((CaretUtils)sybelia).cmpCaret(beg, end);
            if (cmpBegEnd.isLess() || cmpBegEnd.isEqual())
            {
            }
            else if (cmpBegEnd.isGreater())
            {
                RSCaret tmp = end;
                end = beg;
                beg = tmp;
            }
            else
            {
                throw ocean.common.Err.errM(cmpBegEnd);
            }
            RSCaret result;
            if (move.isLeft() || move.isPrevWord() || move.isUp() || move.isPageUp() || move.isHome() || move.isDocBegin())
            {
                result = beg;
            }
            else if (move.isRight() || move.isNextWord() || move.isDown() || move.isPageDown() || move.isEnd() || move.isDocEnd())
            {
                result = end;
            }
            else
            {
                throw ocean.common.Err.errM(move);
            }
            return result;
        }

        /// <summary>
        /// Line, word and document moves need no position. Vertical and page moves measure X at the
        /// same end getOldCaret moves from, so Up measures at the earlier end and Down at the later
        /// one.
        /// </summary>
        private MoveCmd convert(ELState els, elmevio.logic.intf.types.SimpleCaretMove move)
        {
            MoveCmd moveCmd;
            if (move.isLeft())
            {
                moveCmd = MoveCmd.createLeft();
            }
            else if (move.isPrevWord())
            {
                moveCmd = MoveCmd.createLeftWord();
            }
            else if (move.isRight())
            {
                moveCmd = MoveCmd.createRight();
            }
            else if (move.isNextWord())
            {
                moveCmd = MoveCmd.createRightWord();
            }
            else if (move.isHome())
            {
                moveCmd = MoveCmd.createLineHome();
            }
            else if (move.isDocBegin())
            {
                moveCmd = MoveCmd.createDocHome();
            }
            else if (move.isEnd())
            {
                moveCmd = MoveCmd.createLineEnd();
            }
            else if (move.isDocEnd())
            {
                moveCmd = MoveCmd.createDocEnd();
            }
            else if (move.isUp())
            {
                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                moveCmd = MoveCmd.createUp(getWalkX(els, getOldCaret(caretPos, move)));
            }
            else if (move.isDown())
            {
                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                moveCmd = MoveCmd.createDown(getWalkX(els, getOldCaret(caretPos, move)));
            }
            else if (move.isPageUp())
            {
                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                moveCmd = MoveCmd.createPageUp(PageMoveArgs.create(getWalkX(els, getOldCaret(caretPos, move)), 0L));
            }
            else if (move.isPageDown())
            {
                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                moveCmd = MoveCmd.createPageDown(PageMoveArgs.create(getWalkX(els, getOldCaret(caretPos, move)), 0L));
            }
            else
            {
                throw LogicErr.err();
            }
            return moveCmd;
        }

        /// <summary>
        /// Unlike the plain-move version, vertical moves take X from the moving end as stored,
        /// without ordering the two ends first.
        /// </summary>
        private MoveCmd convert(ELState els, elmevio.logic.intf.types.SelectCaretMove move)
        {
            MoveCmd moveCmd;
            if (move.isLeft())
            {
                moveCmd = MoveCmd.createLeft();
            }
            else if (move.isPrevWord())
            {
                moveCmd = MoveCmd.createLeftWord();
            }
            else if (move.isRight())
            {
                moveCmd = MoveCmd.createRight();
            }
            else if (move.isNextWord())
            {
                moveCmd = MoveCmd.createRightWord();
            }
            else if (move.isHome())
            {
                moveCmd = MoveCmd.createLineHome();
            }
            else if (move.isDocBegin())
            {
                moveCmd = MoveCmd.createDocHome();
            }
            else if (move.isEnd())
            {
                moveCmd = MoveCmd.createLineEnd();
            }
            else if (move.isDocEnd())
            {
                moveCmd = MoveCmd.createDocEnd();
            }
            else if (move.isUp())
            {
                RSCaret end = ELStateHelper.getCaretPos(els).getEnd();
                // X comes from the stored end even when it lies before the beginning; getWalkX
                // still returns the kept X if the previous move was vertical.
                moveCmd = MoveCmd.createUp(getWalkX(els, end));
            }
            else if (move.isDown())
            {
                RSCaret end = ELStateHelper.getCaretPos(els).getEnd();
                moveCmd = MoveCmd.createDown(getWalkX(els, end));
            }
            else if (move.isPageUp())
            {
                RSCaret end = ELStateHelper.getCaretPos(els).getEnd();
                moveCmd = MoveCmd.createPageUp(PageMoveArgs.create(getWalkX(els, end), 0L));
            }
            else if (move.isPageDown())
            {
                RSCaret end = ELStateHelper.getCaretPos(els).getEnd();
                moveCmd = MoveCmd.createPageDown(PageMoveArgs.create(getWalkX(els, end), 0L));
            }
            else
            {
                throw LogicErr.err();
            }
            return moveCmd;
        }
    }
}
