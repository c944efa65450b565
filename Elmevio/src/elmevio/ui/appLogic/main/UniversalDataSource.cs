/*
 * Keeps one replaceable ODDLDataSource behind a fixed object, so the backend can change while
 * callers hold the same reference. The static factories build an instance around an SQL,
 * client-side XML or empty source and return it wrapped in SafeDataSource. Every interface method
 * locks the private monitor and forwards to the current source, so no forwarded call runs while
 * setServer is swapping that source. setServer picks a new backend from the server's kind, using
 * the drivers and readers kept from construction, and then hands the server to that backend.
 */
using ocean.common;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.misc;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_xml.xml;
using elmevio.odl_xml.resultSets.intf;


namespace elmevio.ui.appLogic.main
{
	public class UniversalDataSource : ODDLDataSource
	{
		/// <summary>
		/// The only state that changes; after construction it is read and replaced only while
		/// monitor is held.
		/// </summary>
		private ODDLDataSource currentDataSource;
		private readonly SQLDriver driver;
		private readonly OracleSQLDriverIntf oracleDriver;
		private readonly XMLReader reader;
		/// <summary>
		/// Private lock object, so code outside this class cannot take the same lock and block
		/// every forwarded call.
		/// </summary>
		private readonly Monitor monitor;
		/// <summary>
		/// May be null; setServer then refuses external result-sets servers instead of building a
		/// source from it.
		/// </summary>
		private readonly ResultSetsReader rsOrNull;

		public static ODDLDataSource createSqlDataSource(SQLDriver driver, XMLReader reader, OracleSQLDriverIntf oracleDriver, ResultSetsReader rsOrNull)
		{
			return doCreate(new UniversalDataSource(new elmevio.odl_sql.SQLDataSource(driver), driver, reader, oracleDriver, rsOrNull));
		}

		/// <summary>
		/// Every factory goes through here, and the constructor is private, so callers only ever
		/// get the SafeDataSource wrapper.
		/// </summary>
		private static ODDLDataSource doCreate(ODDLDataSource source)
		{
			return new SafeDataSource(source);
		}

		public static ODDLDataSource createXmlDataSource(SQLDriver driver, XMLReader reader, OracleSQLDriverIntf oracleDriver, ResultSetsReader rsOrNull)
		{
			return doCreate(new UniversalDataSource(new elmevio.odl_xml.ClientSideDataSource(reader), driver, reader, oracleDriver, rsOrNull));
		}

		public static ODDLDataSource createEmptyDataSource(SQLDriver driver, XMLReader reader, OracleSQLDriverIntf oracleDriver, ResultSetsReader rsOrNull)
		{
			return doCreate(new UniversalDataSource(new elmevio.odl.intf.EmptyDataSource(), driver, reader, oracleDriver, rsOrNull));
		}

		public static ODDLDataSource createDefaultDataSource(SQLDriver driver, XMLReader reader, OracleSQLDriverIntf oracleDriver, ResultSetsReader rsOrNull)
		{
			// The default backend is the same as the empty one; a real backend appears only after
			// setServer.
			return createEmptyDataSource(driver, reader, oracleDriver, rsOrNull);
		}

		/// <summary>
		/// Only dataSource is used at once; the drivers and readers are kept so setServer can later
		/// build any supported backend.
		/// </summary>
		private UniversalDataSource(ODDLDataSource dataSource, SQLDriver driver, XMLReader reader, OracleSQLDriverIntf oracleDriver, ResultSetsReader rsOrNull):base()
		{this.monitor = new Monitor();
			this.currentDataSource = dataSource;
			this.driver = driver;
			this.reader = reader;
			this.oracleDriver = oracleDriver;
			this.rsOrNull = rsOrNull;
		}

		public virtual ODDLSchema tryRetrieveODDL()
		{
lock (this.monitor)
{
			return currentDataSource.tryRetrieveODDL();
}
		}

		/// <summary>
		/// The old source is closed and an empty source takes its place before the branches run, so
		/// on the error returns and the None case the empty source stays current.
		/// </summary>
		public virtual SetServerResult setServer(Server server)
		{
lock (this.monitor)
{
			currentDataSource.close();
			currentDataSource = new elmevio.odl.intf.EmptyDataSource();
			// The kinds are tested in a fixed order: SQL, XML and Oracle each build a fresh
			// backend that then receives the server at the end.
			if (server.isSql())
			{
				currentDataSource = new elmevio.odl_sql.SQLDataSource(driver);
			}
			else
			{
				if (server.isXml())
				{
					currentDataSource = new elmevio.odl_xml.ClientSideDataSource(reader);
				}
				else
				{
					if (server.isOracle())
					{
						// Oracle servers reuse SQLDataSource but with the Oracle driver instead of
						// the general SQL driver.
						currentDataSource = new elmevio.odl_sql.SQLDataSource(oracleDriver);
					}
					else
					{
						// External Oracle and external XML servers are refused here and leave an
						// empty source current.
						if (server.isExternalOracle() || server.isExternalXml())
						{
							return SetServerResult.createError(SetServerError.createInvalidServer());
						}
						else
						{
							 if (server.isExternalResultSets())
							{
								// With rsOrNull null, this kind fails like the refused external
								// kinds and leaves the empty source current.
								ResultSetsReader rs = rsOrNull;
								if (rs == null)
								{
									return SetServerResult.createError(SetServerError.createInvalidServer());
								}
								currentDataSource = new elmevio.odl_xml.ClientSideDataSource(rs);
							}
							else
							{
								 if (server.isNone())
								{
									// None returns success without calling setServer on the empty
									// source.
									return SetServerResult.createOk();
								}
								else
								{
									// Any other kind throws; by this point the old source is
									// already closed and the empty one is current.
									throw Err.errM(server);
								}
							}
						}
					}
				}
			}
			// The result comes from the new backend, so its own errors reach the caller unchanged.
			return currentDataSource.setServer(server);
}
		}

		public virtual Server getServer()
		{
lock (this.monitor)
{
			return currentDataSource.getServer();
}
		}

		public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
		{
lock (this.monitor)
{
			return currentDataSource.tryFetchData(schema, query, args, limit);
}
		}

		public virtual OddlParameterArrayOption getFirstArgValue(string @ref, ODDLSchema oddl)
		{
lock (this.monitor)
{
			return currentDataSource.getFirstArgValue(@ref, oddl);
}
		}

		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string @ref, ODDLSchema oddl)
		{
lock (this.monitor)
{
			return currentDataSource.getPreviousArgValue(currVal, @ref, oddl);
}
		}

		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string @ref, ODDLSchema oddl)
		{
lock (this.monitor)
{
			return currentDataSource.getNextArgValue(currVal, @ref, oddl);
}
		}

		public virtual OddlParameterArrayOption getLastArgValue(string @ref, ODDLSchema oddl)
		{
lock (this.monitor)
{
			return currentDataSource.getLastArgValue(@ref, oddl);
}
		}

		public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, elmevio.odl.intf.types.query.UserProcCall proc)
		{
lock (this.monitor)
{
			return currentDataSource.tryRetrieveProcRetType(schema, proc);
}
		}

		public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query)
		{
lock (this.monitor)
{
			return currentDataSource.tryRetrieveQueryMetadata(schema, query);
}
		}

		public virtual bool hierarchySupport()
		{
lock (this.monitor)
{
			return currentDataSource.hierarchySupport();
}
		}

		public virtual bool reloadData()
		{
lock (this.monitor)
{
			return currentDataSource.reloadData();
}
		}

		public virtual void close()
		{
lock (this.monitor)
{
			// Closes only the source current now; earlier sources were closed when setServer
			// replaced them.
			currentDataSource.close();
}
		}
	}
}
