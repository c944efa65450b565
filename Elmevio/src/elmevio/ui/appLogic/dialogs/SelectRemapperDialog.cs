/*
 * Dialog that picks from a DataRemapperArray and returns a SelectedRemapperArray.
 */
namespace elmevio.ui.appLogic.dialogs
{
	using elmevio.reportschema;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface SelectRemapperDialog
	{
		SelectedRemapperArray trySelectRemapper(DataRemapperArray remaper) ;
	}
}
