/*
 * Declares two reporting paths: a plain error message string, and a java.lang.Exception passed on
 * for a bug report.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;


namespace elmevio.ui.appLogic.models.proxyintf
{
	[JavaInterface]
	public interface ErrorHandler
	{
		void notify(String error);
		void notifyBugReport(java.lang.Exception exc);
	}
}
