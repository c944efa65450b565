/*
 * Holds a ReportApplier and, on each call to create, opens a ReportUndoApplierMM session seeded
 * with the given state's report state and undo queue.
 */
namespace elmevio.logic.undo {
    public class ReportUndoApplier {
        private readonly elmevio.logic.reportmm.ReportApplier app;
        public ReportUndoApplier(
            elmevio.logic.reportmm.ReportApplier app) {
            this.app = app;
        }
        public virtual ReportUndoApplierMM create(
            elmevio.logic.intf.types.ELState initState) {
            elmevio.logic.intf.types.ReportState a = initState.getState();
            // Only the undo queue and the report state are passed into the new SimpleELState;
            // nothing else from initState is handed on.
            elmevio.logic.types.SimpleELState b
                = elmevio.logic.types.SimpleELState.create(
                    initState.getUndo(), a);
            ReportUndoApplierMM c = new ReportUndoApplierMM(app, b);
            return c;
        }
    }
}
