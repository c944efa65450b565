// Stand-in for the Visual J# runtime (vjslib): java.sql.Driver, written from the project's callers.
namespace java.sql
{
	public interface Driver
	{
		Connection connect(string url, java.util.Properties info);
		bool acceptsURL(string url);
		DriverPropertyInfo[] getPropertyInfo(string url, java.util.Properties info);
		int getMajorVersion();
		int getMinorVersion();
		bool jdbcCompliant();
	}
}
