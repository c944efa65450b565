/*
 * One status bar operation: set its info text or mark it done.
 */
namespace elmevio.ui.appLogic.intf
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface StatusBarOperationInstance
	{
		void setOperationInfo(String info);
		void setOperationDone() ;
	}
}
