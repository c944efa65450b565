/*
 * Metadata class for a driver connection; the second constructor casts the connection to the
 * internal connection type and passes it to the base class.
 */
using vjm = com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
    public class OracleDatabaseMetaData : oracle.jdbc.OracleDatabaseMetaData
    {
        public OracleDatabaseMetaData(oracle.jdbc.@internal.OracleConnection connection)
            : base(connection)
        {
        }

        public OracleDatabaseMetaData(OracleConnection connection)
            : this((oracle.jdbc.@internal.OracleConnection)connection)
        {
        }
    }
}
