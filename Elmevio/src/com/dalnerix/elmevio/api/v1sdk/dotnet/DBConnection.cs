using System;
using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    //WRAPPER describes connection parameters
    public class DBConnection
    {
        private readonly elmevio.odl.intf.types.server.Server server;

        /// <summary>
        /// The only constructor is private, so every instance comes from one of the static
        /// factories and always holds the server they built.
        /// </summary>
        private DBConnection(elmevio.odl.intf.types.server.Server server)
        {
            this.server = server;
        }

        //WRAPPER, MS-SQL database
        public static DBConnection createMSSQL(String address, String database, String user, String password) 
        {
            elmevio.odl.intf.types.server.Server server = elmevio.odl.intf.types.server.Server.mkSql(address, database, user, password);
            return new DBConnection(server);
        }

        //WRAPPER, ORACLE database
        public static DBConnection createOracle(String address, String database, String user, String password) 
        {
            // The Oracle descriptor is built as a JDBC thin connection from the address and
            // database; user and password go to the server, not to the descriptor.
            elmevio.odl.intf.types.server.OracleServerDescriptor equispec = elmevio.odl.intf.types.server.OracleServerDescriptor.mkJdbcThin(address, database);
            elmevio.odl.intf.types.server.Server server0 = elmevio.odl.intf.types.server.Server.mkOracle(equispec, user, password);
            DBConnection dbconnection = new DBConnection(server0);
            return dbconnection;
        }
        
        //WRAPPER, XML data source, the grs file contains the definition of data segments, hud and mapping
        //entities to data segments, the grs file can be ommitted when xsd implements oddl. Grs will not be 
        //needed then.
        public static DBConnection createXMLDataSource(String uri, String xsd) 
        {
            // The xsd argument is passed straight through together with the uri; no grs data is
            // involved in building this connection.
            elmevio.odl.intf.types.server.Server server = elmevio.odl.intf.types.server.Server.mkXml(uri, xsd);
            DBConnection dbconnection = new DBConnection(server);
            return dbconnection;
        }

        //WRAPPER returns the server description
        public elmevio.odl.intf.types.server.Server getServer() 
        {
            return this.server;
        }
    }
}
