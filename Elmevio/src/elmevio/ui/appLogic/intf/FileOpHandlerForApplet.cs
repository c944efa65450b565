/*
 * Applet file handling of an ElmevioGrs: save, save-as with its support flag, reload, and
 * askForSave, plus the ErrorFunc to use.
 */
namespace elmevio.ui.appLogic.intf
{
	using reportschema;
	using reportschema.fileFormat;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.reportschema.fileFormat ;
	
	[JavaInterface()]
	public interface FileOpHandlerForApplet
	{
		void saveGrs(ElmevioGrs grs);
		void saveGrsAs(ElmevioGrs grs);
		Boolean isSaveAsSupported();
		ElmevioGrs tryReloadGrs();
		void setErrorFunc(ErrorFunc errorFunc);
		Boolean askForSave();
	}
}
