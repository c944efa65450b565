/*
 * Group-by helpers: the current GroupByExpr, whether its base reference can change, and a
 * GroupByExpr built from the selection.
 */
namespace elmevio.ui.appLogic.intf
{
	using odl.intf.types.query;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.datatypes ;
	using elmevio.odl.intf.types.erschema ;
	using elmevio.odl.intf.types.query ;
	
	[JavaInterface()]
	public interface GroupByFunc
	{
		GroupByExpr tryGetGroupByExpr() ;
		java.lang.Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr) ;
		GroupByExpr tryGetGroupItemsFromSelection() ;
	}
}
