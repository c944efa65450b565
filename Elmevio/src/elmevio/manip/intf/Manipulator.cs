/*
 * Groups nineteen manipulation interfaces behind one object, with one getter for each. Callers
 * reach the text, selection, style, table, chart and other operation sets from it.
 */
namespace elmevio.manip.intf
{
	public interface Manipulator
	{
		TextManip getTextManip();
		SelManip getSelManip();
		StyleManip getStyleManip();
		ColumnWidthManip getColumnWidthManip();
		HeaderManip getHeaderManip();
		TableManip getTableManip();
		ContentModifiersManip getContentModifiersManip();
		ExpressionManip getExpressionManip();
		GridVsIterManip getGridVsIterManip();
		EntityManip getEntityManip();
		/// <summary>
		/// The folio getter's return type is ExprMakerManip.
		/// </summary>
		ExprMakerManip getFolioManip();
		CaretManip getCaretManip();
		GroupByManip getGroupManip();
		GridManip getGridManip();
		DataManip getDataManip();
		PageHeadresManip getPageHeadresManip();
		RptLinksManip getRptLinksManip();
		ChartManip getChartManip();
		ImageManip getImageManip();
	}
}
