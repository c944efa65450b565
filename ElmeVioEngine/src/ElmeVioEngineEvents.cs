/*
 * Defines the COM event interface that carries Quit to clients, and the delegate type that event
 * uses.
 */
using System;
using System.Runtime.InteropServices;

namespace elmevio.engine
{
	[ComVisible(true)]
	[Guid("FEF1F2F4-000D-4ecf-B448-202D44B7CF6C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ElmeVioEngineEvents
	{
		[DispId(1)] void Quit();
	}

	[ComVisible(false)]
	public delegate void QuitHandler();
}
