/*
 * Looks up the user data directory and the system fonts directory.
 */
namespace elmevio.ui.appLogic.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface SystemPathsRetrieverIntf
	{
		string getUserDataDir();
		string tryGetSystemFontsDir();
	}
}
