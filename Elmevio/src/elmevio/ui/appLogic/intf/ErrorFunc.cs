/*
 * Error handling: build a UserError from an ElmevioError and its exception, or throw or show the
 * error, chosen by the Boolean flag.
 */
namespace elmevio.ui.appLogic.intf
{
	using appLogic.intf.types;
	using ocean.common;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.ui.appLogic.intf.types ;
	
	[JavaInterface()]
	public interface ErrorFunc
	{
		UserError getError(ElmevioError error, java.lang.Exception baseException) ;
		void throwOrShow(ElmevioError error, java.lang.Exception baseException, Boolean throwException);
	}
}
