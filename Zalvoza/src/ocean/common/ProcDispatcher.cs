/*
 * Declares where a Proc is posted; WinFormsQueue implements it on a control's thread.
 */
namespace ocean.common
{
	public interface ProcDispatcher
	{
		void postProc(Proc proc);
	}
}
