// Stand-in for the Visual J# runtime (vjslib): java.util.Set, written from the project's callers.
namespace java.util
{
	public interface Set : Collection
	{
	}
}
