/*
 * Creates data sources for a configured server, and the default font-metrics service, for the .NET
 * host.
 */
using System;
using SQLDataSource = elmevio.odl_sql.SQLDataSource;
using ClientSideDataSource = elmevio.odl_xml.ClientSideDataSource;
using SQLDriver = elmevio.odl_sql.sql.connection.SQLDriver;
using OracleSQLDriverIntf = elmevio.odl_sql.sql.connection.OracleSQLDriverIntf;
using XMLReader = elmevio.odl_xml.xml.XMLReader;
using elmevio.logic.intf;
using FontsMetrics = elmevio.ui.appLogic.fmtr.FontsMetrics;
using DotnetFactory = elmevio.ui.host.dotnet.fmtr.FmtrFactory;
using Server = elmevio.odl.intf.types.server.Server;
using XMLServer = elmevio.odl.intf.types.server.XMLServer;
using ODDLDataSource = elmevio.odl.intf.ODDLDataSource;

namespace elmevio.ui.host.dotnet.intf.helpers
{
	public class Helpers
	{
		/// <summary>
		/// Checks the server kind in the order SQL, Oracle, XML, none. Each driver or reader must
		/// accept the server before it is wrapped, and any refusal throws a plain Exception whose
		/// message names the failure. A server of no known kind is thrown through Err.errM.
		/// </summary>
		public static ODDLDataSource createDataSource(Server server)
		{
			if (server.isSql())
			{
				SQLDriver driver = elmevio.ui.host.dotnet.sqldriver.DotnetSQLDriver.create();
				if (!driver.setServer(server).isOk())
				{
					throw new Exception("can not connect to MSSQL server");
				}
				return new SQLDataSource(driver);
			}
			else if (server.isOracle())
			{
				elmevio.ui.host.dotnet.sqldriver.JdbcOracleDriver driver = elmevio.ui.host.dotnet.sqldriver.JdbcOracleDriver.
						tryCreate();
				if (driver == null)
				{
					throw new Exception("can not create oracle driver");
				}
				if (!driver.setServer(server).isOk())
				{
					throw new Exception("can not connect to Oracle server");
				}
				return new SQLDataSource((OracleSQLDriverIntf) driver);
			}
			else if (server.isXml())
			{
				XMLReader reader = new elmevio.ui.host.dotnet.xml.DotnetXMLReader();
				XMLServer xmlServer = server.asXml();
				// The XML source is checked twice: the reader must accept the URI and XSD, then
				// the ClientSideDataSource must accept the server.
				if (!reader.trySetUri(xmlServer.getUri(), xmlServer.getXsd()))
				{
					throw new Exception("incorrect xml data source");
				}
				ClientSideDataSource source = new ClientSideDataSource(reader);
				if (!source.setServer(server).isOk())
				{
					throw new Exception("incorrect xml data source");
				}
				return source;
			}
			else if (server.isNone())
			{
				return new elmevio.odl.intf.EmptyDataSource();
			}
			throw ocean.common.Err.errM(server);
		}
		
		public static FontMS createFontMS()
		{
			FontsMetrics fm = DotnetFactory.createSystemFontsMetrics();
			// A scale of 65536 expresses widths in units of 1/65536 of a 1-pixel font. A character
			// measuring 556 px at the 1000-px measuring size becomes 556*65536/1000, truncated to
			// 36438. The returned metrics are cached per font variant.
			FontMS ms = fm.getFontMS(65536);
			return ms;
		}
	}
}
