// Stand-in for the Visual J# runtime (vjslib): java.io.Serializable, written from the project's callers.
namespace java.io
{
	public interface Serializable
	{
	}
}
