/*
 * An empty abstract class that only inherits oracle.jdbc.OracleTypes, adding nothing.
 */
namespace oracle.jdbc.@internal
{
	public abstract class OracleTypes : oracle.jdbc.OracleTypes
	{
	}
}
