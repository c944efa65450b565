/*
 * Implements ODDLDataSource by handing each data-source call, with its arguments and result
 * unchanged, to one inner source picked by the constructor: an XMLDataSource over an XMLReader, or
 * a ResultSetsDataSource over a ResultSetsReader. State such as a loaded schema or a chosen server
 * lives in that inner source, so the inner source's rules decide the order in which calls must be
 * made.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl_xml.client_side_data_source;
using elmevio.odl_xml.resultSets.intf;
using elmevio.odl_xml.xml;

namespace elmevio.odl_xml
{
	[JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
	public class ClientSideDataSource : ODDLDataSource
	{
		/// <summary>
		/// Assigned only in the constructors and never replaced, so one wrapper stays bound to one
		/// kind of input for its whole life.
		/// </summary>
		private ODDLDataSource source;

		public ClientSideDataSource(XMLReader xmlReader)
		{
			source = new XMLDataSource(xmlReader);
		}

		/// <summary>
		/// Nothing is read from the reader here; the result-sets source loads its schema only when
		/// setServer is given an external result-sets server or when reloadData is called.
		/// </summary>
		public ClientSideDataSource(ResultSetsReader rsReader)
		{
			source = new ResultSetsDataSource(rsReader);
		}

        virtual public ODDLSchema tryRetrieveODDL()
		{
			ODDLSchema o = source.tryRetrieveODDL();
			return o;
		}

        public virtual SetServerResult setServer(Server server)
		{
			SetServerResult res = source.setServer(server);
			return res;
		}

        public virtual Server getServer()
		{
			Server s = source.getServer();
			return s;
		}

		public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query,
			RSQueryArgs args, DataLimit limit)
		{
			LimitedTreeData ret = source.tryFetchData(schema, query, args, limit);
			return ret;
		}

		public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl)
		{
			OddlParameterArrayOption ret = source.getFirstArgValue(entity, oddl);
			return ret;
		}

		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal,
			string entity, ODDLSchema oddl)
		{
			OddlParameterArrayOption ret = source.getPreviousArgValue(currVal, entity, oddl);
			return ret;
		}

		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal,
			string entity, ODDLSchema oddl)
		{
			OddlParameterArrayOption ret = source.getNextArgValue(currVal, entity, oddl);
			return ret;
		}
        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl)
		{
			OddlParameterArrayOption ret = source.getLastArgValue(entity, oddl);
			return ret;
		}

		public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema,
			UserProcCall proc)
		{
			SPResultDef t = source.tryRetrieveProcRetType(schema, proc);
			return t;
		}

        public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query)
		{
			QueryMetaRes m = source.tryRetrieveQueryMetadata(schema, query);
			return m;
		}
		
		public virtual bool hierarchySupport()
		{
			bool b = source.hierarchySupport();
			return b;
		}

		/// <summary>
		/// For the result-sets source this rereads the reader with the fetch-all limit and returns
		/// false if the schema, the tree data or the computer cannot be built.
		/// </summary>
		public virtual bool reloadData()
		{
			return source.reloadData();
		}

		/// <summary>
		/// The call is passed on as well; the result-sets source has nothing to release and does
		/// nothing.
		/// </summary>
		public virtual void close()
		{
			source.close();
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
			string str = ObjectImpl.jloToString(this);
			return str;
		}
	}
}
