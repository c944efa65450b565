/*
 * Declares a data source: it retrieves ODDL schemas, gets or sets the server, fetches limited data
 * for a query, and pages through argument values for an entity. It also retrieves procedure return
 * types and query metadata, and reloads or closes.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.parameters;

namespace elmevio.odl.intf
{
	public interface ODDLDataSource
	{
		ODDLSchema tryRetrieveODDL();
		SetServerResult setServer(Server server);
		Server getServer();
        LimitedTreeData tryFetchData(ODDLSchema schema,RSQuery query,RSQueryArgs args,DataLimit limit);
		/// <summary>
		/// Argument values are paged: first and last take only the entity and schema, while
		/// previous and next also take the current value. All four return OddlParameterArrayOption.
		/// </summary>
		OddlParameterArrayOption getFirstArgValue(string entity,ODDLSchema oddl);
		OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal,string entity,ODDLSchema oddl);
		OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal,string entity,ODDLSchema oddl);
		OddlParameterArrayOption getLastArgValue(string entity,ODDLSchema oddl);
		SPResultDef tryRetrieveProcRetType(ODDLSchema schema,UserProcCall proc);
		QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema,string query);
		bool hierarchySupport();
		/// <summary>
		/// Returns a bool, unlike close, which returns nothing.
		/// </summary>
		bool reloadData();
		void close();
	}
}
