/*
 * Declares a close callback that returns a bool; DialogHandle.setCloseHandler accepts one.
 */
using com.ms.vjsharp.cor;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]
	public interface CloseHandler
	{
		bool close();
	}
}
