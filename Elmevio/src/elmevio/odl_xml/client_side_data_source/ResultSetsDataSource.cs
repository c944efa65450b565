/*
 * Serves ODDL requests from a ResultSetsReader by keeping one ODDLSchemaAndComputer, which stays
 * null until setServer accepts an external result-sets server or reloadData succeeds. Until then,
 * schema retrieval and fetches return null and key lookups return error or not-found values,
 * because the helper receives a null computer. Fetching with a different data limit rebuilds that
 * bundle from the reader, and later key lookups use the rebuilt computer. Procedure return types
 * and query metadata are always null, and hierarchies are not supported.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl_xml.resultSets.intf;
using ocean.common;

namespace elmevio.odl_xml.client_side_data_source
{
    [JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
    public class ResultSetsDataSource : ODDLDataSource
	{
		private ResultSetsReader rsReader;
		/// <summary>
		/// The only mutable state; it is replaced by reloadData, tryFetchData and the
		/// external-result-sets branch of setServer, and any of them can set it back to null.
		/// </summary>
		private ODDLSchemaAndComputer oOrNull;

		public ResultSetsDataSource(ResultSetsReader rsReader)
		{
			this.rsReader = rsReader;
		}

        virtual public ODDLSchema tryRetrieveODDL()
		{
            ODDLSchema o = ClientSideDataSourceHelper.tryRetrieveODDL(
                ODDLSchemaAndComputer.tryGetODDLSchema(oOrNull));
			return o;
		}

        public virtual SetServerResult setServer(Server server)
        {
            SetServerResult o;

            // Each of these server kinds is rejected with an invalid-server error after logging
            // that result sets are required.
            if(server.isSql() || server.isOracle() || server.isExternalOracle() || server.isExternalXml()
                || server.isXml() || server.isNone()) 
            {
                Err.info("ResultSets required");
                o = SetServerResult.createError(SetServerError.createInvalidServer());
            } 
            else if(server.isExternalResultSets()) 
            {
                // The assignment happens before the null check, so a failed load also discards any
                // bundle loaded earlier.
                if((oOrNull = ODDLSchemaAndComputer.tryCreateSchemaAndComputer(rsReader)) == null) 
                {
                    o = SetServerResult.createError(SetServerError.createInvalidResultSet());
                } 
                else 
                {
                    o = SetServerResult.createOk();
                }
            } 
            else 
            {
                // Reached only by a server kind that none of the tests above match; it throws
                // instead of returning a result.
                throw Err.errM(server);
            }
            return o;
        }

        public virtual Server getServer()
        {
            // Reports external result sets whether or not setServer was called or succeeded.
            Server s = Server.createExternalResultSets();
            return s;
        }

        public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query,
            RSQueryArgs args, DataLimit limit)
        {
            // For example, if the bundle was built with the fetch-all default and a fetch asks for
            // another limit, the reader is reread under that limit; an equal limit keeps the
            // bundle, and a null bundle stays null.
            oOrNull = ODDLSchemaAndComputer.trySetDataLimit(oOrNull, limit, rsReader);
            LimitedTreeData ret = ClientSideDataSourceHelper.tryFetchData(schema, query, args, limit,
                ODDLSchemaAndComputer.tryGetComputer(oOrNull));
            return ret;
        }

        public virtual OddlParameterArrayOption getFirstArgValue(string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getFirstArgValue(@ref, oddl,
                ODDLSchemaAndComputer.tryGetComputer(oOrNull));
            return ret;
        }

        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal,
            string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getPreviousArgValue(currVal, @ref,
                oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
            return ret;
        }

        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal,
            string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getNextArgValue(currVal, @ref,
                oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
            return ret;
        }

        public virtual OddlParameterArrayOption getLastArgValue(string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getLastArgValue(@ref,
                oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
            return ret;
        }

        public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, UserProcCall proc)
		{
			return null;
		}

        public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query)
        {
            return null;
        }

        public virtual bool hierarchySupport()
        {
            return false;
        }

        public virtual bool reloadData()
        {
            // Always rebuilds with the fetch-all default, even if an earlier fetch had set another
            // limit.
            bool b = (oOrNull = ODDLSchemaAndComputer.tryCreateSchemaAndComputer(rsReader)) != null;
            return b;
        }

        public virtual void close()
        {
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object o = base.MemberwiseClone();
            return o;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            string s = ObjectImpl.jloToString(this);
            return s;
        }
    }
}
