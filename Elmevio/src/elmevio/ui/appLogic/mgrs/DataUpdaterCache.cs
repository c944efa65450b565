/*
 * Remembers the last query, server state, query arguments and data limit so that a data update
 * runs again only when one of them changes. testAndSet compares the incoming values with the
 * stored ones. When the data source is online and something differs, it stores the new values and
 * returns true. Otherwise it records only the new data-source state and returns false.
 * getClearCacheProc returns a procedure that resets all four values to their empty defaults under
 * the monitor, and getLock exposes that same monitor to callers.
 */
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs
{
    public class DataUpdaterCache
    {
        /// <summary>
        /// Defaults that both the constructor and clearCache install, giving testAndSet something
        /// to compare the first request against.
        /// </summary>
        private static readonly RSQuery EMPTY_QUERY = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY));
        
        private static readonly ServerState EMPTY_SERVER_STATE = ServerState.create(elmevio.odl.intf.types.server.Server.createNone(), ODDLState.createNoDataSource(), false);
        
        private static readonly RSQueryArgs EMPTY_ARGS = RSQueryArgs.EMPTY;
        
        private static readonly DataLimit DEFAULT_LIMIT = DataLimit.createRowLimit(5000); // DataLimitMgr's default
        
        /// <summary>
        /// Held by clearCache and exposed through getLock, so callers can hold the same monitor
        /// around testAndSet.
        /// </summary>
        private readonly Monitor @lock;
        
        private RSQuery lastQuery;
        
        private ServerState lastServerState;
        
        private RSQueryArgs lastArgs;
        
        private DataLimit lastDataLimit;
        
        public DataUpdaterCache()
        {
            @lock = new Monitor();
            lastQuery = EMPTY_QUERY;
            lastServerState = EMPTY_SERVER_STATE;
            lastArgs = EMPTY_ARGS;
            lastDataLimit = DEFAULT_LIMIT;
        }
        
        private void clearCache()
        {
            lock (@lock)
            {
                lastQuery = EMPTY_QUERY;
                lastServerState = EMPTY_SERVER_STATE;
                lastArgs = EMPTY_ARGS;
                lastDataLimit = DEFAULT_LIMIT;
            }
        }
        
        /// <summary>
        /// Each call wraps this cache in a new ClearCacheProc, and running that procedure resets
        /// the stored values.
        /// </summary>
        public virtual Proc getClearCacheProc()
        {
            Proc p = new ClearCacheProc(this);
            return p;
        }
        
        /// <summary>
        /// Returns true and stores all four inputs only when the data source is online and the
        /// server, query, arguments or limit differ from the stored ones, or the stored state was
        /// offline. Example: online with the same server, query and args, and a limit of 5000 then
        /// 1000, gives true; repeating the 1000 call gives false.
        /// </summary>
        public virtual bool testAndSet(RSQuery query, ServerState serverState, RSQueryArgs args, DataLimit dataLimit)
        {
            elmevio.odl.intf.types.server.Server server = serverState.getServer();
            elmevio.logic.intf.appliers.ODDLState oddlState = serverState.getOddlState();
            if (oddlState.isOnline())
            {
                // A stored offline state forces true even when nothing else changed, so data is
                // requested again after reconnecting.
                if ((!(server.eq(lastServerState.getServer())) ||
                    lastServerState.getOddlState().isOffline() ||
                    (!(elmevio.ui.appLogic.mgrs.helpers.RSQueryHelper.eq(query, lastQuery)) ||
                    !(args.eq(lastArgs)))) ||
                    !(lastDataLimit.eq(dataLimit)))
                {
                    lastServerState = lastServerState.setServer(server);
                    lastServerState = lastServerState.setOddlState(oddlState);
                    lastQuery = query;
                    lastArgs = args;
                    lastDataLimit = dataLimit;
                    return true;
                }
            }
            else if ( (!(oddlState.isOffline()) &&
					   !(oddlState.isNoDataSource())) )
			{
				throw Err.err();
			}
            // Storing the state here lets a later online call see whether the previous one was
            // offline.
            lastServerState = lastServerState.setOddlState(oddlState);
            return false;
        }
        
        public virtual Monitor getLock()
        {
            Monitor r = @lock;
            return r;
        }
        
        public class ClearCacheProc : Proc
        {
			private DataUpdaterCache owner;

			public virtual void run()
			{
				owner.clearCache();
			}

			public ClearCacheProc(DataUpdaterCache owner)
			{
				this.owner = owner;
			}
		}
	}
}
