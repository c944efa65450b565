/*
 * Groups two nested interfaces: one invokes a paired message under an id, the other undoes by that
 * id.
 */
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.undo
{
	public interface UndoMMs
	{
	    public interface Invoke
	    {
			void invoke(ImmPair invokeMsg, string id);
	    }
	    public interface Undo
	    {
			void undo(string id);
	    }
	}
}
