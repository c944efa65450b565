/*
 * Reads the current zoom from the configuration to preset the form: a kind model for the three
 * radio choices and a text model for the percentage. On OK the chosen kind becomes a Zoom, which
 * is applied to the viewport and then stored in the configuration. A percentage outside 10..500
 * shows an error and the form opens again.
 */
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// View › Zoom: the page width, the whole page or a percentage (10 to 500). The view shows
	/// it and the configuration keeps it.
	/// </summary>
	public class ZoomDialog
	{
		/// <summary>
		/// These values are stored in kindSM by the radio choices, and == compares string contents
		/// in C#.
		/// </summary>
		private const string PAGE_WIDTH = "pageWidth";
		private const string ALL_PAGE = "allPage";
		private const string PERCENT = "percent";

		public static void tryShowAndApply(AppComp app)
		{
			Dictionary d = app.getDictionary();
			elmevio.config.Zoom current = ((elmevio.config.FullConfig)app.getConfigM().get()).getConfig().getVisualFlags().getZoom();
			SimpleModel kindSM = new SimpleModel(current.isPageWidth() ? PAGE_WIDTH : current.isAllPage() ? ALL_PAGE : PERCENT);
			// A normal factor of 1.25 shows as "125"; the other kinds start the text at "100".
			SimpleModel percentSM = new SimpleModel(current.isNormal() ? ((int)System.Math.Round(current.asNormal() * 100)).ToString() : "100");
			Panel form = FormDialogHelper.createForm();
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getPageWidthZoom(), kindSM, PAGE_WIDTH);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getAllPageZoom(), kindSM, ALL_PAGE);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getSelectZoomMsg(), kindSM, PERCENT);
			FormDialogHelper.addText(form, app.getCFactory(), d.getZoomAppmenu(), percentSM);
			while (FormDialogHelper.show(app.getParentComp(), app.getCFactory(), d.getSelectZoomDialogName(), form, d)) {
				Zoom zoom;
				string kind = (string)kindSM.get();
				if (kind == PAGE_WIDTH) {
					zoom = Zoom.createPageWidth();
				} else if (kind == ALL_PAGE) {
					zoom = Zoom.createAllPage();
				} else {
					java.lang.Integer p = FormDialogHelper.tryParseInt(percentSM, 10, 500);
					if (p == null) {
						FormDialogHelper.showError(app.getParentComp(), app.getCFactory(), d.getSelectZoomDialogName(), d.getSelectZoomMsg(), d);
						// Reopens the form with the user's choice and text kept.
						continue;
					}
					// For example, 150 gives a factor of 1.5.
					zoom = Zoom.createNormal(p.intValue() / 100.0);
				}
				app.getViewportMM().setZoom(zoom);
				app.getConfigMM().configSetZoom(elmevio.ui.appLogic.helpers.ConfigHelper.convertToConf(zoom));
				return;
			}
		}
	}
}
