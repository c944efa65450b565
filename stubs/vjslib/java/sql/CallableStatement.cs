// Stand-in for the Visual J# runtime (vjslib): java.sql.CallableStatement, written from the project's callers.
namespace java.sql
{
	public interface CallableStatement : PreparedStatement
	{
	}
}
