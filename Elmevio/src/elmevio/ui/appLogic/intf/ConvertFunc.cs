/*
 * Report conversions to XLS and HTML, HTML import, and two grid/iter change checks. The checks
 * return java.lang.Boolean, a reference type that may be null.
 */
namespace elmevio.ui.appLogic.intf
{
	using reportschema;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.convertschema ;
	using elmevio.renderschema ;
	using elmevio.reportschema.document ;
	
	[JavaInterface()]
	public interface ConvertFunc
	{
		ConvertCell tryConvertReportToXLS() ;
		HTMLPage tryConvertReportToHtml(String imgsDir) ;
		ReportSchema tryImportHtml(HtmlData htmlData) ;
		java.lang.Boolean tryCanChangeGridToIter();
		java.lang.Boolean tryCanChangeIterToGrid();
	}
}
