/*
 * Retrieves a border style as a BorderModify.
 */
namespace elmevio.ui.appLogic.intf
{
	using logic.intf.types;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	
	[JavaInterface()]
	public interface StyleFunc
	{
		BorderModify tryGetBorderStyle() ;
	}
}
