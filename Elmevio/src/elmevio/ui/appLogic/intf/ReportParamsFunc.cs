/*
 * Looks up data mappings for RSEntityParams and the active LinkedReposedReport.
 */
namespace elmevio.ui.appLogic.intf
{
	using reportschema;
	using reportschema.document;
	using com.ms.vjsharp.cor;
	using elmevio.reportschema ;
	using elmevio.reportschema.document ;
	
	[JavaInterface()]
	public interface ReportParamsFunc
	{
		DataRemapperArray tryGetMappings(RSEntityParams @params) ;	
		LinkedReposedReport tryGetActiveLinkedReport() ;
	}
}
