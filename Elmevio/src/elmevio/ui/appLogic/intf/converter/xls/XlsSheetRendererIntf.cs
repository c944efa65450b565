/*
 * XLS output of a ConvertCell: render it to a file, show it, or get its bytes as sbyte[], plus
 * open and generate availability checks.
 */
namespace elmevio.ui.appLogic.intf.converter.xls
{
	using elmevio.convertschema;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface XlsSheetRendererIntf
	{
		XlsResult renderSheet(ConvertCell cell, string filename);
		void showSheet(ConvertCell cell);
		bool isOpenAvailable();
		bool isGenerateAvailable();
		sbyte[] getSheet(ConvertCell cell);
	}
}
