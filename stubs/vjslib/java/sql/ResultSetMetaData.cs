// Stand-in for the Visual J# runtime (vjslib): java.sql.ResultSetMetaData, written from the project's callers.
namespace java.sql
{
	public interface ResultSetMetaData
	{
		const int columnNoNulls = 0;
		const int columnNullable = 1;
		const int columnNullableUnknown = 2;
		int getColumnCount();
		string getColumnName(int column);
		int getColumnType(int column);
		string getColumnTypeName(int column);
		int isNullable(int column);
	}
}
