/*
 * Declares undo and redo attempts, each with its own may-check, plus Runnable listeners.
 */
namespace zalvoza.ocean.undo
{
	public interface Undoer
	{
		void addListener(java.lang.Runnable r);

		void tryUndo();

		void tryRedo();


		bool mayUndo();

		bool mayRedo();
	}
}
