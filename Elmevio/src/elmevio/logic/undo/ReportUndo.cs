/*
 * Static helpers that wrap a ReportApplier in a ReportUndoApplier and build the starting UndoQueue
 * for a report state.
 */
namespace elmevio.logic.undo {
    public class ReportUndo {
        public static ReportUndoApplier createUndo(
            elmevio.logic.reportmm.ReportApplier app) {
            ReportUndoApplier a = new ReportUndoApplier(app);
            return a;
        }
        public static elmevio.logic.intf.types.UndoQueue createInitialUndoState(
            elmevio.logic.intf.types.ReportState reportState) {
            elmevio.logic.intf.types.UndoCmds a
                = new elmevio.logic.intf.types.UndoCmds();
            // The queue starts from reportState, with the same freshly constructed UndoCmds passed
            // for both of its command-list arguments.
            elmevio.logic.intf.types.UndoQueue b
                = elmevio.logic.intf.types.UndoQueue.create(
                    reportState, a, a);
            return b;
        }
        public ReportUndo() {
        }
    }
}
