/*
 * Declares one entry point that applies a FontModifyCmd from the types namespace.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

namespace elmevio.ui.appLogic.mgrs
{
	[JavaInterface]
	public interface FontModifyMM
	{
		void modify(types.FontModifyCmd cmd);
	}
}
