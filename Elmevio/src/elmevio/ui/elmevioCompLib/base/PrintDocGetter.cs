/*
 * Declares the print dialog's source of a PrintDoc and its RenderDocDim, with an availability
 * check and begin and end printing notifications.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using elmevio.ui.framework.types;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]
	public interface PrintDocGetter
	{
		PrintDoc tryGetPrintDoc();
		RenderDocDim tryGetDim();
		void beginPrinting();
		void endPrinting();
		bool isPrintDocAvailable();
	}
}
