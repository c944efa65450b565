/*
 * Filter queries: the filter expressions, the fields available for filtering, and the current
 * expression.
 */
namespace elmevio.ui.appLogic.intf
{
	using logic.intf.types;
	using java.lang;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	
	[JavaInterface()]
	public interface FilterFunc
	{
		FilterExprsOption tryGetFilterExpr() ;
		FilterAvailableFields tryGetAvailableFilds() ;
		ValueRefExpr tryGetCurrentExprForFilter() ;
	}
}
