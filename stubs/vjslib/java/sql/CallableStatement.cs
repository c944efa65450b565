// Stand-in for the Visual J# runtime (vjslib): java.sql.CallableStatement, written from the project's callers.
namespace java.sql
{
	public interface CallableStatement : PreparedStatement
	{
		void registerOutParameter(int parameterIndex, int sqlType);
		int getInt(int parameterIndex);
		long getLong(int parameterIndex);
		string getString(int parameterIndex);
		sbyte[] getBytes(int parameterIndex);
	}
}
