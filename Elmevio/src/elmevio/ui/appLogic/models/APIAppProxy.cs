/*
 * Holds an application document, exposes views of it, and replaces it after each command. The
 * constructor builds an initial document whose registration data says no registration is needed,
 * and a document cache built from the font object. Each invoke on the command handle from getMM
 * creates an applier over the current document, runs the command, and stores the document the
 * applier returns when disposed. toExtLogic and its private helpers turn the logic document's
 * internal state into the external ExtLogic view, throwing on any state variant they do not
 * handle.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.erschema;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.models.common;
using elmevio.logic.factory;
using elmevio.ui.appLogic.models.proxyintf;
using elmevio.registration.types;
using ocean.common;

namespace elmevio.ui.appLogic.models
{
    public class APIAppProxy {

        /// <summary>
        /// Not readonly because MM.invoke swaps in a new document after every command, so getAppDoc
        /// returns whichever document is current at the time of the call.
        /// </summary>
        private AppDoc appDoc;
        private readonly FontMS fms;

        private readonly ErrorHandler handler;
        /// <summary>
        /// Assigned only in the constructor and handed to every applier, so all commands run
        /// through this proxy share one cache.
        /// </summary>
        private SybeliaDocCache sybeliaDocCache;

        private readonly ODDLDataSource dataSource;

        public APIAppProxy(Server server, FontMS fms, ErrorHandler handler, ODDLDataSource dataSource) {
            this.fms = fms;
            this.handler = handler;
            this.dataSource = dataSource;

            appDoc = Consts.getInitialAppDoc(server, false, RegistrationDataOrError.createData(RegistrationData.createNoNeedToRegister()));
            sybeliaDocCache = LogicFactory.createSybeliaDocCache(fms);
        }

        public virtual AppCmd.MMIntf getMM() {
            // Each call makes a new MM, but every MM points back at this proxy, so commands
            // through any of them update the same document.
            return AppCmd.MMConv.asIntf(new MM(this));
        }

        public virtual AppDoc getAppDoc() {
            return appDoc;
        }

        public virtual ERSchema getERSchema() {
            // Walks the current document on every call, so after a command the schema returned is
            // the one from the replacement document.
            return appDoc.getDocument().getDocument().getStore().getOddlValue().getSchema().getSchema().getEr();
        }

        public virtual ExtLogic getLogic() {
            return toExtLogic(appDoc.getDocument().getLogic());
        }

        /// <summary>
        /// The external view of a logic document; the designer's logic model shows the same view.
        /// </summary>
        public static ExtLogic toExtLogic(LogicDoc logicDoc) {
            DocumentLogicState documentLogicState = logicDoc.getDocumentLogicState();
            if (documentLogicState.isNone()) {
                return ExtLogic.create(logicDoc.getUfs(), LogicOption.createNone());
            } else if (documentLogicState.isLogic()) {
                return ExtLogic.create(logicDoc.getUfs(), LogicOption.createLogic(convertToLogic(documentLogicState.asLogic())));
            } else {
                // A document logic state that is neither none nor logic is not handled and raises
                // an error.
                throw Err.err();
            }
        }

        private static Logic convertToLogic(ELState els) {
            LogicState ls = LogicState.create(
                els.getView(),
                els.getCaretState(),
                els.getStyle(),
                els.getBdStyle(),
                els.getActionsEnabled(),
                convertContextMenuState(els.getContextMenuState())
            );

            // The report itself comes from the state's getState(), while its expression,
            // selections, links, entity stack and chart selection come from this separate report
            // state.
            ReportLState reportLState = els.getReportLState();
            Logic logic = Logic.create(
                ls,
                els.getAutoscroll(),
                els.getMouseCursor(),
                els.getOptions(),
                els.getState().getReport(),
                reportLState.getExpr(),
                reportLState.getSelections(),
                reportLState.getLinks(),
                reportLState.getEntityStack(),
                els.getNeedUpdate(),
                reportLState.getIsSelection(),
                reportLState.getChartSelection()
            );
            return logic;
        }

        private static ContextMenuState convertContextMenuState(ContextMenuInternalState contextMenuState) {
            if (contextMenuState.isClosed()) {
                return ContextMenuState.createClosed();
            } else if (contextMenuState.isOpening()) {
                // Opening and opened both become an opened menu, so the external view cannot tell
                // them apart.
                return ContextMenuState.createOpened(contextMenuState.asOpening());
            } else if (contextMenuState.isOpened()) {
                return ContextMenuState.createOpened(contextMenuState.asOpened());
            } else {
                throw Err.errM(contextMenuState);
            }
        }

        public class MM : AppCmd.MM {
            private APIAppProxy proxy;

            public MM(APIAppProxy proxy) {
                this.proxy = proxy;
            }

            /// <summary>
            /// As the simple app applier does: an app applier over the proxy's document runs the
            /// command, and the document it gives back replaces the proxy's.
            /// </summary>
            public virtual void invoke(AppCmd cmd) {
                AppApplierIntf appApplier = LogicFactory.createAppApplier(proxy.appDoc, proxy.fms, proxy.sybeliaDocCache, proxy.dataSource);
                AppCmd.MMConv.asSimple(appApplier.getMM()).invoke(cmd);
                // dispose must follow the invoke call, since it yields the resulting document; the
                // ensure then fails if that document is null.
                proxy.appDoc = appApplier.dispose();
                Err.ensure(proxy.appDoc != null);
            }
        }
    }
}
