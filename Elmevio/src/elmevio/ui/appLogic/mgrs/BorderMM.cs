/*
 * Declares the border commands a caller can issue: a BorderModify, a BorderLineModify change, or a
 * toggle of one BorderQualifier.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.ui.lang;
using elmevio.logic.intf.types;

namespace elmevio.ui.appLogic.mgrs
{
	[JavaInterface]
	public interface BorderMM
	{
		void modifyBorder(BorderModify mod);
		void changeBorderLine(BorderLineModify line);
		void toggleBorder(BorderQualifier border);
	}
}
