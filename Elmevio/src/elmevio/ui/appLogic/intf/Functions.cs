/*
 * Single access point that returns each of sixteen functional interfaces, from expression and
 * entity handling to errors and images.
 */
namespace elmevio.ui.appLogic.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface Functions
	{
		ExpressionFunc getExpressionFunc();
		EntityFunc getEntityFunc();
		ConvertFunc getConvertFunc();
		FilterFunc getFilterFunc();
		PrintFunc getPrintFunc();
		RemapperFunc getRemapperFunc();
		ReportParamsFunc getReportParamsFunc();
		SelFunc getSelFunc();
		SortFunc getSortFunc();
		StyleFunc getStyleFunc();
		ExprTextFunc getExprTextFunc();
		GroupByFunc getGroupByFunc();
		SearchFunc getSearchFunc();
		MarginFunc getMarginFunc();
		ErrorFunc getErrorFunc();
		ImageFunc getImageFunc();
	}
}
