/*
 * Applies report commands to a current report state and records each one in an undo queue so it
 * can later be undone or redone per user. Commands enter through the Invoker returned by getMM or
 * getMMIntf, which calls doInvoke to apply the command and then append it via addUndoCmd. The
 * queue keeps a tail state plus the list of kept commands. Undo rebuilds the current state by
 * replaying that list from the tail, while redo applies one command to the current state. Every
 * replay goes through apply, which creates a fresh applier from the ReportApplier for a single
 * command, and getValue packages the current state and queue back into a SimpleELState.
 */
namespace elmevio.logic.undo {
    using System;
    public class ReportUndoApplierMM {
        /// <summary>
        /// Upper bound on kept commands; past it, the oldest ones are folded into the queue's tail
        /// state and can no longer be undone.
        /// </summary>
        private const int MAX_UNDO_LEN = 100;
        private readonly elmevio.logic.reportmm.ReportApplier mmfactory;
        /// <summary>
        /// getValue derives its result from this value by replacing its state and its undo queue.
        /// </summary>
        private readonly elmevio.logic.types.SimpleELState initState;
        private readonly elmevio.logic.intf.types.ReportCmd.MMIntf mmintf;
        private readonly elmevio.logic.intf.types.ReportCmd.MM mm;
        /// <summary>
        /// Current report state, replaced by every invoke, undo and redo.
        /// </summary>
        private elmevio.logic.intf.types.ReportState cur;
        /// <summary>
        /// Kept so that replaying its command list over its tail reproduces the current state,
        /// which is how undo recomputes cur.
        /// </summary>
        private elmevio.logic.intf.types.UndoQueue undoQueue;
        public ReportUndoApplierMM(
            elmevio.logic.reportmm.ReportApplier mmfactory,
            elmevio.logic.types.SimpleELState initState) {
            this.mmfactory = mmfactory;
            this.initState = initState;
            // One Invoker serves both as the MM and, converted, as the MMIntf, so commands sent
            // through either one are recorded.
            elmevio.logic.intf.types.ReportCmd.MM a = new Invoker(this);
            mmintf = elmevio.logic.intf.types.ReportCmd.MMConv.asIntf(a);
            mm = a;
            cur = initState.getState();
            undoQueue = initState.getUndo();
        }
        public virtual elmevio.logic.intf.types.ReportCmd.MMIntf getMMIntf() 
        {
            return mmintf;
        }
        public virtual elmevio.logic.intf.types.ReportCmd.MM getMM() 
        {
            return mm;
        }
        /// <summary>
        /// Call after the last command to obtain the session's result: initState with its state set
        /// to cur and its undo set to undoQueue.
        /// </summary>
        public virtual elmevio.logic.types.SimpleELState getValue() 
        {
            elmevio.logic.types.SimpleELState a = initState;
            a = a.setState(cur);
            a = a.setUndo(undoQueue);
            return a;
        }
        private void doInvoke(
                                elmevio.logic.intf.types.ReportCmd reportCmd) {
            // The page breaks of the state before the command are stored with it so that a later
            // replay in apply starts from the same page breaks.
            elmevio.logic.intf.types.UndoCmd a
                = elmevio.logic.intf.types.UndoCmd.create(
                    elmevio.logic.intf.types.UndoCmdKind.createReportCmd(
                        reportCmd), cur.getPBreaks());
            cur = this.apply(cur, a);
            // Recording happens only after apply returns; if apply throws, neither cur nor the
            // queue changes.
            this.addUndoCmd(a);
        }
        private void addUndoCmd(elmevio.logic.intf.types.UndoCmd ucmd) {
            elmevio.logic.intf.types.UndoCmds a
                = undoQueue.getRedo();
            elmevio.logic.intf.types.UndoCmds b
                = undoQueue.getCmds();
            elmevio.logic.intf.types.ReportState c
                = undoQueue.getTail();
            b = this.addAndCompressSetCaret(b, ucmd);
            // Trims from the front: each dropped oldest command is first applied to the tail, so
            // tail plus remaining list still give the same state. With 100 kept commands, adding a
            // 101st applies command 0 to the tail and removes it, leaving 100.
            for (; b.size() > MAX_UNDO_LEN; b = b.remove(0)) {
                c = this.apply(c, b.get(0));
            }
            // A new command discards every pending redo entry, whichever user made it.
            if (a.size() > 0) {
                a = new elmevio.logic.intf.types.UndoCmds();
                undoQueue = undoQueue.setRedo(a);
            }
            undoQueue = undoQueue.setTail(c);
            undoQueue = undoQueue.setCmds(b);
        }
        private elmevio.logic.intf.types.UndoCmds addAndCompressSetCaret(
                                   elmevio.logic.intf.types.UndoCmds cmds,
                                   elmevio.logic.intf.types.UndoCmd cur) {
            // Only the last recorded command is examined; null marks an empty list, in which case
            // cur is simply appended.
            elmevio.logic.intf.types.UndoCmd a
                = cmds.size() == 0 ? (elmevio.logic.intf.types.UndoCmd) null
                : cmds.get(cmds.size() - 1);
            elmevio.logic.intf.types.ReportCmd b, c;
            if (a != null) {
                if (a.getCmdKind().isReportCmd()) {
                    if (cur.getCmdKind().isReportCmd()) {
                        b = a.getCmdKind().asReportCmd();
                        c = cur.getCmdKind().asReportCmd();
                        // Two consecutive caret moves by the same user collapse into the later
                        // one, e.g. [edit, caret to 5 by u] plus caret to 9 by u becomes [edit,
                        // caret to 9 by u], so a run of caret moves is one undo step.
                        if (this.isCaretMove(b)
                            && this.isCaretMove(c)
                            && com.ms.vjsharp.lang.StringImpl.equals(
                                   UserIdGetter.getUserId(b),
                                   UserIdGetter.getUserId(c)))
                            cmds = cmds.remove(cmds.size() - 1);
                    }
                } else
                    throw ocean.common.Err.err();
            }
            cmds = cmds.add(cur);
            return cmds;
        }
        private bool isCaretMove(elmevio.logic.intf.types.ReportCmd cmd) {
            bool a
                = (cmd.isSetCaret() || cmd.isSetCaretPos() ? 1 : 0) != 0;
            return a;
        }
        private elmevio.logic.intf.types.ReportState apply(
                                   elmevio.logic.intf.types.ReportState state,
                                   elmevio.logic.intf.types.UndoCmd cmd) {
            elmevio.logic.reportmm.ReportApplierMM a;
            elmevio.logic.intf.types.ReportState c;
            if (cmd.getCmdKind().isReportCmd()) {
                // The fresh applier gets the state with its page breaks replaced by those stored
                // in the command, so replay does not depend on the page breaks of the passed
                // state.
                a
                    = (mmfactory.create
                       (state.setPBreaks(cmd.getPbreaks())));
                a.getMM().invoke(cmd.getCmdKind().asReportCmd());
                elmevio.logic.intf.types.ReportState b = a.getValue();
                c = b;
            } else
                throw ocean.common.Err.err();
            return c;
        }
        /// <summary>
        /// Replays cmds in list order, each on the result of the previous; an empty list returns
        /// state as given.
        /// </summary>
        private elmevio.logic.intf.types.ReportState applyCmds(
                                   elmevio.logic.intf.types.ReportState state,
                                   elmevio.logic.intf.types.UndoCmds cmds) {
            for (int i = 0; i < cmds.size(); i++) {
                elmevio.logic.intf.types.UndoCmd undoCmd = cmds.get(i);
                state = this.apply(state, undoCmd);
            }
            return state;
        }
        public virtual void undo(string userId) {
            elmevio.logic.intf.types.UndoCmds cmds
                = undoQueue.getCmds();
            elmevio.logic.intf.types.UndoCmds redo
                = undoQueue.getRedo();
            if (cmds.size() != 0) {
                // Undo is per user: it takes that user's most recent command even if other users'
                // commands came after it, and does nothing when the user has none.
                int lastUserCmdIdx = this.getLastUserCmd(userId, cmds);
                if (lastUserCmdIdx != -1) {
                    elmevio.logic.intf.types.UndoCmd lastUserCmd
                        = cmds.get(lastUserCmdIdx);
                    redo = redo.add(lastUserCmd);
                    cmds = cmds.remove(lastUserCmdIdx);
                    // The state is rebuilt by replaying every remaining command from the tail
                    // rather than reversing the removed one; e.g. with [a by u1, b by u2],
                    // undo(u1) leaves cur = apply(tail, b) using b's recorded page breaks.
                    cur = this.applyCmds(undoQueue.getTail(), cmds);
                    // The rebuilt state's page breaks are marked dirty from page number 0.
                    this.markPBreaksDirty();
                    undoQueue = undoQueue.setCmds(cmds);
                    undoQueue = undoQueue.setRedo(redo);
                }
            }
        }
        private int getLastUserCmd
            (string userId, elmevio.logic.intf.types.UndoCmds cmds) {
            // Scans from the newest entry backwards and returns -1 if no entry belongs to userId;
            // an entry that is not a report command raises an error.
            for (int i = cmds.size() - 1; i >= 0; i--) {
                elmevio.logic.intf.types.UndoCmd cmd = cmds.get(i);
                if (cmd.getCmdKind().isReportCmd()) {
                    if (com.ms.vjsharp.lang.StringImpl.equals
                            (UserIdGetter.getUserId
                                 (cmd.getCmdKind().asReportCmd()),
                             userId)) {
                        int found = i;
                        return found;
                    }
                } else
                    throw ocean.common.Err.err();
            }
            return -1;
        }
        public virtual void redo(string userId) {
            elmevio.logic.intf.types.UndoCmds cmds
                = undoQueue.getCmds();
            elmevio.logic.intf.types.UndoCmds redo
                = undoQueue.getRedo();
            if (redo.size() != 0) {
                // Undo appends to the redo list, so the highest index for this user is the command
                // that user undid most recently.
                int lastUserCmdIdx = this.getLastUserCmd(userId, redo);
                if (lastUserCmdIdx != -1) {
                    elmevio.logic.intf.types.UndoCmd lastUserCmd
                        = redo.get(lastUserCmdIdx);
                    redo = redo.remove(lastUserCmdIdx);
                    cmds = cmds.add(lastUserCmd);
                    // Unlike undo, redo applies the command directly to the current state instead
                    // of replaying from the tail.
                    cur = this.apply(cur, lastUserCmd);
                    this.markPBreaksDirty();
                    undoQueue = undoQueue.setCmds(cmds);
                    undoQueue = undoQueue.setRedo(redo);
                }
            }
        }
        private void markPBreaksDirty() {
            cur = (cur.setPBreaks
                   (cur.getPBreaks().setFirstDirty
                    (elmevio.reportschema.FirstDirtyPageNr.
                         createNumber(0))));
        }
        /// <summary>
        /// Forwards each command to the owning session's doInvoke, so invoking both applies and
        /// records it.
        /// </summary>
        public class Invoker : elmevio.logic.intf.types.ReportCmd.MM {
            public virtual void invoke
                (elmevio.logic.intf.types.ReportCmd cmd) {
                owner.doInvoke(cmd);
            }
            public Invoker(ReportUndoApplierMM a) {
                owner = a;
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
            private ReportUndoApplierMM owner;
        }
    }
}
