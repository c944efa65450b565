/*
 * Declares a single untyped command sink: invoke accepts any Object as its command.
 */
using System;

using com.ms.vjsharp.cor;


using elmevio.ui.lang;

namespace elmevio.ui.appLogic.models.proxyintf
{
	[JavaInterface]
	public interface ModelMMSimple
	{
		void invoke(Object cmd);
	}
}
