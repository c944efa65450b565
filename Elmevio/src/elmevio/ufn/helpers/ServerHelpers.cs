/*
 * Maps a server description from the odl types onto the ufn DatabaseServerOption. SQL and XML
 * servers copy their connection fields across, and Oracle servers also have their descriptor
 * translated. The three external kinds and the none kind all become createNone, and any other kind
 * ends in the error built by Err.errM.
 */
namespace elmevio.ufn.helpers
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using elmevio.odl.intf.types.server;
    
    
    public class ServerHelpers : System.Object
    {
        /// <summary>
        /// The kind checks run in a fixed order (SQL, XML, Oracle, the external kinds, then none),
        /// and the first one that returns true decides the result.
        /// </summary>
        public static elmevio.ufn.intf.types.DatabaseServerOption convertServer(Server server)
        {
            elmevio.ufn.intf.types.DatabaseServerOption res;
            if (server.isSql())
            {
                SQLServer sqls = server.asSql();
                // Address, database, user and password are passed to mkServer in that order.
                res = elmevio.ufn.intf.types.DatabaseServerOption.mkServer(sqls.getAddress(), sqls.getDatabase(), sqls.getUser(), sqls.getPassword());
            }
            else
            {
                if (server.isXml())
                {
                    XMLServer xmls = server.asXml();
                    res = elmevio.ufn.intf.types.DatabaseServerOption.mkXml(xmls.getUri(), xmls.getXsd());
                }
                else
                {
                    if (server.isOracle())
                    {
                        OracleServer orcs = server.asOracle();
                        // The descriptor is converted first, so an unsupported descriptor throws
                        // before mkOracle is called.
                        res = elmevio.ufn.intf.types.DatabaseServerOption.mkOracle(toOracleDatabaseServerDescriptor(orcs.getDescriptor()), orcs.getUser(), orcs.getPassword());
                    }
                    else
                    {
                        // External Oracle, external result sets and external XML carry no
                        // connection settings here, and each maps to the same createNone result as
                        // the none kind.
                        if (server.isExternalOracle())
                        {
                            res = elmevio.ufn.intf.types.DatabaseServerOption.createNone();
                        }
                        else
                        {
                            if (server.isExternalResultSets())
                            {
                                res = elmevio.ufn.intf.types.DatabaseServerOption.createNone();
                            }
                            else
                            {
                                if (server.isExternalXml())
                                {
                                    res = elmevio.ufn.intf.types.DatabaseServerOption.createNone();
                                }
                                else
                                {
                                    if (server.isNone())
                                    {
                                        res = elmevio.ufn.intf.types.DatabaseServerOption.createNone();
                                    }
                                    else
                                    {
                                        // Reached only when none of the kind checks returned true.
                                        throw ocean.common.Err.errM(server);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// A JDBC thin descriptor keeps its address and database. An OLE DB descriptor keeps its
        /// provider and data source and becomes mkDotnetOleDb. Any other descriptor kind throws the
        /// error built by Err.errM.
        /// </summary>
        private static elmevio.ufn.intf.types.OracleDatabaseServerDescriptor toOracleDatabaseServerDescriptor(OracleServerDescriptor descr)
        {
            elmevio.ufn.intf.types.OracleDatabaseServerDescriptor res;
            if (descr.isJdbcThin())
            {
                OracleJdbcThinDescriptor jdbc = descr.asJdbcThin();
                res = elmevio.ufn.intf.types.OracleDatabaseServerDescriptor.mkJdbcThin(jdbc.getAddress(), jdbc.getDatabase());
            }
            else
            {
                if (descr.isOleDb())
                {
                    OracleOleDbDescriptor oracle = descr.asOleDb();
                    res = elmevio.ufn.intf.types.OracleDatabaseServerDescriptor.mkDotnetOleDb(oracle.getProvider(), oracle.getDatasource());
                }
                else
                {
                    throw ocean.common.Err.errM(descr);
                }
            }
            return res;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            // The text comes from ObjectImpl.jloToString instead of the default .NET ToString.
            return ObjectImpl.jloToString(this);
        }
    }
}
