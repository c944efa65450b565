/*
 * Declares a holder that exposes an ocean.models Model together with a ModelMMSimple command sink.
 */
using com.ms.vjsharp.cor;


using elmevio.ui.lang;

using ocean.models;

namespace elmevio.ui.appLogic.models.proxyintf
{
	[JavaInterface]
	public interface ModelProxy
	{
		Model getModel();
		ModelMMSimple getMM();
	}
}
