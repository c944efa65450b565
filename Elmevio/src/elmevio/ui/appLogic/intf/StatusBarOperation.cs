/*
 * Status bar: creates new info and operation instances, and sets the ServerState and page
 * information text.
 */
namespace elmevio.ui.appLogic.intf
{
	using elmevio.logic.intf.appliers;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface StatusBarOperation
	{
		StatusBarInformationInstance getNewInfoInstance();
		StatusBarOperationInstance getNewInstance();
		void setServerState(ServerState serverState);
		void setPageInfo(string info);	
	}
}
