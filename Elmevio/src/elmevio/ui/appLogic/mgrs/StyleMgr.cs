using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Owns the font action of the Format menu and the context menu: it shows the font dialog on
	/// the style at the caret and sends only the properties the user changed to the logic.
	/// </summary>
	public class StyleMgr
	{
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly Model styleM;
		private readonly Model fontNamesM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Dictionary dictionary;
		private readonly Model userColorM;
		private readonly ConfigCmd.MMIntf configMM;

		public readonly Action showFontDialogAction;

		public StyleMgr(AppComp app)
		{
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.gFactory = app.getGFactory();
			this.styleM = app.getStyleM();
			// The font list of the machine, as the font metrics know it.
			this.fontNamesM = new ConstModel(app.getFontsMetrics().getFonts());
			this.logicMM = app.getLogicMM();
			this.dictionary = app.getDictionary();
			this.userColorM = app.getUserColorM();
			this.configMM = app.getConfigMM();

			showFontDialogAction = new Action(new ShowFontDialogProc(this), ImageOption.createNone(),
				Shortcut.createNone(), dictionary.getFontActionName(), app.getEnabledM(), null);
		}

		/// <summary>
		/// Nothing happens without a style at the caret or when the dialog is cancelled; an OK with
		/// no change sends nothing.
		/// </summary>
		private void doShowFontDialog()
		{
			ELStyle style = (ELStyle)styleM.get();
			if (style == null)
			{
				return;
			}
			FontOption oldFont = style.getFont();
			FontDialog dialog = new FontDialog(parentComp, cFactory, gFactory, fontNamesM, oldFont, dictionary, userColorM, configMM);
			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getFontDialogName(),
				dialog.getMainPanel().getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			if (res.isOK())
			{
				StyleModify mod = getModify(oldFont, dialog.getResult());
				if (mod != null)
				{
					logicMM.modifyFont(mod);
				}
			}
			else if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
			{
			}
			else
			{
				throw Err.errM(res);
			}
		}

		/// <summary>
		/// Each property is sent only when the new font sets it and it differs from the old one;
		/// null when nothing differs.
		/// </summary>
		private static StyleModify getModify(FontOption oldFont, FontOption newFont)
		{
			var bold = diff(oldFont.tryGetBold(), newFont.tryGetBold());
			var italic = diff(oldFont.tryGetItalic(), newFont.tryGetItalic());
			var subSup = diff(oldFont.tryGetSubSup(), newFont.tryGetSubSup());
			var underline = diff(oldFont.tryGetUnderline(), newFont.tryGetUnderline());
			var strike = diff(oldFont.tryGetStrike(), newFont.tryGetStrike());
			var name = diff(oldFont.tryGetFontName(), newFont.tryGetFontName());
			var size = diff(oldFont.tryGetFontSize(), newFont.tryGetFontSize());
			var density = diff(oldFont.tryGetDensity(), newFont.tryGetDensity());
			var color = diff(oldFont.tryGetColor(), newFont.tryGetColor());
			var bgColor = diff(oldFont.tryGetBgColor(), newFont.tryGetBgColor());
			var shade = diff(oldFont.tryGetShade(), newFont.tryGetShade());
			if (bold == null && italic == null && subSup == null && underline == null && strike == null
				&& name == null && size == null && density == null && color == null && bgColor == null && shade == null)
			{
				return null;
			}
			return StyleModify.create(bold, italic, subSup, underline, strike, name, size, density, color, bgColor, shade);
		}

		private static T diff<T>(T oldOrNull, T newOrNull) where T : class
		{
			if (newOrNull == null || newOrNull.Equals(oldOrNull))
			{
				return null;
			}
			return newOrNull;
		}

		public class ShowFontDialogProc : Proc
		{
			private readonly StyleMgr owner;

			public ShowFontDialogProc(StyleMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.doShowFontDialog();
			}
		}
	}
}
