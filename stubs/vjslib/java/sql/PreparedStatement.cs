// Stand-in for the Visual J# runtime (vjslib): java.sql.PreparedStatement, written from the project's callers.
namespace java.sql
{
	public interface PreparedStatement : Statement
	{
		ResultSet executeQuery();
		int executeUpdate();
		bool execute();
		void setNull(int parameterIndex, int sqlType);
		void setInt(int parameterIndex, int x);
		void setLong(int parameterIndex, long x);
		void setString(int parameterIndex, string x);
		void setBytes(int parameterIndex, sbyte[] x);
	}
}
