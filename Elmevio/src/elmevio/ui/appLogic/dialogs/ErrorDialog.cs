/*
 * Shows an error from title and message Models, or for a failed operation.
 */
namespace elmevio.ui.appLogic.dialogs
{
	using ocean.models;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface ErrorDialog
	{
		void show(Model titleM, Model messageM);		
		void showOperationFailed();		
	}
}
