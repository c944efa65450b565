/*
 * Selection queries: whether a location is inside, whether the grid is selected, the selection
 * itself, clipboard data and context, chart descriptions, an ExtendedEnv for a base reference, the
 * anchor, and font availability. Results typed java.lang.Boolean are references, so they may be
 * null as well as true or false.
 */
namespace elmevio.ui.appLogic.intf
{
	using appLogic.intf.types;
	using logic.intf.types;
	using odl.intf.types.erschema;
	using odl.intf.types.query;
	using reportschema;
	using reportschema.document;
	using reportschema.clipboard;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	using elmevio.odl.intf.types.query ;
	using elmevio.reportschema ;
	using elmevio.reportschema.document ;
	
	[JavaInterface()]
	public interface SelFunc
	{
		java.lang.Boolean tryIsInside(Loc location) ;
		RSClipboard tryGetSelection() ;
		java.lang.Boolean tryIsInsideGridOrIter();
		java.lang.Boolean tryIsGridSelected() ;
		RSClipboardData tryGetClipboardData() ;
		ClipContextOption tryGetClipboardDataContext() ;
		ChartDesc tryGetCurrentChartDesc() ; 
		ChartDesc tryCreateChartDescFromGrid() ; 
		ExtendedEnv tryGetExprEnvForBaseRef(String baseRef) ;
		RSAnchorData tryGetAnchor();
		java.lang.Boolean tryGetIsFontAvailable();
	}
}
