/*
 * Status bar slot that shows an error or nothing.
 */
namespace elmevio.ui.appLogic.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface StatusBarInformationInstance
	{
		void showError(string error);
		void showNone();
	}
}
