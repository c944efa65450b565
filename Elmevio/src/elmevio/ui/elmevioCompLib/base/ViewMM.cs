/*
 * Declares the callbacks a report view sends to its logic: size changes, mouse and keyboard
 * events, drag-and-drop progress, scrolling, auto-scroll and context-menu closing. Pnt is aliased
 * explicitly to the logic.intf.types Pnt.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.logic.intf.types;

using elmevio.ui.elmevioCompLib.types;
using Pnt = elmevio.logic.intf.types.Pnt;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]
	public interface ViewMM
	{
		void setSize(int width, int height);
		void processMouseEvent(ELMouseEvent @event);
		void processKeyEvent(ELKeyboardEvent @event);
		
		bool dropEnter();
		
		/// <summary>
		/// dragStart returns a DragStartResult, and the inside and outside stop callbacks each
		/// carry a delete flag.
		/// </summary>
		DragStartResult dragStart(Loc loc, bool special);
		void dndMove(Loc loc);
		void dndExit();
		void dndCancel();
		void dndStopInside(Loc loc, bool delete);
		void dropStopOutside(bool delete);
		
		void scrollVertical(int px);
		
		void setRewindBase(Pnt pntOrNull);
		/// <summary>
		/// The pixel amount here is a boxed java.lang.Integer named as possibly null, unlike the
		/// int in scrollVertical.
		/// </summary>
		void scrollVerticalContinuously(java.lang.Integer pxOrNull);
		void setAutoScroll(AutoScroll autoScroll);
		
		void mouseDraggedCancel();
		
		void contextMenuClosed(Pnt loc);
	}
}
