/*
 * Acts only while a report is shown. It offers the current first page as a 1-based number, and on
 * OK turns the entered number back into a 0-based index for the viewport. Invalid text shows an
 * error and reopens the form with the text kept.
 */
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Edit › Go to › Page: a page number from 1 to the page count; the view moves there.
	/// </summary>
	public class SelectPageDialog
	{
		public static void tryShowAndApply(AppComp app)
		{
			ViewportDoc vd = (ViewportDoc)app.getViewportM().get();
			if (!vd.isShown()) {
				return;
			}
			Viewport v = vd.asShown();
			int pages = v.getRenderView().getPagesCount();
			Dictionary d = app.getDictionary();
			// The page index is 0-based, so index 4 shows as "5".
			SimpleModel pageSM = new SimpleModel((v.getFirstPageNo() + 1).ToString());
			Panel form = FormDialogHelper.createForm();
			FormDialogHelper.addText(form, app.getCFactory(), d.getSelectPageMsg(), pageSM);
			while (FormDialogHelper.show(app.getParentComp(), app.getCFactory(), d.getSelectPageName(), form, d)) {
				// With 10 pages, "7" passes the 1..10 check and sets index 6, while "0" or "11"
				// gives null.
				java.lang.Integer page = FormDialogHelper.tryParseInt(pageSM, 1, pages);
				if (page != null) {
					app.getViewportMM().setUserPage(page.intValue() - 1);
					return;
				}
				FormDialogHelper.showError(app.getParentComp(), app.getCFactory(), d.getSelectPageName(), d.getSelectPageMsg(), d);
			}
		}
	}
}
