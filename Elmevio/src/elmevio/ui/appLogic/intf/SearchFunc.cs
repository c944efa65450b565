/*
 * Text search with direction, case and data-scope flags.
 */
namespace elmevio.ui.appLogic.intf
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface SearchFunc
	{
		java.lang.Boolean tryIsFound(String text, Boolean dirFwd, Boolean caseSens, Boolean searchInData) ;
	}
}
