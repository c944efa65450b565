/*
 * Declares a handle that gives access to its Comp and disposes it.
 */
using System.Windows.Forms;

namespace elmevio.ui.framework
{
	public interface CompHandle
	{	
		void dispose();
		Comp getComp();
	}
}
