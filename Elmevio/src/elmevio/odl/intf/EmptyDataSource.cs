/*
 * A data source with nothing behind it. Every retrieval returns null or a not-found option, and
 * the server is always reported as none. setServer reports success without storing its argument,
 * so getServer still returns none afterwards. Because nothing is kept, the methods can be called
 * in any order, and close has nothing to release.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.misc;

namespace elmevio.odl.intf
{
    [JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
    public class EmptyDataSource: ODDLDataSource
    {
        public virtual ODDLSchema tryRetrieveODDL()
        {
            return null;
        }
        
        /// <summary>
        /// Ignores the server argument but still returns an Ok result, so callers that check the
        /// result see success.
        /// </summary>
        public virtual SetServerResult setServer(Server server)
        {
            SetServerResult result = SetServerResult.createOk();
            return result;
        }
        
        public virtual Server getServer()
        {
            Server result = Server.createNone();
            return result;
        }
        
        /// <summary>
        /// Returns null whatever the schema, query, arguments or limit; null is the no-result value
        /// of the try-methods in this class.
        /// </summary>
        public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
        {
            return null;
        }
        
        /// <summary>
        /// This and the previous, next and last variants all return createNotFound, so stepping
        /// through argument values stops at once whatever the starting value.
        /// </summary>
        public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = OddlParameterArrayOption.createNotFound();
            return result;
        }
        
        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = OddlParameterArrayOption.createNotFound();
            return result;
        }
        
        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = OddlParameterArrayOption.createNotFound();
            return result;
        }
        
        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = OddlParameterArrayOption.createNotFound();
            return result;
        }
        
        /// <summary>
        /// Both metadata lookups return null for any schema, procedure call or query text.
        /// </summary>
        public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, UserProcCall proc)
        {
            return null;
        }
        
        public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query)
        {
            return null;
        }
        
        /// <summary>
        /// Reports no hierarchy support, unlike CachedSQLDriver, which asks its wrapped driver.
        /// </summary>
        public virtual bool hierarchySupport()
        {
            return false;
        }
        
        /// <summary>
        /// Returns true even though nothing is reloaded, so a caller that checks this result treats
        /// the reload as having succeeded.
        /// </summary>
        public virtual bool reloadData()
        {
            return true;
        }
        
        public virtual void close()
        {
        }
    }
}
