/*
 * Creates data sources from a DBConnection, choosing the implementation by the kind of server, and
 * provides system font metrics. Every data source returned by createDataSource is wrapped in
 * SafeDataSource.
 */
using System;
using System.Windows.Forms;
using elmevio.odl.intf;

using elmevio.odl.intf.types.server;
using elmevio.odl_sql;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_xml;
using elmevio.odl_xml.xml;
using elmevio.ui.appLogic.main;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.intf;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;
using elmevio.ui.host.resources;
using elmevio.logic.intf;
using elmevio.ui.framework;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.lang;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.dialogs;
using ocean.common;
using elmevio.ui.appLogic.systempaths;


namespace elmevio.ui.host.dotnet.api
{
	public class Helpers
	{
		/// <summary>
		/// The inner call throws on any setup failure, so no wrapper is created for a connection
		/// that could not be set up.
		/// </summary>
		public static ODDLDataSource createDataSource(DBConnection conn) // wrapper to catch exceptions
		{
			return new SafeDataSource(doCreateDataSource(conn));
		}

		/// <summary>
		/// Checks the server kind in this order: SQL, Oracle, XML, none. A failed driver or reader
		/// setup throws a plain Exception with no message, and an unknown kind throws the error
		/// built by Err.errM.
		/// </summary>
		private static ODDLDataSource doCreateDataSource(DBConnection conn)
		{
			Server server = conn.getServer();
			if (server.isSql())
			{
				SQLDriver driver = DotnetSQLDriver.create();
				// The driver must accept the server before a data source is built on it.
				if (!driver.setServer(conn.getServer()).isOk())
				{
					throw new Exception();
				}
				ODDLDataSource ds = new SQLDataSource(driver);
				return ds;
			}
			else if (server.isOracle())
			{
				OracleSQLDriverIntf driver = JdbcOracleDriver.tryCreate(server);
				if (driver == null)
				{
					throw new Exception();
				}
				
				ODDLDataSource ds = new SQLDataSource(driver);
				return ds;

			}
			else if (server.isXml())
			{
				XMLReader xmlReader = new DotnetXMLReader();
				XMLServer xml = server.asXml();
				// The XML reader is pointed at the URI and schema before the data source is
				// created, and both steps must report success.
				bool ok = xmlReader.trySetUri(xml.getUri(), xml.getXsd());
				if (!ok)
				{
					throw new Exception();
				}
				ClientSideDataSource ds = new ClientSideDataSource(xmlReader);
				ok = ds.setServer(server).isOk();
				if (!ok)
				{
					throw new Exception();
				}
				return ds;

			}
			else if (server.isNone())
			{
				// A server of kind none gets an empty data source rather than an error.
				EmptyDataSource ds = new EmptyDataSource();
				return ds;
			}
			else
			{
				throw Err.errM(server);
			}
		}

		/// <summary>
		/// Returns system font metrics for the same argument used when the component factories are
		/// created.
		/// </summary>
		public static FontMS createFontMS()
		{
			FontsMetrics fmetrics = FmtrFactory.createSystemFontsMetrics();
			FontMS fms = fmetrics.getFontMS(65536);
			return fms;
		}



		}
	}
