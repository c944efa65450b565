/*
 * Declares a dialog's lifecycle: set its content, optionally with a default button and focus
 * target, attach a CloseHandler, show it modally over a ParentComp, focus it and close it.
 */
using System.Windows.Forms;

using com.ms.vjsharp.cor;

using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]
	public interface DialogHandle
	{		
		void close();
		void setComp(Comp comp);
		void setCloseHandler(CloseHandler handler);
		void showModal(ParentComp parentComp, bool escapable);
		void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull);
		void focus();
	}
}
