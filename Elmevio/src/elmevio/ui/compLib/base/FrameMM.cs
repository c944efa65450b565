/*
 * Declares the closing callback a frame reports to; CompsFactory.createFrame takes it.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]
	public interface FrameMM
	{
		void closing();
	}
}
