using java.lang;

namespace elmevio.odl_sql.engine.impl.virtualdriver.exception
{
	/// <summary>
	/// Raised when a procedure call run by the virtual driver produced no SQL statement to
	/// execute. Carries no details.
	/// </summary>
	public class NoSql : RuntimeException
	{
		public NoSql()
		{ }

		public static NoSql create()
		{
			return new NoSql();
		}
	}
}
