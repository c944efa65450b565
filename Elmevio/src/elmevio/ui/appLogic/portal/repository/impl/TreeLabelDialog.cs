/*
 * Shows a modal OK/Cancel dialog with one text box, prefilled with a given label, and returns the
 * edited text. The static tryShow constructs the dialog, which builds its panel and binds the text
 * box to a SimpleModel holding the label, then shows it through CustomMsgBox. OK returns the
 * trimmed text, and the other recognised results return null.
 */
using System;
using ocean.models;
using elmevio.ui.lang;
using elmevio.ui.framework.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;

namespace elmevio.ui.appLogic.portal.repository.impl {
	public class TreeLabelDialog {
		private readonly CompsFactory cf;
		private readonly ParentComp parentComp;
		private readonly CompHandle main;

		private readonly SimpleModel nameSM;
		private readonly Dictionary dictionary;

		public static String tryShow(CompsFactory cFactory, ParentComp parentComp, String label, Dictionary dictionary) {
			TreeLabelDialog tld = new TreeLabelDialog(cFactory, parentComp, label, dictionary);
			String res = tld.tryShow();
			return res;
		}

		private TreeLabelDialog(CompsFactory cFactory, ParentComp parentComp, String label, Dictionary dictionary) {

			this.dictionary = dictionary;
			cf = cFactory;
			this.parentComp = parentComp;

			nameSM = new SimpleModel(label);
			// main is built last because createMain reads nameSM and cf, which must already be
			// assigned.
			main = this.createMain();
		}

		private Panel createPanel() {
			Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5),
				new UniLayout(1, 0, 20, 10));
			return panel;
		}

		private CompHandle createMain() {

			Panel panel = this.createPanel();

			// A single row of 30 preferred columns; the box reads and writes nameSM, so typed text
			// is what getName reads later.
			this.addPanel(panel, this.createTextBox(1, 30, nameSM));

			CompHandle main = panel.getHandle();
			return main;
		}

		private CompHandle createTextBox(int rows, int prefCols, SimpleModel text) {
			CompHandle handle = cf.createTextBox(rows, prefCols, text.getModel(), text.getSetter(), new ConstModel(java.lang.Boolean.TRUE));
			return handle;
		}

		private void addPanel(Panel panel, CompHandle handle) {
			panel.add(handle, ImmOption.createNone());
		}

		private String getName() {
			// Trim removes outer whitespace, so "  Sales " comes back as "Sales" and a blank entry
			// as an empty string, not null.
			string res = ((String)nameSM.getModel().get()).Trim();
			return res;
		}

		private String tryShow() {

			MsgBoxResult res = CustomMsgBox.show(parentComp, cf, dictionary.getSetName(), main, ButtonsConsts.OK_CANCEL, dictionary);

			string str;
			if(res.isOK()) {
				str = this.getName();
			} else if(res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel()) {
				str = null;
			} else {
				throw ocean.common.Err.err();
			}
			return str;
		}
	}
}
