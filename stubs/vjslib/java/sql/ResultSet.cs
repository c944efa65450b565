// Stand-in for the Visual J# runtime (vjslib): java.sql.ResultSet, written from the project's callers.
namespace java.sql
{
	public interface ResultSet
	{
		bool next();
		void close();
		bool wasNull();
		string getString(int columnIndex);
		int getInt(int columnIndex);
		sbyte[] getBytes(int columnIndex);
		ResultSetMetaData getMetaData();
	}
}
