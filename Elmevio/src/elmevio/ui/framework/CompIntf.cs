/*
 * Declares a component that exposes its WinForms Control, accepts bounds as a Rect and offers a
 * preferred-size Model.
 */
using System.Windows.Forms;

using elmevio.ui.framework.types;

using ocean.models;

namespace elmevio.ui.framework
{
	public interface CompIntf
	{
		Control getNativeComp();
		void setBounds(Rect rect);
		Model getPreferredSizeModel();
	}
}
