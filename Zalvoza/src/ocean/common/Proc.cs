/*
 * Declares a parameterless action, which ProcDispatcher and WinFormsQueue accept for running.
 */
namespace ocean.common
{
	public interface Proc
	{ 
		void run();
	}
}
