/*
 * Declares the thirteen chart events a .NET caller can subscribe to; ChartEvents_EventProvider
 * implements them by advising or unadvising sinks on a COM connection point.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComVisible(false) keeps this interface out of COM registration, while the TypeLibType flags
	/// describe it as dual, dispatchable and non-extensible.
	/// </summary>
	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ChartEvents_Event
	{
		event ChartEvents_ActivateEventHandler Activate;
		event ChartEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
		event ChartEvents_BeforeRightClickEventHandler BeforeRightClick;
		event ChartEvents_CalculateEventHandler Calculate;
		event ChartEvents_DeactivateEventHandler Deactivate;
		event ChartEvents_DragOverEventHandler DragOver;
		event ChartEvents_DragPlotEventHandler DragPlot;
		event ChartEvents_MouseDownEventHandler MouseDown;
		event ChartEvents_MouseMoveEventHandler MouseMove;
		event ChartEvents_MouseUpEventHandler MouseUp;
		event ChartEvents_ResizeEventHandler Resize;
		event ChartEvents_SelectEventHandler Select;
		event ChartEvents_SeriesChangeEventHandler SeriesChange;
	}
}
