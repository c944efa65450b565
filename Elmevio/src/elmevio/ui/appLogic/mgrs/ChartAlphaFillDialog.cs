/*
 * Builds and runs a modal OK/Cancel dialog that edits either a chart series' fill colour, alpha
 * flag and line, or a chart wall's colour, alpha flag and border line, and returns only what
 * changed. The two static entry points seed two SimpleModels, one holding a ChartAlphaFillInput
 * and one the border line, then build the panel tree and show it. The nested procs and filters
 * read and write those models while the dialog is open: the colour chooser and alpha checkbox
 * views are derived from the fill model, and user actions write new inputs back into it. On OK,
 * getChartStyleModify turns the final model values into a ChartStyleModify; any other known button
 * yields null.
 */
using ocean.common;
using ocean.models;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.lang;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.appLogic.helpers;
using static elmevio.logic.intf.appliers.ConfigCmd;
using elmevio.logic.intf.types;
using Color = elmevio.reportschema.@base.Color;
using LineStyle = elmevio.reportschema.@base.LineStyle;
namespace elmevio.ui.appLogic.mgrs
{
    
    public class ChartAlphaFillDialog {
        
        /// <summary>
        /// The line chart and series edit case recolours only the local parameter after the field
        /// is stored, so the oldLine field keeps the caller's line for the later difference check,
        /// while borderSM starts with a line tinted in the series colour.
        /// </summary>
        private ChartAlphaFillDialog(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, SimpleModel fillSM, SimpleModel lineSM, RSBorderLine oldLine, Dictionary dictionary, bool isLineChart, bool isPieChart, bool is3D, bool isSerieEdit, Model userColorM, MMIntf configMM) : 
                
                base() {
            this.pc = pc;
            this.cFactory = cFactory;
            this.gFactory = gFactory;
            this.dictionary = dictionary;
            this.fillSM = fillSM;
            this.lineSM = lineSM;
            this.oldLine = oldLine;
            this.isLineChart = isLineChart;
            this.isPieChart = isPieChart;
            this.isSerieEdit = isSerieEdit;
            this.is3D = is3D;
            this.userColorM = userColorM;
            this.configMM = configMM;
            if (isLineChart) {
                if (isSerieEdit) {
                    ChartAlphaFillInput cafi = ((ChartAlphaFillInput)fillSM.@get());
                    oldLine = modifyLine(oldLine, cafi.getColor(), cafi.getSpecial());
                }
            }
            borderSM = new SimpleModel(ChartDialogHelper.createLineDesc(oldLine));
            enabled = new ConstModel(java.lang.Boolean.TRUE);
            fillM = fillSM.getModel();
        }
        
        /// <summary>
        /// A special input means no explicit colour, so the line becomes transparent; otherwise the
        /// stored colour string is parsed into the line's colour.
        /// </summary>
        private RSBorderLine modifyLine(RSBorderLine ls, string serieColor, bool isDefault) {
            RSBorderLine res;
            if (isDefault) {
                res = ls.setColor(Color.createTransparent());
            } else {
                res = ls.setColor(Color.createColor(serieColor));
            }
            return res;
        }
        
        /// <summary>
        /// The border panel appears for every series edit, and for wall edits only on 3D line
        /// charts; the colour panel is always added after it.
        /// </summary>
        private Panel createMainPanel(RSBorderLine init, BdStyle selLine, ErrorDialog errDialog) {
            Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(2, 0));
            if (isSerieEdit || !isSerieEdit && isLineChart && is3D) {
                Panel borderPanel = createBorderPanel(init, selLine, errDialog, lineSM);
                addToPanel(mainPanel, borderPanel.getHandle());
            }
            Panel colorPanel = createColorPanel();
            addToPanel(mainPanel, colorPanel.getHandle());
            return mainPanel;
        }
        
        /// <summary>
        /// For line chart series the negated flag passed below is true, and in every other case
        /// false; both lineSM and borderSM are handed over, so the line style panel edits the same
        /// models that the OK handler and ColorChosenProc read.
        /// </summary>
        private Panel createBorderPanel(RSBorderLine init, BdStyle selLine, ErrorDialog errDialog, SimpleModel lineSM) {
            elmevio.ui.framework.types.PanelBorder border = elmevio.ui.framework.types.PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), Insets.create(5, 5, 5, 5), Insets.create(0, 0, 0, 0)));
            Panel borderPanel = FrameworkCreator.createPanelWithBorder(border, new UniLayout(1, 2));
            addToPanel(borderPanel, createLineStyleText());
            bool toCreate = true;
            if (isLineChart && isSerieEdit) {
                toCreate = false;
            }
            Panel lineStylePanel = LineStyleDialog.createSerieLineStylePanel(pc, cFactory, gFactory, errDialog, init, selLine, dictionary, lineSM, borderSM, !toCreate, userColorM, configMM);
            addToPanel(borderPanel, lineStylePanel.getHandle());
            return borderPanel;
        }
        
        /// <summary>
        /// Picks the label from the dictionary: series line style for line chart series, fill
        /// dialog line style for other series, and grid line style when editing a wall.
        /// </summary>
        private CompHandle createLineStyleText() {
            CompHandle res;
            if (isSerieEdit) {
                if (isLineChart) {
                    res = cFactory.createTextLabel(dictionary.getChartSerieLineStyle());
                } else {
                    res = cFactory.createTextLabel(dictionary.getChartFillDialogLineStyle());
                }
            } else {
                res = cFactory.createTextLabel(dictionary.getChartGridLineStyle());
            }
            return res;
        }
        
        private Panel createColorPanel() {
            elmevio.ui.framework.types.PanelBorder border = elmevio.ui.framework.types.PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), Insets.create(5, 5, 5, 5), Insets.create(0, 0, 0, 0)));
            Panel colorPanel = FrameworkCreator.createPanelWithBorder(border, new UniLayout(1, 2));
            addToPanel(colorPanel, cFactory.createTextLabel(dictionary.getChartSerieFillColor()));
            addToPanel(colorPanel, getSerieColorPanel().getHandle());
            return colorPanel;
        }
        
        /// <summary>
        /// The colour selector's content combines the fill input with the user's saved colours; the
        /// array order matters because SerieColorFilter reads index 0 as the fill input and index 1
        /// as the colour profiles.
        /// </summary>
        private Panel getSerieColorPanel() {
            int size = 2;
            Model[] ms = new Model[size];
            ms[0] = fillM;
            ms[1] = userColorM;
            Model content = new MultiFilterModel(ms, new ChartAlphaFillDialog.SerieColorFilter(this));
            ArgProc chooseCallB = new ChartAlphaFillDialog.ColorChosenProc(this);
            Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 2));
            // Pie charts get no colour selector here. For series the "default" choice is labelled
            // as default colours, and for walls as transparent, matching how a special input is
            // turned into a result later.
            if (!isPieChart) {
                CompHandle colorSelector;
                if (isSerieEdit) {
                    colorSelector = cFactory.createColorSel(pc, content, chooseCallB, enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, dictionary.getDefaultColours(), dictionary, 100);
                } else {
                    colorSelector = cFactory.createColorSel(pc, content, chooseCallB, enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, dictionary.getTransparent(), dictionary, 100);
                }
                addToPanel(panel, colorSelector);
            }
            // The alpha checkbox is offered for every non-line chart, and for line charts only in
            // 3D.
            if (!isLineChart || is3D) {
                CompHandle isAlpha = cFactory.createCheckBox(getAlphaAction(), CompsHelper.EMPTY_PROC);
                addToPanel(panel, isAlpha);
            }
            return panel;
        }
        
        /// <summary>
        /// The action's checked state comes from getAlphaModel and clicks run AlphaToggleProc, so
        /// both sides go through the fill model.
        /// </summary>
        private Action getAlphaAction() {
            Action alpha = new Action(alphaProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.getChartSerieAlpha(), enabled, getAlphaModel());
            return alpha;
        }
        
        private Proc alphaProc() {
            Proc proc = new ChartAlphaFillDialog.AlphaToggleProc(this);
            return proc;
        }
        
        /// <summary>
        /// Derived view of the fill model that exposes only its alpha flag as an option for the
        /// checkbox.
        /// </summary>
        private Model getAlphaModel() {
            Model model = new FilterModel(fillM, new ChartAlphaFillDialog.AlphaOptionFilter(this));
            return model;
        }
        
        /// <summary>
        /// The local names are the reverse of the constructor's parameter order: the grid and wall
        /// input goes into the dialog's fill model and the raw line style into its line model. As a
        /// result getChartStyleModify can cast each model the same way as in the series path.
        /// </summary>
        public static ChartStyleModify tryShowForWall(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, RSChartWallColor wallColor, RSBorderLine lineStyle, Model borderM, BdStyle selLine, Dictionary dictionary, ErrorDialog errDialog, Model titleM, RSChartType type, bool is3D, Model userColorM, MMIntf userColorMM) {
            SimpleModel fillSM = new SimpleModel(lineStyle);
            SimpleModel lineSM = new SimpleModel(ChartDialogHelper.createGridWallInput(RSChartGridWall.create(wallColor, lineStyle)));
            ChartAlphaFillDialog chartAlphaFillDialog = new ChartAlphaFillDialog(pc, cFactory, gFactory, lineSM, fillSM, lineStyle, dictionary, isLine(type), isPie(type), is3D, false, userColorM, userColorMM);
            Panel mainPanel = chartAlphaFillDialog.createMainPanel(lineStyle, selLine, errDialog);
            ChartStyleModify res = chartAlphaFillDialog.tryShow(pc, mainPanel, titleM);
            return res;
        }
        
        /// <summary>
        /// Series entry point: the fill model holds the input built from the series style and line,
        /// and the line model holds the line itself.
        /// </summary>
        public static ChartStyleModify tryShowForSerie(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, RSSerieStyle serieStyle, RSBorderLine lineStyle, Model borderM, BdStyle selLine, Dictionary dictionary, ErrorDialog errDialog, Model titleM, RSChartType type, bool is3D, Model userColorM, MMIntf configMM) {
            SimpleModel lineSM = new SimpleModel(lineStyle);
            SimpleModel fillSM = new SimpleModel(ChartDialogHelper.getSerieInput(serieStyle, lineStyle));
            ChartAlphaFillDialog chartAlphaFillDialog = new ChartAlphaFillDialog(pc, cFactory, gFactory, fillSM, lineSM, lineStyle, dictionary, isLine(type), isPie(type), is3D, true, userColorM, configMM);
            Panel mainPanel = chartAlphaFillDialog.createMainPanel(lineStyle, selLine, errDialog);
            ChartStyleModify res = chartAlphaFillDialog.tryShow(pc, mainPanel, titleM);
            return res;
        }
        
        /// <summary>
        /// Only line types return true; pie, bar and stacked bar return false, and any other type
        /// throws. For example, a stacked bar chart gives false here and false in isPie.
        /// </summary>
        private static bool isLine(RSChartType type) {
            bool res;
            if (type.isPie() || type.isBar() || type.isStackedBar()) {
                res = false;
            } else {
                if (type.isLine()) {
                    res = true;
                } else {
                    throw Err.errM(type);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Mirrors isLine: true only for pie, false for line, bar and stacked bar, and any other
        /// type throws.
        /// </summary>
        private static bool isPie(RSChartType type) {
            bool res;
            if (type.isLine() || type.isBar() || type.isStackedBar()) {
                res = false;
            } else {
                if (type.isPie()) {
                    res = true;
                } else {
                    throw Err.errM(type);
                }
            }
            return res;
        }
        
        /// <summary>
        /// OK builds the change set from the current model values. Cancel, yes, no, apply and
        /// closing the dialog all return null, meaning nothing to apply, and any other result
        /// throws.
        /// </summary>
        private ChartStyleModify tryShow(ParentComp pc, Panel mainPanel, Model titleM) {
            MsgBoxResult res = CustomMsgBox.show(pc, cFactory, titleM, mainPanel.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
            ChartStyleModify resCSM;
            if (res.isOK()) {
                resCSM = getChartStyleModify();
            } else {
                if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel()) {
                    resCSM = null;
                } else {
                    throw Err.errM(res);
                }
            }
            return resCSM;
        }
        
        /// <summary>
        /// The line difference is taken against the unmodified oldLine field. For line chart series
        /// the colour part is dropped, because that colour travels in the series style instead.
        /// </summary>
        private ChartStyleModify getChartStyleModify() {
            RSBorderLine r = ((RSBorderLine)lineSM.@get());
            RSStyleBorderLine line = getStyleLineDifference(oldLine, r, isLineChart && isSerieEdit);
            ChartAlphaFillInput c = ((ChartAlphaFillInput)fillSM.@get());
            ChartStyleModify res;
            // A special series input maps to the default series colour, and otherwise to a custom
            // colour built from the stored string; the alpha flag is copied in both cases.
            if (isSerieEdit) {
                RSChartSerieColor serieColor;
                if (c.getSpecial()) {
                    serieColor = RSChartSerieColor.createDefault();
                } else {
                    serieColor = RSChartSerieColor.createCustom(c.getColor());
                }
                RSSerieStyle ss = RSSerieStyle.create(serieColor, c.getIsAlpha());
                res = ChartStyleModify.create(null, null, null, null, line, null, null, null, ss);
            } else {
                // A wall starts as transparent with the chosen alpha flag, and the stored colour
                // replaces transparency only when the input is not special.
                RSChartWallColor wallColor = RSChartWallColor.create(Color.createTransparent(), c.getIsAlpha());
                if (!c.getSpecial()) {
                    wallColor = wallColor.setColor(Color.createColor(c.getColor()));
                }
                res = ChartStyleModify.create(null, null, null, null, line, null, wallColor, null, null);
            }
            return res;
        }
        
        /// <summary>
        /// Each component that equals the old value becomes null, so only real changes are sent.
        /// Example: old solid, 1 pt, red and new dashed, 1 pt, red give (dashed, null, null).
        /// Colour is also nulled whenever isChartLine is true.
        /// </summary>
        private static RSStyleBorderLine getStyleLineDifference(RSBorderLine oldLine, RSBorderLine newLine, bool isChartLine) {
            LineStyle ls = newLine.getLineStyle();
            if (ls.eq(oldLine.getLineStyle())) {
                ls = null;
            }
            Length t = newLine.getThickness();
            if (LengthHelper.cmp(t, oldLine.getThickness()) == 0) {
                t = null;
            }
            Color c = newLine.getColor();
            if (c.eq(oldLine.getColor()) || isChartLine) {
                c = null;
            }
            RSStyleBorderLine res = RSStyleBorderLine.create(ls, t, c);
            return res;
        }
        
        private static void addToPanel(Panel panel, CompHandle handle) {
            ImmOption @void = ImmOption.createNone();
            panel.add(handle, @void);
        }
        
        private readonly ParentComp pc;
        
        private readonly CompsFactory cFactory;
        
        private readonly Dictionary dictionary;
        
        private readonly ElmevioCompsFactory gFactory;
        
        private readonly SimpleModel fillSM;
        
        private readonly Model fillM;
        
        /// <summary>
        /// Constant true model shared by the colour selector, the alpha action and the checkbox, so
        /// those controls are always enabled.
        /// </summary>
        private readonly Model enabled;
        
        private readonly SimpleModel lineSM;
        
        private readonly RSBorderLine oldLine;
        
        private readonly bool isLineChart;
        
        private readonly bool isPieChart;
        
        private readonly bool is3D;
        
        private readonly bool isSerieEdit;
        
        /// <summary>
        /// Holds the line description shown by the line style panel; ColorChosenProc rewrites its
        /// colour so a line chart series previews the picked colour.
        /// </summary>
        private readonly SimpleModel borderSM;
        
        private Model userColorM;
        
        private MMIntf configMM;
        
        public class AlphaToggleProc : Proc {
            
            private ChartAlphaFillDialog dialog;
            
            /// <summary>
            /// Flips the alpha flag on the current input and stores it back. Because fillM is the
            /// model of fillSM, the checkbox state is refreshed from the same write.
            /// </summary>
            public virtual void run() {
                ChartAlphaFillInput @in = ((ChartAlphaFillInput)dialog.fillSM.@get());
                if (@in.getIsAlpha()) {
                    @in = @in.setIsAlpha(false);
                } else {
                    @in = @in.setIsAlpha(true);
                }
                dialog.fillSM.@set(@in);
            }
            
            public AlphaToggleProc(ChartAlphaFillDialog inner) {
                dialog = inner;
            }
        }
        
        public class SerieColorFilter : MultiFilter {
            
            private ChartAlphaFillDialog dialog;
            
            /// <summary>
            /// An empty colour string or a special input shows the chooser's default entry; any
            /// other string is parsed into an RGB choice. Both cases are paired with the user's
            /// colour profiles converted to the chooser's colour type.
            /// </summary>
            public virtual object filter(object[] o) {
                ChartAlphaFillInput @in = ((ChartAlphaFillInput)o[0]);
                elmevio.logic.intf.types.RGBColors userColors = ((elmevio.logic.intf.types.RGBColors)o[1]);
                Err.errN(@in, userColors);
                string res = @in.getColor();
                elmevio.ui.compLib.types.RGBColors profiles = ColorHelper.convertUserColor(userColors);
                object tmp_res;
                ChoosedColor num;
                if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(res, "") || @in.getSpecial()) {
                    num = ChoosedColor.createDefault();
                } else {
                    elmevio.ui.compLib.types.Color c = ColorHelper.toColor(res);
                    num = ColorHelper.convertColorToChoosedColor(c);
                }
                tmp_res = ColorChooserContent.create(num, profiles);
                return tmp_res;
            }
            
            public SerieColorFilter(ChartAlphaFillDialog inner) : 
                    
                    base() {
                dialog = inner;
            }
        }
        
        public class ColorChosenProc : ArgProc {
            
            private ChartAlphaFillDialog dialog;
            
            /// <summary>
            /// A null chosen colour means nothing was picked, so no model changes. Otherwise the
            /// chooser's user colours are saved through configMM first, before the chosen colour's
            /// kind is checked.
            /// </summary>
            public virtual void run(object o) {
                ColorChooserContent content = ((ColorChooserContent)o);
                ChoosedColor @out = content.tryGetColor();
                if (@out == null) {
                    return ;
                }
                elmevio.ui.compLib.types.RGBColors newColor = content.getUserColors();
                dialog.configMM.setUserColors(ColorHelper.convertUserColor(newColor));
                ChartAlphaFillInput @in = ((ChartAlphaFillInput)dialog.fillSM.@get());
                string colorS = "";
                Color c;
                // An RGB choice stores its string and clears the special flag; a default choice
                // stores an empty string, sets special and uses transparent for the line preview.
                // Any other kind throws.
                if (@out.isRgb()) {
                    colorS = ColorHelper.toString(@out.asRgb());
                    @in = @in.setColor(colorS);
                    @in = @in.setSpecial(false);
                    c = Color.createColor(colorS);
                } else {
                    if (@out.isDefault()) {
                        @in = @in.setColor("");
                        @in = @in.setSpecial(true);
                        c = Color.createTransparent();
                    } else {
                        throw Err.errM(@out);
                    }
                }
                // Only line chart series keep the line colour in step with the fill colour. The
                // border model is updated before the fill model, so both hold the new colour once
                // this proc finishes.
                if (dialog.isLineChart && dialog.isSerieEdit) {
                    BdStyle currentStyle = ((BdStyle)dialog.borderSM.@get());
                    elmevio.logic.intf.types.BorderLine bl = currentStyle.getBdLine();
                    bl = bl.setColor(c);
                    currentStyle = currentStyle.setBdLine(bl);
                    dialog.borderSM.@set(currentStyle);
                }
                dialog.fillSM.@set(@in);
            }
            
            public ColorChosenProc(ChartAlphaFillDialog inner) {
                dialog = inner;
            }
        }
        
        public class AlphaOptionFilter : ocean.models.Filter {
            
            private ChartAlphaFillDialog dialog;
            
            /// <summary>
            /// Converts the input's alpha flag into the option value that drives the checkbox's
            /// checked state.
            /// </summary>
            public virtual object filter(object o) {
                ChartAlphaFillInput cafi = ((ChartAlphaFillInput)o);
                object tmp_res = BoolOptionHelper.getOption(cafi.getIsAlpha());
                return tmp_res;
            }
            
            public AlphaOptionFilter(ChartAlphaFillDialog inner) {
                dialog = inner;
            }
        }
    }
}
