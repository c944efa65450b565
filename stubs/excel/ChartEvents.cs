// Plain stand-in for Excel automation (Microsoft.Office.Interop.Excel), written from the project's callers:
// the chart event delegates and the sink helper that Elmevio's ChartEvents_EventProvider advises on a connection point.
// No Excel runs here to raise the events, so the delegates carry no event arguments and the sink only holds them.
namespace Microsoft.Office.Interop.Excel
{
	public delegate void ChartEvents_ActivateEventHandler();
	public delegate void ChartEvents_BeforeDoubleClickEventHandler();
	public delegate void ChartEvents_BeforeRightClickEventHandler();
	public delegate void ChartEvents_CalculateEventHandler();
	public delegate void ChartEvents_DeactivateEventHandler();
	public delegate void ChartEvents_DragOverEventHandler();
	public delegate void ChartEvents_DragPlotEventHandler();
	public delegate void ChartEvents_MouseDownEventHandler();
	public delegate void ChartEvents_MouseMoveEventHandler();
	public delegate void ChartEvents_MouseUpEventHandler();
	public delegate void ChartEvents_ResizeEventHandler();
	public delegate void ChartEvents_SelectEventHandler();
	public delegate void ChartEvents_SeriesChangeEventHandler();

	/// <summary>One sink per added handler: its Advise cookie and the one delegate it was added for.</summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ChartEvents_SinkHelper
	{
		public int m_dwCookie;
		public ChartEvents_ActivateEventHandler m_ActivateDelegate;
		public ChartEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
		public ChartEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
		public ChartEvents_CalculateEventHandler m_CalculateDelegate;
		public ChartEvents_DeactivateEventHandler m_DeactivateDelegate;
		public ChartEvents_DragOverEventHandler m_DragOverDelegate;
		public ChartEvents_DragPlotEventHandler m_DragPlotDelegate;
		public ChartEvents_MouseDownEventHandler m_MouseDownDelegate;
		public ChartEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public ChartEvents_MouseUpEventHandler m_MouseUpDelegate;
		public ChartEvents_ResizeEventHandler m_ResizeDelegate;
		public ChartEvents_SelectEventHandler m_SelectDelegate;
		public ChartEvents_SeriesChangeEventHandler m_SeriesChangeDelegate;
	}
}
