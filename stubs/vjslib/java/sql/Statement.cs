// Stand-in for the Visual J# runtime (vjslib): java.sql.Statement, written from the project's callers.
namespace java.sql
{
	public interface Statement
	{
		ResultSet executeQuery(string sql);
		int executeUpdate(string sql);
		bool execute(string sql);
		ResultSet getResultSet();
		int getUpdateCount();
		bool getMoreResults();
		void close();
	}
}
