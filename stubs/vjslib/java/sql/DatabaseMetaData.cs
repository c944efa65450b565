// Stand-in for the Visual J# runtime (vjslib): java.sql.DatabaseMetaData, written from the project's callers.
namespace java.sql
{
	public interface DatabaseMetaData
	{
	}
}
