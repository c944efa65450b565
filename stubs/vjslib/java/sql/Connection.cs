// Stand-in for the Visual J# runtime (vjslib): java.sql.Connection, written from the project's callers.
namespace java.sql
{
	public interface Connection
	{
		Statement createStatement();
		PreparedStatement prepareStatement(string sql);
		CallableStatement prepareCall(string sql);
		void close();
		bool isClosed();
	}
}
