/*
 * Builds a form of a name combo box, a size combo box and bold and italic check boxes that all
 * edit one FontOption held in fontSM. Each control reads its state through a FilterModel over
 * fontSM (NameFilter, SizeFilter, StyleFilter) and writes through a setter (NameSetter,
 * SizeSetter, StyleToggle). Each setter stores in fontSM the FontOption that the matching set
 * method returns. getResult reads the same model, so it reflects every edit made so far, and a
 * field the user never touched keeps the value or unset state it came in with.
 */
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Shortcut = elmevio.ui.compLib.types.Shortcut;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The font page: name, size, bold and italic of a font. It starts from the font given and
	/// getResult returns the font as the user left it; what was not set stays unset.
	/// </summary>
	public class FontDialog
	{
		/// <summary>
		/// Point sizes listed in the size combo box. SizeSetter turns a chosen entry back into a
		/// point length and ignores text that is not a positive integer.
		/// </summary>
		private static readonly string[] SIZES = { "6", "7", "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };

		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly Model fontNames;
		/// <summary>
		/// The only state of the dialog: every filter reads this model and every setter replaces
		/// its value.
		/// </summary>
		private readonly SimpleModel fontSM;
		private readonly Panel mainPanel;

		public FontDialog(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, Model fontNames, FontOption font, Dictionary dictionary, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			// The font must be present, because every filter casts the model value to FontOption
			// and reads from it directly.
			Err.errN(font);
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.fontNames = fontNames;
			this.fontSM = new SimpleModel(font);
			// Must run after fontSM is assigned, since every control model built there wraps
			// fontSM.getModel().
			this.mainPanel = createMainPanel();
		}

		public virtual Panel getMainPanel()
		{
			return mainPanel;
		}

		public virtual FontOption getResult()
		{
			FontOption rval = (FontOption) fontSM.get();
			return rval;
		}

		private FontOption getFont()
		{
			return (FontOption) fontSM.get();
		}

		private Panel createMainPanel()
		{
			// Two columns per row: a label, then its control.
			Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(10, 10, 10, 10), new UniLayout(2, 0, 10, 5));
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			Filter toString = new ToStringFilter();

			// The selected value is the ObjectOption from NameFilter, and NameSetter receives an
			// ObjectOption back. The listed names are shown through ToStringFilter.
			ListAction nameAction = new ListAction(new NameSetter(this), enabled, new FilterModel(fontSM.getModel(), new NameFilter()), fontNames, toString);
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.getFontName()));
			CompsHelper.addToPanel(panel, cFactory.createNewComboBox(nameAction, CompsHelper.EMPTY_PROC, 200));

			// SizeFilter prints the current size in whole points so that it can match entries of
			// SIZES such as "12".
			ListAction sizeAction = new ListAction(new SizeSetter(this), enabled, new FilterModel(fontSM.getModel(), new SizeFilter()), new ConstModel(SIZES), toString);
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.getSizeName()));
			CompsHelper.addToPanel(panel, cFactory.createNewComboBox(sizeAction, CompsHelper.EMPTY_PROC, 60));

			Panel stylePanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 0));
			// StyleFilter(true) and StyleToggle(this, true) work on bold; false selects italic in
			// both.
			Model boldM = new FilterModel(fontSM.getModel(), new StyleFilter(true));
			Action bold = new Action(new StyleToggle(this, true), ImageOption.createNone(), Shortcut.createNone(), dictionary.getBoldName(), enabled, boldM);
			Model italicM = new FilterModel(fontSM.getModel(), new StyleFilter(false));
			Action italic = new Action(new StyleToggle(this, false), ImageOption.createNone(), Shortcut.createNone(), dictionary.getItalicName(), enabled, italicM);
			CompsHelper.addToPanel(stylePanel, CompsHelper.createCheckBox(cFactory, bold));
			CompsHelper.addToPanel(stylePanel, CompsHelper.createCheckBox(cFactory, italic));
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.getFontStyleName()));
			CompsHelper.addToPanel(panel, stylePanel.getHandle());
			return panel;
		}

		private class ToStringFilter : Filter
		{
			public virtual object filter(object o)
			{
				// A null item is shown as empty text rather than failing.
				return o == null ? "" : o.ToString();
			}
		}

		private class NameFilter : Filter
		{
			public virtual object filter(object o)
			{
				string name = ((FontOption) o).tryGetFontName();
				// An unset name becomes a none option, so the combo box starts with no selection.
				return name == null ? ObjectOption.createNone() : ObjectOption.createValue(name);
			}
		}

		private class SizeFilter : Filter
		{
			public virtual object filter(object o)
			{
				Length size = ((FontOption) o).tryGetFontSize();
				// A 12 pt size gives "12". A size outside SIZES, such as 13 pt, gives "13", which
				// matches no listed entry.
				return size == null ? ObjectOption.createNone() : ObjectOption.createValue(java.lang.Long.toString(LengthHelper.calcPt(size)));
			}
		}

		private class StyleFilter : Filter
		{
			private readonly bool bold;

			public StyleFilter(bool bold)
			{
				this.bold = bold;
			}

			public virtual object filter(object o)
			{
				FontOption font = (FontOption) o;
				java.lang.Boolean b = bold ? font.tryGetBold() : font.tryGetItalic();
				// An unset style reads as not checked.
				return BoolOptionHelper.getOption(b != null && b.booleanValue());
			}
		}

		private class NameSetter : ArgProc
		{
			private readonly FontDialog dialog;

			public NameSetter(FontDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(object o)
			{
				dialog.fontSM.set(dialog.getFont().setFontName((string) ((ObjectOption) o).asValue()));
			}
		}

		private class SizeSetter : ArgProc
		{
			private readonly FontDialog dialog;

			public SizeSetter(FontDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(object o)
			{
				java.lang.Integer pt = ValidatorHelper.tryParseInt((string) ((ObjectOption) o).asValue());
				// Text such as "0", "-3" or non-numeric input leaves the font unchanged.
				if (pt != null && pt.intValue() > 0)
				{
					dialog.fontSM.set(dialog.getFont().setFontSize(LengthHelper.createPt(pt.intValue())));
				}
			}
		}

		private class StyleToggle : Proc
		{
			private readonly FontDialog dialog;
			private readonly bool bold;

			public StyleToggle(FontDialog dialog, bool bold)
			{
				this.dialog = dialog;
				this.bold = bold;
			}

			public virtual void run()
			{
				FontOption font = dialog.getFont();
				java.lang.Boolean b = bold ? font.tryGetBold() : font.tryGetItalic();
				// Unset or false becomes true, and true becomes false. The first click on an unset
				// style therefore sets it explicitly to true.
				java.lang.Boolean toggled = java.lang.Boolean.valueOf(b == null || !b.booleanValue());
				dialog.fontSM.set(bold ? font.setBold(toggled) : font.setItalic(toggled));
			}
		}
	}
}
