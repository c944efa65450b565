/*
 * File handling for a reposed report: save an ElmevioGrs, close with an exit flag and a Boolean
 * result, and read a ReposedReport from an FSPath.
 */
namespace elmevio.ui.appLogic.intf
{
	using reportschema.fileFormat;
	using reportschema.repository;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.appliers ;
	using elmevio.reportschema.fileFormat ;
	using elmevio.reportschema.repository ;
	
	[JavaInterface()]
	public interface ReposedReportFileHandler
	{
		void saveGrs(ElmevioGrs grs);
		Boolean close(Boolean isExit) ;
		ReposedReport tryReadFromGrs(FSPath path) ;
	}
}
