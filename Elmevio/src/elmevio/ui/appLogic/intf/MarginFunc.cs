/*
 * Retrieves the table grid margin as an RSMargin.
 */
namespace elmevio.ui.appLogic.intf
{
	using com.ms.vjsharp.cor;
	using elmevio.reportschema.document ;
	
	[JavaInterface()]
	public interface MarginFunc
	{
		RSMargin tryGetTableGridMargin() ;
	}
}
