/*
 * Turns changes in the updater data model into report data fetches. When the model changes,
 * doUpdate rebuilds the report query from the report schema, the synchronised ODDL schema, the
 * privileges and the arguments, and runs a refresh only when the cache's testAndSet answers true.
 * A refresh (RefreshDataProc) marks the updater as refreshing and checks that the server is
 * online. It then fills in missing entity arguments with defaults, writes changed arguments back
 * to the document, fetches limited tree data, fixes it against the report and hands it to the
 * logic model. doRefreshDataProc starts the same refresh on a low-priority pool thread. A failed
 * fetch or argument lookup puts the document's server state offline with an error and shows a
 * message box.
 */
using System;
using ocean.common;
using ocean.models;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.log.fact;
using elmevio.log.intf;
using elmevio.log.types;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using elmevio.ui.lang;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.helpers.types;
using elmevio.ui.appLogic.dialogs;

namespace elmevio.ui.appLogic.updaters
{
    public partial class DataUpdater : Disposable
    {
        /// <summary>
        /// Starting values for lastQuery and lastServerState, so neither field is null before any
        /// fetch.
        /// </summary>
        private static readonly RSQuery EMPTY_QUERY = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY));
        private static readonly ServerState EMPTY_SERVER_STATE = ServerState.create(elmevio.odl.intf.types.server.Server.createNone(), ODDLState.createNoDataSource(), false);

        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly RSQueryExtractorIntf queryExtractor;
        private readonly LogicCmd.MMIntf logicMM;
        private readonly Model updaterDataM;
        private readonly MultiDisposer disposer;
        private readonly Dictionary dictionary;
        private readonly DocumentCmd.MMIntf docMM;
        private readonly StatusBarOperationInstance statOper;
        private readonly ODDLDataSource dataSource;
        private readonly DataUpdaterCache cache;
        private readonly Monitor lockRefreshData;
        /// <summary>
        /// Guards every read and write of refreshing, which happen on both the listener thread and
        /// pool threads.
        /// </summary>
        private readonly Monitor lockRefreshing;
        /// <summary>
        /// True while a RefreshDataProc is running; RefreshStarter reads it to drop a manual
        /// refresh requested during a fetch.
        /// </summary>
        private bool refreshing;
        private RSQuery lastQuery;
        private ServerState lastServerState;
        private readonly ElmevioLog elmevioLog;

        public static DataUpdater create(ParentComp pc, CompsFactory cFactory, Model updaterDataM,
                LogicCmd.MMIntf logicMM, DocumentCmd.MMIntf docMM, StatusBarOperation statOper,
                ODDLDataSource dataSource, DataUpdaterCache cache, Dictionary dictionary)
        {
            return new DataUpdater(pc, cFactory, updaterDataM, logicMM, docMM, statOper, dataSource, cache, dictionary);
        }

        private DataUpdater(ParentComp pc, CompsFactory cFactory, Model updaterDataM,
                LogicCmd.MMIntf logicMM, DocumentCmd.MMIntf docMM, StatusBarOperation statOper,
                ODDLDataSource dataSource, DataUpdaterCache cache, Dictionary dictionary)
        {
            lockRefreshData = new Monitor();
            lockRefreshing = new Monitor();
            parentComp = pc;
            this.cFactory = cFactory;
            this.logicMM = logicMM;
            this.updaterDataM = updaterDataM;
            disposer = new MultiDisposer();
            this.cache = cache;
            lastQuery = EMPTY_QUERY;
            lastServerState = EMPTY_SERVER_STATE;
            queryExtractor = LogicFactory.createQueryExtractor();
            // The updater works on its own instance of the status bar operation, not on the one
            // passed in.
            this.statOper = statOper.getNewInstance();
            this.dataSource = dataSource;
            this.docMM = docMM;
            this.dictionary = dictionary;
            elmevioLog = ElmevioLogFact.getInstance();

            // Change notifications from updaterDataM reach doUpdate through a ProcQueue built on
            // the cache's lock. The listener registration is kept in disposer, so dispose()
            // detaches it.
            ProcDispatcher dispatcher = new ProcQueue(cache.getLock(), true);
            disposer.add(updaterDataM.addListener(dispatcher, getUpdateProc()));
        }

        private Proc getUpdateProc()
        {
            return new UpdateProc(this);
        }

        private UpdaterData getData()
        {
            return (UpdaterData)updaterDataM.get();
        }

        /// <summary>
        /// Called for every change of the updater data model. A model without a report schema is
        /// ignored.
        /// </summary>
        private void doUpdate()
        {
            UpdaterData data = getData();
            ReportSchema rs = data.tryGetRs();
            if (rs == null)
            {
                return;
            }

            ServerState serverState = data.getServerState();
            AppODDLSchema oddl = data.getOddl();
            // The ER schema is synchronised to the mapping before the query is extracted. The
            // synchronised schema is then stored back into data, so the refresh started below
            // receives that copy.
            oddl = oddl.setSchema(ODLFactory.create().synchERSchemaToMapping(oddl.getSchema(), true));
            data = data.setOddl(oddl);

            // This query is built only to compare with the cache; refreshData extracts it again
            // from the data it is given.
            RSQuery query = queryExtractor.extractQuery(rs,
                    ERSchemaWithPKInfo.create(oddl.getSchema().getEr(), oddl.getEntsWithoutPK()),
                    data.getPrivileges(), dataSource.hierarchySupport());
            RSQueryArgs args = data.getArgs();
            DataLimit limit = data.getDataLimit();

            // The refresh runs synchronously on the listener's thread, and only when testAndSet
            // reports a change for this query, server state, argument set and limit.
            if (cache.testAndSet(query, serverState, args, limit))
            {
                getRefreshDataProc(data).run();
            }
        }

        /// <summary>
        /// Manual refresh entry point. Unlike doUpdate, it skips the cache check and refreshes with
        /// whatever data the model holds when the pool task runs.
        /// </summary>
        public virtual Proc doRefreshDataProc()
        {
            return new RefreshStarter(this);
        }

        private Proc getRefreshDataProc(UpdaterData data)
        {
            return new RefreshDataProc(this, data);
        }

        /// <summary>
        /// Keeps the rest of the server state but replaces its ODDL state with an offline state
        /// carrying a generic error. It then shows infoMsg under the failure caption.
        /// </summary>
        private void closedConnection(Model infoMsg, UpdaterData data)
        {
            ServerState serverState = data.getServerState();
            docMM.setServerState(serverState.setOddlState(
                    ODDLState.createOffline(OfflineState.createError(ODDLError.createOther()))));
            showError(dictionary.getFailureCaption(), infoMsg);
        }

        /// <summary>
        /// Shows a "refreshing" status, rebuilds the query from a freshly synchronised schema,
        /// fetches, and publishes the result or reports a failure.
        /// </summary>
        private void refreshData(ReportSchema rs, RSQueryArgs queryArgs, UpdaterData data)
        {
            statOper.setOperationInfo((string)dictionary.getRefreshingData().get());

            AppODDLSchema appOddl = data.getOddl();
            ODDLSchema schema = appOddl.getSchema();
            SchemaPrivileges privileges = data.getPrivileges();
            schema = ODLFactory.create().synchERSchemaToMapping(schema, true);

            RSQuery query = queryExtractor.extractQuery(rs,
                    ERSchemaWithPKInfo.create(schema.getEr(), appOddl.getEntsWithoutPK()),
                    privileges, dataSource.hierarchySupport());
            LimitedTreeData fetched = tryFetchData(schema, queryArgs, query, data.getDataLimit());
            // The status operation is marked done before the result is checked, so it is cleared
            // on both the success path and the failure path.
            statOper.setOperationDone();

            // A null result from the data source is treated as a lost connection.
            if (fetched == null)
            {
                closedConnection(dictionary.getErrorRefreshingData(), data);
            }
            else
            {
                // The fetched tree is corrected against the report schema before it reaches
                // logicMM; the limit information of the fetched result is kept.
                LimitedTreeData fixedData = fetched.setData(
                        LogicFactory.createTreeDataFixer().fixTreeData(fetched.getData(), rs));
                logicMM.setData(fixedData);
            }
        }

        /// <summary>
        /// Builds the final arguments in two passes. First, setEmptyArgs adds defaults for value
        /// parameters and empty values for missing entity parameters. Then each entity parameter
        /// listed in argsToUpdate gets a default from ODDLParamHelper.
        /// </summary>
        private RSQueryArgsAndUpdateDataOrError retrieveQueryArgs(ReportSchema rs, RSQueryArgs curArgs, ODDLSchema oddl)
        {
            RSEntityParams entityParams = rs.getEntityParams();
            RSQueryValueParams valueParams = rs.getValueParams();
            curArgs = setEmptyArgs(curArgs, entityParams, valueParams, oddl);

            RSEntityParams notSet = getNotSetParams(curArgs, entityParams);
            foreach (RSEntityParams.Entry entry in notSet.getAll())
            {
                Err.errN(entry);
                RSQueryArgsOrError argsOrError = ODDLParamHelper.getDefaultRSQueryArgs(curArgs, entry, oddl, dataSource, dictionary);
                // A default replaces curArgs. An error aborts with the incorrect-parameters
                // message. Not-found keeps curArgs unchanged. Any other outcome throws.
                if (argsOrError.isArgs())
                {
                    curArgs = argsOrError.asArgs();
                }
                else if (argsOrError.isError())
                {
                    return RSQueryArgsAndUpdateDataOrError.createError((string)dictionary.getIncorrectParameters().get());
                }
                else if (!argsOrError.isNotFound())
                {
                    throw Err.errM(argsOrError);
                }
            }

            // Every argument name present after the defaults is returned as "not to update",
            // together with the arguments.
            return RSQueryArgsAndUpdateDataOrError.createArgs(
                    RSQueryArgsAndUpdateData.create(curArgs, getArgsNotToUpdate(curArgs)));
        }

        /// <summary>
        /// Collects the name of every argument in curArgs; for example, arguments named a and b
        /// give {a, b}, and an empty argument set gives EMPTY.
        /// </summary>
        private ArgNamesDict getArgsNotToUpdate(RSQueryArgs curArgs)
        {
            ArgNamesDict result = ArgNamesDict.EMPTY;
            for (int i = 0; i < curArgs.size(); i++)
            {
                result = result.put(ArgName.create(RSQueryArgHelper.getArgName(curArgs.get(i))));
            }
            return result;
        }

        /// <summary>
        /// Only an online ODDL state allows a refresh. Offline and no-data-source states return
        /// false, and any other state throws.
        /// </summary>
        private bool canRefresh(ServerState serverState)
        {
            ODDLState oddlState = serverState.getOddlState();
            if (oddlState.isOffline())
            {
                return false;
            }
            if (oddlState.isOnline())
            {
                return true;
            }
            if (oddlState.isNoDataSource())
            {
                return false;
            }
            throw Err.errM(oddlState);
        }

        /// <summary>
        /// Entity parameters whose empty dialog value list is empty are skipped; others get an
        /// entity argument added only when no argument with the same name exists, so existing
        /// values are never replaced.
        /// </summary>
        private RSQueryArgs setEmptyArgs(RSQueryArgs args, RSEntityParams @params, RSQueryValueParams vparams, ODDLSchema oddl)
        {
            // Value-parameter defaults are applied first, so the entity loop below sees them when
            // it checks for existing names.
            args = ValueParamsHelper.setDefaultArgs(args, vparams);
            foreach (RSEntityParams.Entry entry in @params.getAll())
            {
                Err.errN(entry);
                DialogParamValues emptyValues = QueryParamsHelper.getDialogEmptyParamValues(entry.value.getRef(), oddl);
                if (emptyValues.size() == 0)
                {
                    continue;
                }

                string key = entry.key;
                bool found = false;
                // Linear search by name over all current arguments; the first match is enough.
                for (int i = 0, count = args.size(); i < count; i++)
                {
                    string argName = RSQueryArgHelper.getArgName(args.get(i));
                    if (argName.Equals(key))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    RSQueryArgValue value = QueryParamsHelper.getRSQueryArgValue(emptyValues, entry.value.getRef(), oddl);
                    args = args.add(RSQueryArgHelper.createEntityArg(key, value,
                            RSQueryArgHelper.extractEntityArgType(oddl, entry.value.getRef().getEntityName())));
                }
            }
            return args;
        }

        /// <summary>
        /// Reads argsToUpdate from the model's current data, not from the data a RefreshDataProc
        /// was created with. It keeps those names that are also keys of params. For example,
        /// argsToUpdate {x, y} with params {y, z} gives {y}. Names without a parameter are dropped.
        /// </summary>
        private RSEntityParams getNotSetParams(RSQueryArgs args, RSEntityParams @params)
        {
            ArgName[] argsToUpdate = getData().getArgsToUpdate().getAll();
            RSEntityParams result = RSEntityParams.EMPTY;
            for (int i = 0; i < argsToUpdate.Length; i++)
            {
                ArgName argName = argsToUpdate[i];
                Err.errN(argName);
                string name = argName.getName();
                if (@params.hasKey(name))
                {
                    RSEntityParam param = @params.tryGet(name);
                    Err.errN(param);
                    result = result.put(name, param);
                }
            }
            return result;
        }

        private LimitedTreeData tryFetchData(ODDLSchema oddl, RSQueryArgs args, RSQuery query, DataLimit limit)
        {
            // The pretty-printed query is logged before validation, so it is recorded even when
            // validation throws.
            elmevioLog.log(InfoMsgType.createQuery(), "Report query=" + QueryPrettyPrinter.print(query));
            ODLFactory.createValidator().validateOddl(oddl);
            // May return null; refreshData treats null as a failed fetch.
            return dataSource.tryFetchData(oddl, query, args, limit);
        }

        /// <summary>
        /// Modal error box with a single OK button, built from the given caption and message
        /// models.
        /// </summary>
        private void showError(Model title, Model message)
        {
            MsgBox.show(parentComp, cFactory, MsgBoxIcon.createERROR(), title, message,
                    MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()), dictionary);
        }

        /// <summary>
        /// Applies the outcome of retrieveQueryArgs. With arguments, it writes them to the document
        /// only when they differ from data's arguments, then refreshes with them. An error reports
        /// the ODDL-retrieval message, not-found does nothing, and any other outcome throws.
        /// </summary>
        private void setOddlArgsAndRefresh(ReportSchema rs, RSQueryArgsAndUpdateDataOrError args, UpdaterData data)
        {
            if (args.isArgs())
            {
                RSQueryArgsAndUpdateData argsAndUpdate = args.asArgs();
                RSQueryArgs queryArgs = argsAndUpdate.getArgs();
                if (!queryArgs.eq(data.getArgs()))
                {
                    docMM.setODDLArgsAndArgsNotToUpdate(queryArgs, argsAndUpdate.getArgsNotToUpdate());
                }
                refreshData(rs, queryArgs, data);
            }
            else if (args.isError())
            {
                closedConnection(dictionary.getRetrieveOddlError(), data);
            }
            else if (!args.isNotFound())
            {
                throw Err.errM(args);
            }
        }

        public virtual void dispose()
        {
            disposer.dispose();
        }

        /// <summary>
        /// Adapts doUpdate to the Proc interface used by the model listener.
        /// </summary>
        public class UpdateProc : Proc
        {
            private DataUpdater owner;

            public UpdateProc(DataUpdater owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                owner.doUpdate();
            }
        }

        public class RefreshStarter : Proc
        {
            private DataUpdater owner;

            public RefreshStarter(DataUpdater owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Reads the flag under lock and returns if a refresh is running. Otherwise it queues a
            /// low-priority task. The flag itself is set only later, when RefreshDataProc.run
            /// starts on the pool thread.
            /// </summary>
            public virtual void run()
            {
                lock (owner.lockRefreshing)
                {
                    if (owner.refreshing)
                    {
                        return;
                    }
                }
                ThreadPool.startLowPriority(new RefreshTask(this));
            }

            public class RefreshTask : java.lang.Runnable
            {
                private RefreshStarter starter;

                public RefreshTask(RefreshStarter starter)
                {
                    this.starter = starter;
                }

                /// <summary>
                /// Takes the owner's data at the moment the task runs, not when it was queued.
                /// </summary>
                public virtual void run()
                {
                    starter.owner.getRefreshDataProc(starter.owner.getData()).run();
                }
            }
        }

        public partial class RefreshDataProc : Proc
        {
            private DataUpdater owner;
            /// <summary>
            /// Snapshot of the updater data the refresh works with. Only the argsToUpdate lookup in
            /// getNotSetParams reads the live model.
            /// </summary>
            public readonly UpdaterData data;

            public RefreshDataProc(DataUpdater owner, UpdaterData data)
            {
                this.owner = owner;
                this.data = data;
            }

            /// <summary>
            /// With a report and an online server, fills in the arguments the query still lacks and
            /// fetches the data; the refreshing flag is set meanwhile, so a manual refresh asked for
            /// during the fetch is dropped.
            /// </summary>
            public virtual void run()
            {
                // The flag is set under the lock before any work starts, and the finally block
                // clears it even when the refresh throws.
                lock (owner.lockRefreshing)
                {
                    owner.refreshing = true;
                }
                try
                {
                    ReportSchema rs = data.tryGetRs();
                    if (rs != null && owner.canRefresh(data.getServerState()))
                    {
                        // The schema is synchronised here for the argument lookup; refreshData
                        // synchronises data's schema again for the query and fetch.
                        ODDLSchema oddl = ODLFactory.create().synchERSchemaToMapping(data.getOddl().getSchema(), true);
                        owner.setOddlArgsAndRefresh(rs, owner.retrieveQueryArgs(rs, data.getArgs(), oddl), data);
                    }
                }
                finally
                {
                    lock (owner.lockRefreshing)
                    {
                        owner.refreshing = false;
                    }
                }
            }
        }
    }
}
