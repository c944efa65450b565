// Stand-in for the Visual J# runtime (vjslib): java.util.EventListener, written from the project's callers.
namespace java.util
{
	public interface EventListener
	{
	}
}
