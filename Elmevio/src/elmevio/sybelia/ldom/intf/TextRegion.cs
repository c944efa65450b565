/*
 * The shared view of paragraph and chart regions: indexed text lines, a ContentElemRegion parent,
 * and par/chart checks and casts.
 */
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.ldom.intf
{
	[JavaInterface]
	[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
	public interface TextRegion:Region
	{
		bool isPar();
		bool isChart();
		LDOM.ParRegion asPar();
		LDOM.ChartRegion asChart();
		LDOM.ContentElemRegion getParent();
		LDOM.TextLineRegion getLine(int ix);
	}
}
