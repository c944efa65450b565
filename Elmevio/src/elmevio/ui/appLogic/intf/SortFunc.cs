/*
 * Retrieves the sort order and the fields available for sorting.
 */
namespace elmevio.ui.appLogic.intf
{
	using odl.intf.types.query;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.query ;
	
	[JavaInterface()]
	public interface SortFunc
	{
		SortOrderOption tryGetSortOrder() ;
		SortAvailableFields tryGetAvailableFields() ;
	}
}
