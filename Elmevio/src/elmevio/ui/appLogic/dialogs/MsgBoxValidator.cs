/*
 * Decides whether a MsgBoxResult is acceptable.
 */
namespace elmevio.ui.appLogic.dialogs
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface MsgBoxValidator
	{
		bool isValid(MsgBoxResult result);
	}
}
