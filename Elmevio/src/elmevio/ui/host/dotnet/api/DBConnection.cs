/*
 * Wraps a server description for a data source: SQL Server, Oracle through a JDBC thin descriptor,
 * or an XML source with a schema, each built by its own static factory. The public constructor
 * builds a SQL Server description through a different call than createMSSQL uses.
 */
using System;
using elmevio.odl.intf.types.server;

namespace elmevio.ui.host.dotnet.api
{
	public class DBConnection
	{
		private readonly Server server;

		private  DBConnection(Server server) {
			this.server = server;
		}

		public DBConnection(String addres, String database, String user, String password) {
			server = Server.createSql(SQLServer.create(addres, database, user, password));
		}

		public static DBConnection createMSSQL(String address ,String database, String user, String password) {
			return new DBConnection(Server.mkSql(address, database, user, password));
		}

		public static DBConnection createOracle(String address ,String database, String user, String password ) {
			// Address and database form the descriptor; user and password go to the server
			// description separately.
			return new DBConnection(Server.mkOracle(OracleServerDescriptor.mkJdbcThin(address, database), user, password));
		}

		public static DBConnection createXMLDataSource(String uri, String xsd) {
			return new DBConnection(Server.mkXml( uri, xsd));
		}

		public Server getServer() {
			return server;
		}
	}
}
