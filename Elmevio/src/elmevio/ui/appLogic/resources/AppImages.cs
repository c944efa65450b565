/*
 * Index constants for application images; LOGO_HORIZ, 0, is the only one.
 */
namespace elmevio.ui.appLogic.resources {
	public class AppImages {
		public const int LOGO_HORIZ = 0;
	}
}
