/*
 * Declares connecting to a subject object, exposing a ModelMMSimple and disposing, where dispose
 * returns an Object.
 */
using System;

using com.ms.vjsharp.cor;


using elmevio.ui.lang;

namespace elmevio.ui.appLogic.models.proxyintf
{
	[JavaInterface]
	public interface Applier
	{
		void connect(Object subject);	
		ModelMMSimple getMM();
		Object dispose();		
	}
}
