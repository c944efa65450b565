// Stand-in for the Visual J# runtime (vjslib): java.util.AbstractSequentialList, written from the project's callers.
namespace java.util
{
	public abstract class AbstractSequentialList : AbstractList
	{
	}
}
