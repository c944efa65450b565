/*
 * Shows a modal, two-tab dialog for editing a chart element's font, background and border, and
 * turns the user's choices into a ChartStyleModify. The public static tryShow wraps the area
 * fill's background and border line in SimpleModels. It builds an instance, which creates the font
 * dialog and an empty main panel, and then calls createTabs to put a tab control on that panel.
 * The instance tryShow then opens the panel in an OK/Cancel box. On OK, createDialogResult reads
 * the two models and the font dialog's result. Each font attribute is compared old against new by
 * its own tryGet helper.
 */
using System;

using ocean.common;
using ocean.models;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using Color = elmevio.reportschema.@base.Color;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.lang;
using elmevio.ui.appLogic;
using static elmevio.logic.intf.appliers.ConfigCmd;
namespace elmevio.ui.appLogic.mgrs
{
    public class ChartElemDialog
    {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly ImageFactory iFactory;
        private readonly ElmevioCompsFactory gFactory;
        /// <summary>
        /// Area fill the dialog opened with; its background and border line are the baselines that
        /// createDialogResult diffs the edited values against.
        /// </summary>
        private readonly RSAreaFill oldAreaFill;
        private Panel mainPanel;
        /// <summary>
        /// Font the dialog opened with; the font dialog starts from it, and getModifyFont compares
        /// the edited font against it.
        /// </summary>
        private readonly FontOption oldFont;
        private readonly FontMS fms;
        private readonly FontDialog fontDialog;
        /// <summary>
        /// Callback handed to the tab control; its run ignores the argument, so tab events cause no
        /// action here.
        /// </summary>
        private readonly ArgProc EMPTY_ARG_PROC;
        /// <summary>
        /// Passed unchanged to both the font dialog and the chart fill panel.
        /// </summary>
        private Model userColorM;
        private MMIntf configMM;

        /// <summary>
        /// Private, so instances come only from the static tryShow. The font dialog is built here
        /// because createTabs needs its panel and the instance tryShow later needs its result from
        /// the same object.
        /// </summary>
        private ChartElemDialog(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ImageFactory iFactory, FontMS fms, RSAreaFill oldAreaFill, Model fontNames, FontOption font, Dictionary dictionary, Model userColorM, MMIntf configMM)
        {
            this.EMPTY_ARG_PROC = new EmptyArgProc(this);
            this.pc = pc;
            this.cFactory = cFactory;
            this.iFactory = iFactory;
            this.dictionary = dictionary;
            this.oldAreaFill = oldAreaFill;
            this.gFactory = gFactory;

            this.oldFont = font;
            this.fms = fms;

            this.userColorM = userColorM;
            this.configMM = configMM;

            this.fontDialog = new FontDialog(pc, cFactory, gFactory, fontNames, this.oldFont, dictionary, userColorM, configMM);
            this.mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
        }

        /// <summary>
        /// Builds the fill panel around chartSM and lineSM, so edits made in that tab end up in
        /// those models for createDialogResult to read. Puts the font tab first and the background
        /// tab second in one top-aligned tab control, adds the control to mainPanel and returns
        /// that same panel.
        /// </summary>
        private Panel createTabs(Model fontNamesM, SimpleModel chartSM, SimpleModel lineSM,
            Model borderM, RSAreaFill areaFill, BdStyle selLine, ErrorDialog dialog)
        {

            Panel chartFillPanel = ChartFillDialog.createChartFillPanel(this.pc, this.cFactory, this.gFactory, this.iFactory, this.fms, areaFill, borderM, selLine, dictionary, dialog, chartSM, lineSM, this.userColorM, this.configMM);

            Panel fontPanel = fontDialog.getMainPanel();

            Tab chartTab = new Tab(this.dictionary.getEditChartElemBackground(), ImageOption.createNone(), chartFillPanel.getHandle());
            Tab fontTab = new Tab(this.dictionary.getEditChartElemFont(), ImageOption.createNone(), fontPanel.getHandle());

            Tab[] es = { fontTab, chartTab };
            Tab[] tabs = es;

            CompHandle handle = this.cFactory.createTabControl(tabs, EMPTY_ARG_PROC, TabAlignment.createTop());
            mainPanel.add(handle, ImmOption.createNone());
            return mainPanel;
        }

        /// <summary>
        /// Shows the panel in a box with OK and Cancel buttons, then maps the result. Only OK
        /// builds a ChartStyleModify. Cancel, Yes, No, Apply and a dialog cancel all return null,
        /// so callers must treat null as "no change". Any other result is unexpected and raises the
        /// error from Err.errM.
        /// </summary>
        private ChartStyleModify tryShow(ParentComp pc, Panel mainPanel, SimpleModel chartSM, SimpleModel lineSM, Model titleM)
        {

            CompHandle mainPanelHandle = mainPanel.getHandle();
            MsgBoxResult msgBoxResult = CustomMsgBox.show(pc, this.cFactory, titleM, mainPanelHandle, ButtonsConsts.OK_CANCEL, this.dictionary);
            ChartStyleModify dialogResult = null;
            if (msgBoxResult.isOK())
            {
                dialogResult = this.createDialogResult(chartSM, this.fontDialog.getResult(), lineSM);
            }
            else if (msgBoxResult.isCANCEL() || msgBoxResult.isYES() || msgBoxResult.isNO() || msgBoxResult.isAPPLY() || msgBoxResult.isDialogCancel())
            {
                //Do Nothing.	
            }
            else
            {
                throw Err.errM(msgBoxResult);
            }
            return dialogResult;
        }

        /// <summary>
        /// Resolves one attribute with the rule every tryGet helper below shares: a missing new
        /// value yields the old one, an equal value yields null, and a differing value, or any new
        /// value when old is missing, yields the new one. Example: old "A", new "A" gives null; old
        /// "A", new "B" gives "B"; old "A", new null gives "A".
        /// </summary>
        private String tryGetFontName(FontOption oldFont, FontOption newFont)
        {
            bool tmpBVar = true;
            String newFontName = newFont.tryGetFontName();
            String oldFontName = oldFont.tryGetFontName();
            String finalFontName;
            if (newFontName == null)
            {
                finalFontName = oldFont.tryGetFontName();
            }
            else if (oldFontName != null)
            {
                // True exactly when the two names are equal by string Equals, which is
                // case-sensitive, so "a" against "A" counts as a change.
                if (tmpBVar.Equals(oldFontName.Equals(newFontName)))
                {
                    finalFontName = null;
                }
                else
                {
                    finalFontName = newFontName;
                }
            }
            else
            {
                finalFontName = newFontName;
            }
            return finalFontName;
        }

        /// <summary>
        /// Same rule for font size. Sizes count as unchanged when LengthHelper.cmp returns 0, not
        /// by reference, so two distinct Length objects that compare as equal give null.
        /// </summary>
        private Length tryGetFontSize(FontOption oldFont, FontOption newFont)
        {
            Length oldSize = oldFont.tryGetFontSize();
            Length newSize = newFont.tryGetFontSize();
            Length finalSize;
            if (newSize == null)
            {
                finalSize = oldSize;
            }
            else if (oldSize != null)
            {
                if (LengthHelper.cmp(oldSize, newSize) == 0)
                {
                    finalSize = null;
                }
                else
                {
                    finalSize = newSize;
                }
            }
            else
            {
                finalSize = newSize;
            }
            return finalSize;
        }

        /// <summary>
        /// Same rule for density, also compared with LengthHelper.cmp.
        /// </summary>
        private Length tryGetDensity(FontOption oldFont, FontOption newFont)
        {
            Length oldDensity = oldFont.tryGetDensity();
            Length newDensity = newFont.tryGetDensity();
            Length finalDensity;
            if (newDensity == null)
            {
                finalDensity = oldDensity;
            }
            else if (oldDensity != null)
            {
                if (LengthHelper.cmp(oldDensity, newDensity) == 0)
                {
                    finalDensity = null;
                }
                else
                {
                    finalDensity = newDensity;
                }
            }
            else
            {
                finalDensity = newDensity;
            }
            return finalDensity;
        }

        /// <summary>
        /// Same rule for text color; equality is decided by Color.eq.
        /// </summary>
        private Color tryGetColor(FontOption oldFont, FontOption newFont)
        {
            Color oldColor = oldFont.tryGetColor();
            Color newColor = newFont.tryGetColor();
            Color finalColor;
            if (newColor == null)
            {
                finalColor = oldColor;
            }
            else if (oldColor != null)
            {
                if (oldColor.eq(newColor))
                {
                    finalColor = null;
                }
                else
                {
                    finalColor = newColor;
                }
            }
            else
            {
                finalColor = newColor;
            }
            return finalColor;
        }

        /// <summary>
        /// Same rule for the background color of the text, also compared with Color.eq.
        /// </summary>
        private Color tryGetBgColor(FontOption oldFont, FontOption newFont)
        {
            Color oldColor = oldFont.tryGetBgColor();
            Color newColor = newFont.tryGetBgColor();
            Color finalColor;
            if (newColor == null)
            {
                finalColor = oldColor;
            }
            else if (oldColor != null)
            {
                if (oldColor.eq(newColor))
                {
                    finalColor = null;
                }
                else
                {
                    finalColor = newColor;
                }
            }
            else
            {
                finalColor = newColor;
            }
            return finalColor;
        }

        /// <summary>
        /// Same rule for bold, compared with Equals. An old value of false and a new value of true
        /// gives true; two values of false give null.
        /// </summary>
        private java.lang.Boolean tryGetBold(FontOption oldFont, FontOption newFont)
        {
            java.lang.Boolean oldBold = oldFont.tryGetBold();
            java.lang.Boolean newBold = newFont.tryGetBold();
            java.lang.Boolean finalBold;
            if (newBold == null)
            {
                finalBold = oldBold;
            }
            else if (oldBold != null)
            {
                if (oldBold.Equals(newBold))
                {
                    finalBold = null;
                }
                else
                {
                    finalBold = newBold;
                }
            }
            else
            {
                finalBold = newBold;
            }
            return finalBold;
        }

        /// <summary>
        /// Same rule for italic, compared with Equals.
        /// </summary>
        private java.lang.Boolean tryGetItalic(FontOption oldFont, FontOption newFont)
        {
            java.lang.Boolean oldItalic = oldFont.tryGetItalic();
            java.lang.Boolean newItalic = newFont.tryGetItalic();
            java.lang.Boolean finalItalic;
            if (newItalic == null)
            {
                finalItalic = oldItalic;
            }
            else if (oldItalic != null)
            {
                if (oldItalic.Equals(newItalic))
                {
                    finalItalic = null;
                }
                else
                {
                    finalItalic = newItalic;
                }
            }
            else
            {
                finalItalic = newItalic;
            }
            return finalItalic;
        }

        /// <summary>
        /// Same rule for strike-through, compared with Strike.eq.
        /// </summary>
        private Strike tryGetStrike(FontOption oldFont, FontOption newFont)
        {
            Strike oldStrike = oldFont.tryGetStrike();
            Strike newStrike = newFont.tryGetStrike();
            Strike finalStrike;
            if (newStrike == null)
            {
                finalStrike = oldStrike;
            }
            else if (oldStrike != null)
            {
                if (oldStrike.eq(newStrike))
                {
                    finalStrike = null;
                }
                else
                {
                    finalStrike = newStrike;
                }
            }
            else
            {
                finalStrike = newStrike;
            }
            return finalStrike;
        }

        /// <summary>
        /// Same rule for subscript or superscript, compared with SubSup.eq.
        /// </summary>
        private SubSup tryGetSubSup(FontOption oldFont, FontOption newFont)
        {
            SubSup oldSubSup = oldFont.tryGetSubSup();
            SubSup newSubSup = newFont.tryGetSubSup();
            SubSup finalSubSup;
            if (newSubSup == null)
            {
                finalSubSup = oldSubSup;
            }
            else if (oldSubSup != null)
            {
                if (oldSubSup.eq(newSubSup))
                {
                    finalSubSup = null;
                }
                else
                {
                    finalSubSup = newSubSup;
                }
            }
            else
            {
                finalSubSup = newSubSup;
            }
            return finalSubSup;
        }

        /// <summary>
        /// Same rule for underline, compared with Underline.eq.
        /// </summary>
        private Underline tryGetUnderline(FontOption oldFont, FontOption newFont)
        {
            Underline oldUnderline = oldFont.tryGetUnderline();
            Underline newUnderline = newFont.tryGetUnderline();
            Underline finalUnderline;
            if (newUnderline == null)
            {
                finalUnderline = oldUnderline;
            }
            else if (oldUnderline != null)
            {
                if (oldUnderline.eq(newUnderline))
                {
                    finalUnderline = null;
                }
                else
                {
                    finalUnderline = newUnderline;
                }
            }
            else
            {
                finalUnderline = newUnderline;
            }
            return finalUnderline;
        }

        /// <summary>
        /// Same rule for shading, compared with Shade.eq.
        /// </summary>
        private Shade tryGetShade(FontOption oldFont, FontOption newFont)
        {
            Shade oldShade = oldFont.tryGetShade();
            Shade newShade = newFont.tryGetShade();
            Shade finalShade;
            if (newShade == null)
            {
                finalShade = oldShade;
            }
            else if (oldShade != null)
            {
                if (oldShade.eq(newShade))
                {
                    finalShade = null;
                }
                else
                {
                    finalShade = newShade;
                }
            }
            else
            {
                finalShade = newShade;
            }
            return finalShade;
        }

        /// <summary>
        /// Runs all eleven attribute helpers and packs their results into one font modifier. Each
        /// slot holds null, the old value or the new value according to the shared rule.
        /// </summary>
        private RSStyleModifier getModifyFont(FontOption oldFont, FontOption newFont)
        {

            RSFontModifier fontModifier = RSFontModifier.create(this.tryGetFontName(oldFont, newFont), this.tryGetFontSize(oldFont, newFont), this.tryGetDensity(oldFont, newFont), this.tryGetColor(oldFont, newFont), this.tryGetBgColor(oldFont, newFont), this.tryGetBold(oldFont, newFont), this.tryGetItalic(oldFont, newFont), this.tryGetStrike(oldFont, newFont), this.tryGetSubSup(oldFont, newFont), this.tryGetUnderline(oldFont, newFont), this.tryGetShade(oldFont, newFont));

            // Only the font slot of the style modifier is filled; the other three slots are null.
            RSStyleModifier styleModifier = RSStyleModifier.create(fontModifier, null, null, null);
            return styleModifier;
        }

        /// <summary>
        /// Returns false whenever either argument is null, including when both are null; otherwise
        /// the result is the first argument's Equals.
        /// </summary>
        private static bool isEquals(object style1OrNull, object style2OrNull)
        {
            if (style1OrNull == null || style2OrNull == null)
            {
                return false;
            }
            else if (style1OrNull.Equals(style2OrNull) == true)
            {
                return true;
            }
            else
            {
                return (style1OrNull.Equals(style2OrNull));
            }
        }

        /// <summary>
        /// Builds the OK result from the state the tabs left behind. The casts rely on the static
        /// tryShow having seeded chartSM with an InputChartBackground and lineSM with the area
        /// fill's border line, and on the fill panel storing values of those same types.
        /// </summary>
        private ChartStyleModify createDialogResult(SimpleModel chartSM, FontOption selectedFont, SimpleModel lineSM)
        {

            // The helper receives both the edited input and the original background, so it can
            // compare them when producing the new background.
            RSChartBackground newBackground = ChartDialogHelper.tryGetChartBackground((InputChartBackground)chartSM.get(), this.oldAreaFill.getBackground(), this.iFactory);

            RSStyleModifier modifyFont = this.getModifyFont(this.oldFont, selectedFont);
            RSBorderLine newBorderLine = (RSBorderLine)lineSM.get();

            // The font modifier, the border-line difference and the new background fill their own
            // slots; every other slot of the ChartStyleModify is null.
            ChartStyleModify state = ChartStyleModify.create(null, modifyFont, null, null, ChartDialogHelper.getStyleLineDifference(this.oldAreaFill.getBorderLine(), newBorderLine), newBackground, null, null, null);
            return state;
        }

        /// <summary>
        /// Adds a component to a panel without any extra placement option.
        /// </summary>
        private static void addToPanel(Panel panel, CompHandle handle)
        {
            ImmOption immOpt = ImmOption.createNone();
            panel.add(handle, immOpt);
        }

        /// <summary>
        /// Wraps the handle without a disposer before building the tab around it.
        /// </summary>
        private Tab createTab(CompHandle handle, Model nameM)
        {
            Tab newTab = new Tab(nameM, ImageHelper.getImage(-1), CompHandleHelper.createHandleWithoutDisposer(handle));
            return newTab;
        }

        /// <summary>
        /// Public entry point. It prepares the shared models, builds the dialog, shows it and
        /// returns either the style change or null when the box was closed other than by OK.
        /// </summary>
        public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ImageFactory iFactory, FontMS fms, RSAreaFill areaFill, Model fontNames, FontOption font, Model borderM, BdStyle selLine, ErrorDialog errDialog, Dictionary dictionary, Model titleM, Model userColorM, MMIntf configMM)
        {
            // Converts the stored background into the editable input form that the fill panel and
            // createDialogResult work with.
            InputChartBackground inputBackground = ChartDialogHelper.getBackgroundInput(areaFill.getBackground());
            SimpleModel chartSM = new SimpleModel(inputBackground);
            SimpleModel lineSM = new SimpleModel(areaFill.getBorderLine());

            // The instance calls must run in this order: the constructor creates fontDialog,
            // createTabs adds its panel, and the instance tryShow reads its result.
            ChartElemDialog dialogClass = new ChartElemDialog(pc, cFactory, gFactory, iFactory, fms, areaFill, fontNames, font, dictionary, userColorM, configMM);
            Panel mainPanel = dialogClass.createTabs(fontNames, chartSM, lineSM, borderM, areaFill, selLine, errDialog);
            ChartStyleModify result = dialogClass.tryShow(pc, mainPanel, chartSM, lineSM, titleM);

            return result;

        }

        /// <summary>
        /// No-op argument processor used as the tab control's callback; the owner is stored but not
        /// read.
        /// </summary>
        public class EmptyArgProc : ArgProc
        {
            private ChartElemDialog owner;

            public EmptyArgProc(ChartElemDialog owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Does nothing with the argument, for any value including null.
            /// </summary>
            public virtual void run(object o)
            {
            }
        }
    }
}
