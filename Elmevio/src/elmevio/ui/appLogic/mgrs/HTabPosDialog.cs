/*
 * Shows a form for the report's default tab size and one optional tab stop with its alignment,
 * then sends both in a single HTabSettingsModify. It returns at once when the document has no
 * logic state. The form is shown repeatedly: unparsable text gives an error and a new showing with
 * the user's text kept, a valid entry is applied once, and a false result from show ends the
 * method without changes.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Format › Tabulation: the report's default tab size and, optionally, a tab stop to add at
	/// the caret's paragraph with its alignment.
	/// </summary>
	public class HTabPosDialog
	{
		/// <summary>
		/// Values that the three alignment choices store in alignSM.
		/// </summary>
		private const string LEFT = "left";
		private const string CENTER = "center";
		private const string RIGHT = "right";

		public static void tryShowAndApply(AppComp app)
		{
			DocumentLogicState state = ((LogicDoc)app.getLogicDocM().get()).getDocumentLogicState();
			if (!state.isLogic()) {
				return;
			}
			ReportSchema rs = state.asLogic().getState().getReport();
			Dictionary d = app.getDictionary();
			SimpleModel defSM = new SimpleModel(FormDialogHelper.printMm(rs.getDefHTabSize(), d));
			// Empty position text means no tab stop is added.
			SimpleModel posSM = new SimpleModel("");
			SimpleModel alignSM = new SimpleModel(LEFT);
			Panel form = FormDialogHelper.createForm();
			FormDialogHelper.addText(form, app.getCFactory(), d.getDefHtabSizeName(), defSM);
			FormDialogHelper.addText(form, app.getCFactory(), d.getHtabPosition(), posSM);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getHtabAlignLeft(), alignSM, LEFT);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getHtabAlignCenter(), alignSM, CENTER);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getHtabAlignRight(), alignSM, RIGHT);
			while (FormDialogHelper.show(app.getParentComp(), app.getCFactory(), d.getHtabPosDialogName(), form, d)) {
				Length def = FormDialogHelper.tryParseMm(defSM, d);
				if (def == null) {
					FormDialogHelper.showError(app.getParentComp(), app.getCFactory(), d.getHtabPosDialogName(), d.getHtabDefSizeIncorrect(), d);
					// The form's models keep the typed text, so the next showing presents the same
					// input.
					continue;
				}
				HTabPosModify posOrNull = null;
				// Whitespace-only text counts as empty, so only the default size is sent and
				// posOrNull stays null.
				if (((string)posSM.get()).Trim().Length > 0) {
					Length pos = FormDialogHelper.tryParseMm(posSM, d);
					if (pos == null) {
						FormDialogHelper.showError(app.getParentComp(), app.getCFactory(), d.getHtabPosDialogName(), d.getHtabPosition(), d);
						continue;
					}
					string a = (string)alignSM.get();
					// Any value other than CENTER or RIGHT falls back to left alignment.
					RSHPosType kind = a == CENTER ? RSHPosType.createCenter() : a == RIGHT ? RSHPosType.createRight() : RSHPosType.createLeft();
					// Exactly one tab stop at the parsed position, with the chosen kind.
					posOrNull = HTabPosModify.create(RSHTabPosArray.EMPTY.add(RSHTabPos.create(kind, pos)), null);
				}
				app.getLogicMM().changeHTabSettings(HTabSettingsModify.create(def, posOrNull));
				return;
			}
		}
	}
}
