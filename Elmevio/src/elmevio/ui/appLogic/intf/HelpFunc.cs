/*
 * Help display for a language, with reachability checks and disposal.
 */
namespace elmevio.ui.appLogic.intf
{
	using ocean.models;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface HelpFunc
	{
		bool helpResourceReachable(string lang);
		bool canShowHelp();
		void showHelp(Model title, string lang);
		void dispose();
	}
}
