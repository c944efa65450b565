/*
 * Declares one page lookup. From ReportWithData, an RSLinePtr, a page number and count, PageBreaks
 * and the header/footer edit flag, it returns a PageWithNextBreak.
 */
using com.ms.vjsharp.cor;
using PageBreaks = elmevio.sybelia.intf.types.PageBreaks;
using PageWithNextBreak = elmevio.sybelia.intf.types.PageWithNextBreak;
using ReportWithData = elmevio.sybelia.intf.types.ReportWithData;
using RSLinePtr = elmevio.reportschema.RSLinePtr;

namespace elmevio.sybelia.intf
{
	
	/// <summary>Intermediate cache for creating one page with line ptrs.</summary>
	[JavaInterface]
	public interface SybeliaDocCache
	{
		PageWithNextBreak getPage(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, 
			PageBreaks pbreaks, bool editHeaderFooter);
	}
}
