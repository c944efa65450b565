/*
 * Retrieves the image size.
 */
namespace elmevio.ui.appLogic.intf
{
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	
	[JavaInterface()]
	public interface ImageFunc
	{
		ImageSize tryGetImageSize() ;
	}
}
