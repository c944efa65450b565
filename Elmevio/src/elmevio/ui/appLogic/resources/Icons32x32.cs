/*
 * Index constants CONT_SCROLL and APP_MAIN_ICON, numbered 0 and 1.
 */
namespace elmevio.ui.appLogic.resources {
	public class Icons32x32 {
		public const int CONT_SCROLL = 0;

		public const int APP_MAIN_ICON = 1;
	}
}
