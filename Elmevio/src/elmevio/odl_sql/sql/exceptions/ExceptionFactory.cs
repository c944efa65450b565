using elmevio.odl_sql.common;
using java.lang;

namespace elmevio.odl_sql.sql.exceptions
{
	/// <summary>
	/// Builds the exceptions the metadata readers throw when a driver answers with a result kind
	/// they do not expect.
	/// </summary>
	public class ExceptionFactory
	{
		public static RuntimeException createUnexpectedResultException(object result)
		{
			return new ODLSqlException("Unexpected result: " + result);
		}
	}
}
