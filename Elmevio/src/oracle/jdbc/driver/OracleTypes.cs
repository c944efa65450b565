/*
 * Republishes the internal Oracle type constants under the driver namespace by inheriting them
 * unchanged.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
    public class OracleTypes : oracle.jdbc.@internal.OracleTypes
    {
    }
}
