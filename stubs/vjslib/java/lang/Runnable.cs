// Stand-in for the Visual J# runtime (vjslib): java.lang.Runnable, written from the project's callers.
namespace java.lang
{
	public interface Runnable
	{
		void run();
	}
}
