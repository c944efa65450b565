/*
 * Declares layout for two element kinds. tryLayoutPar has exactly the parameters of
 * ParLayouter.tryLayout and the same SingleParRgn result, while layoutChart turns a ChartWithData
 * into a VChartRgn.
 */
using com.ms.vjsharp.cor;

namespace elmevio.sybelia.layout.@base
{
	
	using LayDim = elmevio.sybelia.layout.typeset.LayDim;
	using LParLinePtr = elmevio.sybelia.layout.types.LParLinePtr;
	using SingleParRgn = elmevio.sybelia.layout.types.SingleParRgn;
	using ParSelAccessor = elmevio.sybelia.data.formating.ParSelAccessor;
	using ParLinePtr = elmevio.reportschema.ParLinePtr;
	using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
	using FontMS = elmevio.sybelia.fontms.FontMS;
	using ChartWithData = elmevio.sybelia.chart.intf.types.desc.ChartWithData;
	using VChartRgn = elmevio.sybelia.chart.intf.types.doc.VChartRgn;
	
	[JavaInterface]
	public interface ElemLayouter
	{
		SingleParRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, 
			LParLinePtr nextBreakOrNull, bool showHidden);

		/// <summary>
		/// Charts receive a FontMS instead of the LayDim and ParSelAccessor that paragraphs get.
		/// </summary>
		VChartRgn layoutChart(ChartWithData chart, FontMS fms);
	}
}
