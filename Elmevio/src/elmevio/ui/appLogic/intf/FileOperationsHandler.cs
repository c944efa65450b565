/*
 * File access that reads and saves ElmevioGrs, ElmevioUfn, repository and Configuration files, and
 * reads DataReport and HTML. Reads and saves take an FSPath. The existence, permission, creation
 * and canonical-path members take plain String paths.
 */
namespace elmevio.ui.appLogic.intf
{
	using reportschema;
	using reportschema.fileFormat;
	using reportschema.repository;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.config ;
	using elmevio.convertschema ;
	using elmevio.reportschema.document ;
	using elmevio.reportschema.fileFormat ;
	using elmevio.reportschema.repository ;
	using elmevio.ui.compLib.types ;
	using FSPath = elmevio.ui.compLib.types.FSPath;
	
	[JavaInterface()]
	public interface FileOperationsHandler
	{
		ElmevioGrs tryReadGrs(FSPath path) ;
		Boolean saveGrs(FSPath path, ElmevioGrs grs) ;
		ElmevioUfn tryReadUfn(FSPath path) ;
		Boolean saveUfn(FSPath path, ElmevioUfn ufn) ;
		DataReport tryReadDataReport(FSPath path) ;
		ReportRepositoryFile tryReadRepository(FSPath path) ;
		Boolean saveRepository(FSPath path, ReportRepositoryFile repository) ;
		String getFileSeparator() ;
		Boolean canWrite(String path) ;
		Boolean canRead(String path) ;
		Boolean fileExists(String path) ;
		void setErrorFunc(ErrorFunc errorFunc) ;
		Boolean createNewFile(String path) ;
		HtmlData tryParseHTML(FSPath path) ;
		String tryGetCanonicalPath(String path) ;
		Configuration tryReadConfig(FSPath path) ;
		Boolean saveConfig(FSPath path, Configuration conf) ;
	}
}
