/*
 * Exposes oracle.jdbc.driver.OracleDriver under the oracle.jdbc namespace, adding nothing.
 */
using oracle.jdbc;

namespace oracle.jdbc
{
	public class OracleDriver : oracle.jdbc.driver.OracleDriver
	{
	}
}
