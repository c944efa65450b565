/*
 * Sends a bug report with an address, subject, body and exception.
 */
namespace elmevio.ui.appLogic.intf
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface MailSender
	{
		void sendBugReport(String address, String subject, String defaultBody, java.lang.Exception exc);
	}
}
