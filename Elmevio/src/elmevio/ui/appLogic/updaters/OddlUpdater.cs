/*
 * Keeps a document's ODDL schema in step with its selected server, driven by a cached, filtered
 * view of the document's server state. A queued procedure runs once at construction and again when
 * that state changes. It acts only while the ODDL state is offline-retrieving or has no data
 * source: it points the data source at the state's server, then retrieves the schema or builds one
 * from the report schema alone. The result is merged with the document's schema, indexed and
 * written back through docMM with a new ODDL state and any corrected query arguments. Failures set
 * an offline error state and show dialogs.
 */
using elmevio.logic.intf.appliers;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ufn;
using elmevio.ufn.intf.types;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.updaters
{
    public class OddlUpdater : Disposable
    {
        /// <summary>
        /// Schema with empty entity, relationship and function definitions and an empty SQL
        /// mapping, used when there is no report schema and as the raw schema when no data source
        /// exists.
        /// </summary>
        private static readonly ODDLSchema EMPTY_SCHEMA = elmevio.odl.intf.types.erschema.ODDLSchema.create(elmevio.odl.intf.types.erschema.ERSchema.create(elmevio.odl.intf.types.erschema.EntityDefs.EMPTY, elmevio.odl.intf.types.erschema.RelationshipDefs.EMPTY, elmevio.odl.intf.types.erschema.FunctionDefs.EMPTY), elmevio.odl.intf.types.erschema.Mapping.createSql(elmevio.odl.intf.types.erschema.SQLMapping.create(elmevio.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.RelsSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.FunctionMapping.EMPTY)));
        private readonly DocumentCmd.MMIntf docMM;
        private readonly DocumentMgr docMgr;
        private readonly ODDLDataSource dataSource;
        private readonly MultiDisposer disposer;
        private readonly Model stateM;
        private readonly ErrorDialog dialog;
        private readonly Proc refreshProc;
        private readonly ProcDispatcher queue;
        private readonly Model logicM;
        private readonly StoredProcMgr spMgr;
        private readonly UserQueriesMgr uqMgr;
        private readonly Dictionary dictionary;
        private readonly Model docM;
        private readonly Model appStateM;
        private readonly Model updaterDataM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;

        public OddlUpdater(ParentComp parentComp, CompsFactory cFactory, Model appStateM, Model docM, DocumentCmd.MMIntf docMM, DocumentMgr docMgr, 
            StoredProcMgr spMgr, Model logicM, ODDLDataSource dataSource, ErrorDialog dialog, Dictionary dictionary, UserQueriesMgr uqMgr, Model updaterDataM)
        {
            // The procedure only stores this; it reads the fields when it runs, and it is first
            // posted below, after every field has been assigned.
            this.refreshProc = this.getServerChangedProc();
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.docM = docM;
            this.docMM = docMM;
            this.docMgr = docMgr;
            this.spMgr = spMgr;
            this.uqMgr = uqMgr;
            this.logicM = logicM;
            this.appStateM = appStateM;
            this.updaterDataM = updaterDataM;
            this.dataSource = dataSource;
            this.dialog = dialog;
            this.disposer = new MultiDisposer();
            this.dictionary = dictionary;
            // Exposes just the server state of the document, wrapped in a cached model compared
            // with the equals comparator.
            this.stateM = OddlUpdater.getCachedStoreModel(docM);
            this.queue = (ProcDispatcher)new CachedProcQueue((ProcDispatcher)new ProcQueue(new Monitor()));
            // Posting once up front handles the state already present; the listener then reposts
            // the same procedure on each change, and disposing the disposer detaches it.
            this.queue.postProc(this.refreshProc);
            this.disposer.add(this.stateM.addListener(this.queue, this.refreshProc));
        }

        private Proc getServerChangedProc()
        {
            return new OddlUpdater.ServerChangedProc(this);
        }

        private bool isAppClosing()
        {
            return ((AppState)this.appStateM.get()).getClosing();
        }

        /// <summary>
        /// Refresh is allowed only for offline-retrieving or no-data-source states; online,
        /// offline-normal and offline-error states are left alone, and any unknown offline or ODDL
        /// state throws.
        /// </summary>
        private bool canRefresh(ODDLState state)
        {
            if (state.isOnline())
                return false;
            if (state.isOffline())
            {
                OfflineState offlineState = state.asOffline();
                if (offlineState.isNormal() || offlineState.isError())
                    return false;
                if (offlineState.isRetrieving())
                    return true;
                throw Err.errM(offlineState);
            }
            if (state.isNoDataSource())
                return true;
            throw Err.errM(state);
        }

        private static Model getCachedStoreModel(Model docM)
        {
            return (Model)new CachedModel((Model)new FilterModel(docM, new OddlUpdater.ServerStateFilter()), Comparators.getEqualsComparator());
        }

        public virtual void dispose()
        {
            this.disposer.dispose();
        }

        /// <summary>
        /// Reads the schema currently stored in the document, so docM must hold a DocumentOption
        /// with a store carrying an ODDL value.
        /// </summary>
        private ODDLSchema getOldSchema()
        {
            return ((DocumentOption)this.docM.get()).getStore().getOddlValue().getSchema().getSchema();
        }

        /// <summary>
        /// sameServer tells the merge whether the previous schema came from the same server; run
        /// passes true when the old server was None or equal to the new one.
        /// </summary>
        private void doRefreshODDL(bool sameServer)
        {
            ODDLSchema dataSourceSch = this.dataSource.tryRetrieveODDL();
            ServerState serverState = (ServerState)this.stateM.get();
            // A null result means the schema could not be retrieved, so the state becomes an
            // offline error, a failure message is shown and the server dialog is opened.
            if (dataSourceSch == null)
            {
                this.docMM.setServerState(serverState.setOddlState(ODDLState.createOffline(OfflineState.createError(ODDLError.createOther()))));
                this.dialog.show(this.dictionary.getFailureCaption(), this.dictionary.getOddlNoConnection());
                this.docMgr.showServerDialogAction.run();
            }
            else
            {
                // Despite its name, this keeps the raw retrieved schema before merging; it becomes
                // the third part of the ODDL value.
                ODDLSchema oldSchema = dataSourceSch;
                // Merging with validation on; the index, corrected arguments and primary-key
                // information below are all derived from the merged schema, not the raw one.
                dataSourceSch = this.addMissingEnts(oldSchema, this.getOldSchema(), true, sameServer);
                ODDLIndex index = ODLFactory.create().getIndex(dataSourceSch);
                RSQueryArgs queryArgs = this.tryCorrectEntityArgs(dataSourceSch);
                ODDLValue value = ODDLValue.create(AppODDLSchema.create(dataSourceSch, PrimaryKeyHelper.createEntsWithoutPK(dataSourceSch.getMapping())), index, oldSchema);
                // Query arguments are only written back when the document and its logic exist and
                // they were corrected, otherwise only the schema and state change.
                if (queryArgs != null)
                    this.docMM.setODDLAndArgs(serverState.setOddlState(ODDLState.createOnline()).setHierarchySupport(this.dataSource.hierarchySupport()), value, queryArgs);
                else
                    this.docMM.setODDL(serverState.setOddlState(ODDLState.createOnline()).setHierarchySupport(this.dataSource.hierarchySupport()), value);
            }
        }

        /// <summary>
        /// Returns null when there is no document or no logic, or when the arguments need no
        /// correction (setting them marks the document changed), which callers read as leaving the
        /// query arguments unchanged.
        /// </summary>
        private RSQueryArgs tryCorrectEntityArgs(ODDLSchema oddl)
        {
            elmevio.odl.intf.ODLValidatorIntf oDLValidatorIntf = elmevio.odl.ODLFactory.createValidator();
            Document document = ((DocumentOption)docM.@get()).tryGetDocument();
            if (document == null)
            {
                return null;
            }

            RSQueryArgs queryArgs = document.getQueryArgs();
            LogicOption logicOption = ((ExtLogic)logicM.@get()).getLogicOption();
            if (logicOption.isNone())
            {
                return null;
            }

            if (logicOption.isLogic())
            {
                RSEntityParams entityParams = logicOption.asLogic().getRs().getEntityParams();
                // The logic's report entity parameters are converted to query parameters so the
                // validator can check the current arguments against the new schema.
                RSQueryArgs corrected = oDLValidatorIntf.correctEntityArgs(queryArgs, extractRSQueryParams(entityParams), oddl);
                // Comparing with the original avoids writing back identical arguments, which would
                // mark the document changed.
                return corrected.eq(queryArgs) ? null : corrected;
            }

            // A logic option that is neither none nor logic is treated as an error.
            throw Err.errM(logicOption);
        }

        private UFSchema getUFSchema()
        {
            return ((ExtLogic)logicM.@get()).getUfs();
        }

        /// <summary>
        /// Three stages run in order, each consuming the previous result: the ODL merge of
        /// data-source, document and report-derived schemas, then user-function schema information,
        /// then a mapping check against the data source that validates only when validate is true.
        /// </summary>
        private ODDLSchema addMissingEnts(ODDLSchema dataSourceSch, ODDLSchema docSchema, bool validate, bool sameServer)
        {
            ODDLSchema grsSchema = this.getGrsSchema(docSchema);
            elmevio.odl.intf.ODLIntf oDlIntf = ODLFactory.create();
            ODDLSchema schema1 = oDlIntf.addMissingInfo(dataSourceSch, docSchema, grsSchema, sameServer);
            UFSchema ufSchema = this.getUFSchema();
            ODDLSchema schema2 = UFNFactory.create().addUFSInfo(schema1, ufSchema, sameServer);
            return oDlIntf.checkMapping(dataSource, schema2, validate);
        }

        /// <summary>
        /// Builds query parameters from every entry, keyed as in the entity parameters and storing
        /// each value's reference; an empty entry array yields RSQueryParams.EMPTY.
        /// </summary>
        private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
        {
            RSEntityParams.Entry[] all = @params.getAll();
            RSQueryParams rsQueryParams = RSQueryParams.EMPTY;
            for (int i = 0; i < all.Length; ++i)
            {
                RSEntityParams.Entry entry = all[i];
                Err.errN(entry);
                rsQueryParams = rsQueryParams.put(entry.key, entry.value.getRef());
            }
            return rsQueryParams;
        }

        /// <summary>
        /// Distinguishes the two states canRefresh lets through: offline-retrieving gives false, no
        /// data source gives true; unknown states throw.
        /// </summary>
        private bool isNoDataSource(ODDLState state)
        {
            if (state.isOnline())
                return false;
            if (state.isOffline())
                return false;
            if (state.isNoDataSource())
                return true;
            throw Err.errM(state);
        }

        /// <summary>
        /// Without a data source, the report-derived schema stands in for the server schema, the
        /// merge skips validation and treats the server as unchanged, and the state stays
        /// no-data-source with hierarchy support off.
        /// </summary>
        private void doRefreshWithoutDataSource()
        {
            ODDLSchema sch1 = EMPTY_SCHEMA;
            ODDLSchema oldSchema = this.getOldSchema();
            ODDLSchema sch2 = this.getGrsSchema(oldSchema);
            ServerState serverState = (ServerState)this.stateM.get();
            ODDLSchema oddlSchema = this.addMissingEnts(sch2, oldSchema, false, true);
            ODDLIndex index = ODLFactory.create().getIndex(oddlSchema);
            RSQueryArgs queryArgs = this.tryCorrectEntityArgs(oddlSchema);
            // EMPTY_SCHEMA takes the raw-schema slot because nothing was retrieved from a server.
            ODDLValue value = ODDLValue.create(AppODDLSchema.create(oddlSchema, PrimaryKeyHelper.createEntsWithoutPK(oddlSchema.getMapping())), index, sch1);
            if (queryArgs != null)
                this.docMM.setODDLAndArgs(serverState.setOddlState(ODDLState.createNoDataSource()).setHierarchySupport(false), value, queryArgs);
            else
                this.docMM.setODDL(serverState.setOddlState(ODDLState.createNoDataSource()).setHierarchySupport(false), value);
        }

        /// <summary>
        /// Without a report schema in the updater data the result is EMPTY_SCHEMA; otherwise the
        /// supporting ODDL is extracted from it using the document schema and the data source's
        /// hierarchy support.
        /// </summary>
        private ODDLSchema getGrsSchema(ODDLSchema docSchema)
        {
            ReportSchema rs = ((UpdaterData)this.updaterDataM.get()).tryGetRs();
            return rs == null ? OddlUpdater.EMPTY_SCHEMA : OddlExtractor.extractSupportODDL(docSchema, this.dataSource.hierarchySupport(), rs);
        }

        /// <summary>
        /// Every known server kind except None gives false, None gives true, and an unrecognised
        /// kind throws.
        /// </summary>
        private bool isNoneServer(Server server)
        {
            if (server.isSql())
                return false;
            if (server.isOracle())
                return false;
            if (server.isXml())
                return false;
            if (server.isExternalOracle())
                return false;
            if (server.isExternalXml())
                return false;
            if (server.isExternalResultSets())
                return false;
            if (server.isNone())
                return true;
            throw Err.errM(server);
        }

        /// <summary>
        /// Queued procedure that reacts to server state changes by reselecting the data source's
        /// server and refreshing the schema.
        /// </summary>
        public class ServerChangedProc : Proc
        {
            private readonly OddlUpdater updater;

            public ServerChangedProc(OddlUpdater updater)
            {
                this.updater = updater;
            }

            public virtual void run()
            {
                ServerState serverState = (ServerState)this.updater.stateM.get();
                Server server = serverState.getServer();
                ODDLState oddlState = serverState.getOddlState();
                // Stops when the state is online, offline-normal or offline-error, so the
                // written-back states do not start another refresh.
                if (!this.updater.canRefresh(oddlState))
                    return;
                // The old server must be read before setServer replaces it, because it decides
                // whether the merge treats the server as unchanged.
                Server oldServer = this.updater.dataSource.getServer();
                SetServerResult result = this.updater.dataSource.setServer(server);
                if (result.isOk())
                {
                    // The no-data-source path builds the schema locally; otherwise the schema is
                    // retrieved, and a previous None server counts as the same server.
                    if (this.updater.isNoDataSource(oddlState))
                        this.updater.doRefreshWithoutDataSource();
                    else
                        this.updater.doRefreshODDL(this.updater.isNoneServer(oldServer) || oldServer.eq(server));
                }
                else if (result.isError())
                {
                    // A failed server switch is recorded as an offline server error, which
                    // canRefresh then ignores until the state changes again.
                    this.updater.docMM.setServerState(serverState.setOddlState(ODDLState.createOffline(OfflineState.createError(ODDLError.createServer()))));
                    // Each dialog step checks separately whether the application is closing, so
                    // neither dialog is shown during shutdown.
                    if (!this.updater.isAppClosing())
                        DetailedMsgBox.show(this.updater.parentComp, this.updater.cFactory, this.updater.dictionary.getFailureCaption(), this.updater.dictionary.getRetrieveOddlErrorCon(), ErrorMsgHelper.getMsg(this.updater.dictionary, result.asError()), this.updater.dictionary);
                    if (!this.updater.isAppClosing())
                        this.updater.docMgr.showServerDialogAction.run();
                }
                else
                {
                    throw Err.errM(result);
                }
            }
        }

        /// <summary>
        /// Maps a DocumentOption to the server state held by its store; used to build stateM.
        /// </summary>
        public class ServerStateFilter : Filter
        {
            public virtual object filter(object o)
            {
                return ((DocumentOption)o).getStore().getServerState();
            }
        }
    }
}
