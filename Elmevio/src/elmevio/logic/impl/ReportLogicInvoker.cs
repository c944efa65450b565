/*
 * Wires a Sybelia instance, a manipulator, an undo layer and an Updating helper together once, at
 * construction. Each call then takes an ELState and returns the resulting one. Local logic
 * commands go one by one through an UpdateInvoker. Remote commands go through the undo applier,
 * followed by either a full report update or a caret-only update.
 */
namespace elmevio.logic.impl
{
    using elmevio.sybelia;
    using elmevio.sybelia.intf;
    using elmevio.logic.common;
    using elmevio.logic.intf.types;
    using elmevio.logic.reportinfo;
    using elmevio.logic.reportmm;
    using elmevio.logic.types;
    using elmevio.logic.undo;
    using elmevio.manip;
    using elmevio.manip.intf;
    using elmevio.odl.intf.types.erschema;
    using elmevio.ufn.intf.types;
    using ocean.common;

    public class ReportLogicInvoker
    {
        private readonly Sybelia sybelia;

        private readonly ReportUndoApplier undo;

        private readonly ManipInfo manip;

        private readonly Updating upd;

        public static ReportLogicInvoker createReportLogicInvoker(elmevio.logic.intf.FontMS fontms,
                                                                  ERSchemaWithPKInfo schema,
                                                                  SchemaPrivileges privilegesOrNull,
                                                                  bool hierarchySupport,
                                                                  elmevio.logic.intf.SybeliaDocCache cache,
                                                                  UFNames ufNames)
        {
            ReportLogicInvoker rez = new ReportLogicInvoker(fontms, schema, privilegesOrNull,
                                                            hierarchySupport, cache, ufNames);
            return rez;
        }

        private ReportLogicInvoker(elmevio.logic.intf.FontMS fontms,
                                   ERSchemaWithPKInfo schema,
                                   SchemaPrivileges privilegesOrNull,
                                   bool hierarchySupport,
                                   elmevio.logic.intf.SybeliaDocCache cache,
                                   UFNames ufNames)
        {
            // The logic-layer font metrics and document cache are converted to their Sybelia types
            // first, since SybeliaFactory takes those types.
            elmevio.sybelia.fontms.FontMS fontmsSybelia = FontMSConverter.createSybeliaFontMS(fontms);
            elmevio.sybelia.intf.SybeliaDocCache cacheSybelia = SybeliaDocCacheConverter.createSybeliaDocCache(cache);

            sybelia = SybeliaFactory.create(fontmsSybelia, cacheSybelia);
            Manipulator man = ManipFactory.create();
            // The undo layer applies changes with the same Manipulator that ManipInfo holds, and
            // takes its selections from this Sybelia instance.
            undo = ReportUndo.createUndo(ReportApplierFactory.create(man, new SimpleSelections(sybelia)));
            manip = new ManipInfo(man, sybelia);
            // Updating keeps only the ER part of the schema.
            upd = new Updating(sybelia, manip, schema.getEr(), ufNames);
        }

        public virtual ELState invoke(ELState els, LogicCmds cmds)
        {
            UpdateInvoker invoker = new UpdateInvoker(upd);
            // Each command receives the state produced by the one before it, so the order in cmds
            // matters; an empty list returns els unchanged.
            for (int i = 0, size = cmds.size(); i < size; i++)
            {
                LogicCmd cmd = cmds.get(i);
                els = invoker.apply(els, cmd);
            }

            return els;
        }

        public virtual ELState invoke(ELState els, RemoteCmd cmd)
        {
            ReportUndoApplierMM applier = undo.create(els);

            // Snapshot of the state before the command, used below to detect whether the report
            // changed.
            SimpleELState elsold = SimpleELState.create(els.getUndo(), els.getState());

            if (cmd.isUndo())
            {
                applier.undo(cmd.asUndo());
            }
            else if (cmd.isRedo())
            {
                applier.redo(cmd.asRedo());
            }
            else if (cmd.isReportCmd())
            {
                applier.getMM().invoke(cmd.asReportCmd());
            }
            else
            {
                // Any remote command that is not an undo, a redo or a report command raises an
                // exception.
                throw Err.err();
            }

            // Both the new state and the new undo history come from the applier; everything else
            // in els is carried over through its set methods.
            SimpleELState elsnew = applier.getValue();
            els = els.setState(elsnew.getState());
            els = els.setUndo(elsnew.getUndo());

            // If eq finds the report changed, report and caret position are both updated;
            // otherwise only the caret is updated.
            if (!elsnew.getState().getReport().eq(elsold.getState().getReport()))
                els = upd.updateReportAndCaretPos(els, true);
            else
            {
                els = upd.updateCaret(els);
            }

            return els;
        }
    }
}
