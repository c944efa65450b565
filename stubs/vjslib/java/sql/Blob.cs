// Stand-in for the Visual J# runtime (vjslib): java.sql.Blob, written from the project's callers.
namespace java.sql
{
	public interface Blob
	{
	}
}
