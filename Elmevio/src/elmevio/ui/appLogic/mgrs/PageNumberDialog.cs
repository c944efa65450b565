/*
 * Asks where and how to place a page number, then inserts it. Radio choices and check boxes are
 * bound to four SimpleModels, which start as footer, centre, first page on and last page on. When
 * the form is confirmed, the model values are turned into the logic's place, alignment and
 * first/last types and sent in one doInsertPageNumberProc call.
 */
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Insert › Page number: header or footer, left, centre or right, and whether the first and
	/// the last page get the number too.
	/// </summary>
	public class PageNumberDialog
	{
		/// <summary>
		/// These strings are only the values stored in the alignment model. The == comparisons
		/// below compare C# string contents.
		/// </summary>
		private const string LEFT = "left";
		private const string CENTER = "center";
		private const string RIGHT = "right";

		public static void tryShowAndApply(AppComp app)
		{
			Dictionary d = app.getDictionary();
			// TRUE means header and FALSE means footer. Starting with FALSE preselects the footer.
			SimpleModel placeSM = new SimpleModel(java.lang.Boolean.FALSE);
			SimpleModel alignSM = new SimpleModel(CENTER);
			SimpleModel firstSM = new SimpleModel(java.lang.Boolean.TRUE);
			SimpleModel lastSM = new SimpleModel(java.lang.Boolean.TRUE);
			Panel form = FormDialogHelper.createForm();
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getInsertPageNumberPlaceHeader(), placeSM, java.lang.Boolean.TRUE);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getInsertPageNumberPlaceFooter(), placeSM, java.lang.Boolean.FALSE);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getInsertPageNumberAlignLeft(), alignSM, LEFT);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getInsertPageNumberAlignCenter(), alignSM, CENTER);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getRightAlign(), alignSM, RIGHT);
			FormDialogHelper.addCheck(form, app.getCFactory(), d.getInsertPageNumberFirst(), firstSM);
			FormDialogHelper.addCheck(form, app.getCFactory(), d.getInsertPageNumberLast(), lastSM);
			// When show returns false (the form was cancelled), nothing is inserted.
			if (!FormDialogHelper.show(app.getParentComp(), app.getCFactory(), d.getInsertPageNumberDialog(), form, d)) {
				return;
			}
			PageNumberPlace place = ((java.lang.Boolean)placeSM.get()).booleanValue() ? PageNumberPlace.createHeader() : PageNumberPlace.createFooter();
			string a = (string)alignSM.get();
			// Only LEFT and RIGHT are matched; any other value, including the CENTER default,
			// gives centre alignment.
			PageNumberAlign align = a == LEFT ? PageNumberAlign.createLeft() : a == RIGHT ? PageNumberAlign.createRight() : PageNumberAlign.createCenter();
			FirstLastInsertPgNr firstLast = FirstLastInsertPgNr.create(((java.lang.Boolean)firstSM.get()).booleanValue(), ((java.lang.Boolean)lastSM.get()).booleanValue());
			app.getLogicMM().doInsertPageNumberProc(place, align, firstLast);
		}
	}
}
