/*
 * Dialog that chooses fields of a named entity, shaped by four bool flags, and returns a
 * SelectedEntityFieldArray.
 */
namespace elmevio.ui.appLogic.dialogs
{
	using reportschema.clipboard;
	using com.ms.vjsharp.cor;
	using elmevio.reportschema.clipboard ;
	
	[JavaInterface()]
	public interface SelectEntityFieldDialog
	{
		SelectedEntityFieldArray tryGetSelectEntityFieldsDialog(string entityName, bool save, bool special, bool cropToUFN, bool favourites);
	}
}
