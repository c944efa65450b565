/*
 * Edits a chart description on three pages, chart type and style, data (base reference, labels,
 * series) and formatting, run either as a wizard or as one page in an OK/Cancel dialog. A
 * ChartDialog instance holds the shared state: immutable ChartInputs in chartSM, the chosen style
 * index in styleSM and the legend position in legendSM. Widgets mostly read through the cached
 * chartM and write a changed copy back to chartSM. On OK, getNewChartDesc merges the inputs with
 * everything the dialog does not edit, taken from the selected style. OK needs valid step fields
 * and a valid base, and a background that cannot be produced redirects to the formatting page.
 */
using System;
using elmevio.ui.framework;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using elmevio.reportschema.@base;
using elmevio.ui.framework.types;
using ocean.models;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs {
	
	
	/// <summary>
	/// Holds the state of one dialog run. The constructor is private, so instances come only from
	/// the static entry points, each of which builds a fresh instance. The step classes keep a
	/// reference to it and read its fields directly, so one instance is shared by every step built
	/// during a run.
	/// </summary>
	public class ChartDialog {
		
		/// <summary>
		/// Parent component handed to the wizard or OK/Cancel dialog, the style panel, the colour
		/// chooser, the expression creator managers and the sort dialog.
		/// </summary>
		private readonly elmevio.ui.framework.ParentComp pc;
		
		/// <summary>
		/// Widget factory used for every control on every page and also passed to each step's
		/// DialogEngine.
		/// </summary>
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		
		/// <summary>
		/// The one writable store of ChartInputs. The setters and toggles read its current value,
		/// build a changed copy through the inputs' set methods and set that copy back, so each
		/// edit replaces the whole ChartInputs value.
		/// </summary>
		private readonly ocean.models.SimpleModel chartSM;
		
		/// <summary>
		/// Holds a ChartStylePtr whose style number indexes chartStyles. getOldDesc reads it on
		/// every call, and the style panel on the main page is given it, so a style change there
		/// alters every value later taken from the old description.
		/// </summary>
		private readonly ocean.models.SimpleModel styleSM;
		
		/// <summary>
		/// Read side of chartSM. Most filter models on the pages are built over it rather than over
		/// chartSM directly.
		/// </summary>
		private readonly ocean.models.Model chartM;
		
		/// <summary>
		/// Localized texts and labels, and also the source of the decimal-point character used when
		/// lengths are parsed.
		/// </summary>
		private readonly elmevio.ui.lang.Dictionary dictionary;
		
		/// <summary>
		/// Constant true model given as the enabled state to every control that has no enabling
		/// rule of its own.
		/// </summary>
		private readonly ocean.models.Model enabled;
		
		/// <summary>
		/// Builds expression creators: one over baseChartEnvM for the base field, ones over
		/// insideChartEnvSM for labels and series, and one for the sort dialog.
		/// </summary>
		private readonly elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;
		
		/// <summary>
		/// Used only by getEnv, to look up the expression environment that belongs to the chart's
		/// base reference.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.SelFunc logic;
		
		/// <summary>
		/// Colour string put into the fill of each series that AddSerieProc creates.
		/// </summary>
		private const string DUMMY_SERIE_COLOR = "#FFFFFF";
		
		/// <summary>
		/// Image factory passed to ChartDialogHelper.tryGetChartBackground, both in checkImageFile
		/// and when the final background is built.
		/// </summary>
		private readonly elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory;
		
		/// <summary>
		/// Fixed window size of 660 by 250, used only when the full wizard is shown.
		/// </summary>
		private static readonly elmevio.ui.framework.types.Dim DIALOG_DIM = elmevio.ui.framework.types.Dim.create(660, 250); // nothing sets it: UserQueryWizard's size
		
		/// <summary>
		/// Not readonly, because getSelectedStyleNr can replace it with a collection extended by a
		/// generated style.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles;
		
		/// <summary>
		/// Legend position, kept outside ChartInputs. It starts from the selected style's legend,
		/// is written by LegendPosSetter and by the style panel, and is read back by getLegend.
		/// </summary>
		private readonly ocean.models.SimpleModel legendSM;
		
		/// <summary>
		/// Value range copied unchanged into every description the dialog produces.
		/// </summary>
		private readonly elmevio.reportschema.document.RSChartRange valueRange;
		
		/// <summary>
		/// Environment for the base field's expression creator. It is a ConstModel, so it keeps the
		/// value computed in the constructor.
		/// </summary>
		private readonly ocean.models.Model baseChartEnvM;
		
		/// <summary>
		/// Environment for the label and series expression creators and the sort dialog.
		/// ExprCreatorProc and SortProc set it from the current base before they open their
		/// dialogs.
		/// </summary>
		private readonly ocean.models.SimpleModel insideChartEnvSM;
		
		/// <summary>
		/// User colour palette model. The series colour chooser combines it with chartM, so a
		/// palette change re-renders the chooser.
		/// </summary>
		private ocean.models.Model userColorM;
		
		/// <summary>
		/// Receives the chooser's user colour palette each time a series colour is chosen.
		/// </summary>
		private elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		
		/// <summary>
		/// Error dialog passed on to the sort order dialog.
		/// </summary>
		private readonly elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog;
		
		/// <summary>
		/// Expression function interface passed on to the sort order dialog.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExpressionFunc exprFunc;
		
		/// <summary>
		/// One shared filter instance. It holds no state, so every expression creator button can
		/// reuse it.
		/// </summary>
		private static readonly ocean.models.Filter INPUT_TO_STRING_FILTER = new InputToStringFilter();
		
		/// <summary>
		/// Second source in the environment fallback of getEnv, tried after the base reference's
		/// environment.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExprTextFunc textExpr;
		
		/// <summary>
		/// The statement order below is load-bearing, as the comments inside explain: style lookup
		/// needs chartStyles, getOldDesc needs styleSM, and getEnv needs chartM.
		/// </summary>
		private ChartDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.appLogic.intf.SelFunc logic, elmevio.ui.appLogic.intf.ExpressionFunc exprFunc, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.reportschema.document.ChartDesc desc, ocean.models.Model userStyleName, elmevio.ui.lang.Dictionary dictionary, elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
			this.cFactory = cFactory;
			this.pc = pc;
			this.iFactory = iFactory;
			this.ecFactory = ecFactory;
			this.logic = logic;
			this.exprFunc = exprFunc;
			this.errorDialog = errorDialog;
			this.chartStyles = chartStyles;
			this.textExpr = textExpr;
			this.userColorM = userColorM;
			this.configMM = configMM;
			// chartStyles must be assigned before this call, because getSelectedStyleNr both reads
			// and replaces it.
			int styleNr = getSelectedStyleNr(desc, (string)userStyleName.get(), userStylePos);
			// The chosen index is wrapped in a ChartStylePtr, which is the value type styleSM and
			// the style panel carry.
			elmevio.ui.appLogic.mgrs.types.ChartStylePtr stylePtr = elmevio.ui.appLogic.mgrs.types.ChartStylePtr.create(styleNr);
			styleSM = new ocean.models.SimpleModel(stylePtr);
			// styleSM must exist before this point, because getOldDesc reads the selected style
			// from it. The initial chart inputs are built from the selected style's description,
			// not directly from the desc argument.
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// Uses the dictionary parameter rather than the field, because the field is assigned
			// only further down in the constructor.
			chartSM = new ocean.models.SimpleModel(ChartDialogHelper.createChartInputsFromDesc(oldDesc, dictionary));
			// chartM wraps chartSM with a comparator. Listeners of chartM are meant to see a
			// change only when the ChartInputs differ by eq. Every step's filters read through
			// this cached model.
			chartM = new elmevio.ui.appLogic.dialog.CachedModelBeta(chartSM.getModel(), new ChartDialog.ChartInputsComparator(this));
			this.dictionary = dictionary;
			// A constant true, shared by all controls that are always enabled.
			enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			// The legend position starts from the selected style's legend, read again through
			// getOldDesc, and from then on lives only in legendSM.
			legendSM = new ocean.models.SimpleModel(getOldDesc().getLegend().getPos());
			// The value range is taken from the passed description, not from the style. It is
			// carried into the new description unchanged.
			valueRange = desc.getValueRange();
			// chartM must already be set, because getEnv reads the current base reference from it
			// when @base is false. The base environment is computed once and never refreshed. The
			// inside environment is a settable model that the expression creator and sort procs
			// update before they open.
			baseChartEnvM = new ocean.models.ConstModel(getEnv(logic, textExpr, chartM, true));
			insideChartEnvSM = new ocean.models.SimpleModel(getEnv(logic, textExpr, chartM, false));
		}
		
		/// <summary>
		/// Resolves the expression environment with a fixed fallback order. For the non-base case
		/// it first tries the environment of the chart's base reference. It then tries the text
		/// expression's current environment. Failing both, it builds an empty environment from the
		/// EMPTY stack, params and dictionary, so the result is never null.
		/// </summary>
		private static elmevio.odl.intf.types.query.ExtendedEnv getEnv(elmevio.ui.appLogic.intf.SelFunc logic, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model chartM, bool @base) {
			elmevio.odl.intf.types.query.ExtendedEnv env;
			if (!@base) {
				// The base reference is read as raw text whether or not it validated, so a
				// half-typed reference can reach tryGetExprEnvForBaseRef. A null result simply
				// falls through to the next source.
				env = logic.tryGetExprEnvForBaseRef(elmevio.ui.appLogic.dialog.InputHelper.getAnything(((elmevio.ui.appLogic.mgrs.types.ChartInputs)chartM.get()).getBase()));
				if (env != null) {
					return env;
				}
			}
			// Reached directly when @base is true, and when @base is false only after the base
			// reference gave no environment.
			env = textExpr.tryGetCurrentExprEnv();
			if (env != null) {
				return env;
			}
			// Last resort: a query environment from the EMPTY stack and the two EMPTY parameter
			// sets, wrapped with the EMPTY expression dictionary.
			return elmevio.odl.intf.types.query.ExtendedEnv.create(elmevio.odl.intf.types.query.QueryEnv.create(elmevio.odl.intf.types.query.EnvStack.EMPTY, elmevio.odl.intf.types.query.RSQueryParams.EMPTY, elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY), elmevio.odl.intf.types.query.ExprDict.EMPTY);
		}
		
		/// <summary>
		/// Returns the index of the first style whose description is eq to desc. When none matches,
		/// a style generated from desc and userStyleName is inserted into chartStyles at
		/// userStylePos.
		/// </summary>
		private int getSelectedStyleNr(elmevio.reportschema.document.ChartDesc desc, string userStyleName, int userStylePos) {
			// The scan returns the first match, so when two styles are eq to desc the lower index
			// wins. Example: styles A, B and a copy of A, with desc eq A, gives 0.
			for (int i = 0; i < chartStyles.size(); i++) {
				if (desc.eq(chartStyles.get(i).getDesc())) {
					return i;
				}
			}
			// The generated style is built from the passed description and the user style name
			// read in the constructor.
			elmevio.ui.appLogic.mgrs.types.ChartStyle style = ChartStylesHelper.generateChartStyle(desc, userStyleName);
			// No existing style matched the description, so a generated style is inserted at
			// userStylePos. The field is replaced because ChartStyles.insert returns a new
			// collection. Every later getOldDesc call indexes into this extended collection, and
			// the style panel receives it through dialog.chartStyles.
			chartStyles = chartStyles.insert(userStylePos, style);
			return 0;
		}
		
		/// <summary>
		/// Old series keep their line style by position. Indices past the old series count get the
		/// default series line. Lines are matched by index, not by name, so removing a series
		/// shifts later series onto other old line styles.
		/// </summary>
		private elmevio.reportschema.@base.RSBorderLine getOldSerieBorderLine(int i) {
			// Re-reads the selected style on each call, so every series line is taken from the
			// style chosen at the time the description is built.
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			elmevio.reportschema.document.Series series = oldDesc.getSeries();
			elmevio.reportschema.@base.RSBorderLine line;
			// Example: with 3 old series, indices 0 to 2 keep their own line, and index 3 gets
			// ChartConfig.DEFAULT_SERIE_LINE.
			if (i < series.size()) {
				line = series.get(i).getLineStyle();
			} else {
				line = ChartConfig.DEFAULT_SERIE_LINE;
			}
			return line;
		}
		
		/// <summary>
		/// Series that existed in the old style keep their own name font. A series beyond the old
		/// count borrows the first old series' font. The default font is used only when the old
		/// style has no series at all. Example: with 2 old series, index 3 gets the font of series
		/// 0.
		/// </summary>
		private elmevio.reportschema.document.RSFont getOldSerieFont(int i) {
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			elmevio.reportschema.document.Series series = oldDesc.getSeries();
			// Starts from the configured default font. It is replaced by the first old series'
			// font only when the index is beyond the old count and at least one old series exists.
			elmevio.reportschema.document.RSFont defaultFont = ChartConfig.DEFAULT_RSFONT;
			elmevio.reportschema.document.RSFont font;
			if (i < series.size()) {
				font = series.get(i).getName().getFont();
			} else {
				// With no old series at all, this branch is skipped and the configured default
				// font stays.
				if (series.size() > 0) {
					defaultFont = series.get(0).getName().getFont();
				}
				font = defaultFont;
			}
			return font;
		}
		
		/// <summary>
		/// OK is allowed only while the base input is valid. Semantic or syntactic invalid gives
		/// false, and any other state throws in isValid.
		/// </summary>
		private ocean.models.Model getOkEnabledModel() {
			// Reads chartSM's own model rather than the cached chartM, and yields a Boolean per
			// value through BaseValidFilter.
			return new ocean.models.FilterModel(chartSM.getModel(), new ChartDialog.BaseValidFilter(this));
		}
		
		/// <summary>
		/// Treats only a valid input as valid. Semantic and syntactic invalids are both false, and
		/// any other state throws.
		/// </summary>
		private bool isValid(elmevio.ui.appLogic.dialog.types.StringInput input) {
			bool valid;
			// The checks run in order valid, semantic invalid, syntactic invalid, so the first
			// state that matches decides.
			if (input.isValid()) {
				valid = true;
			} else if (input.isSemInvalid()) {
				valid = false;
			} else if (input.isSynInvalid()) {
				valid = false;
			} else {
				// A StringInput in none of the three known states ends here with the input
				// attached to the error.
				throw Err.errM(input);
			}
			return valid;
		}
		
		/// <summary>
		/// Combines a step's own validity model with the base check. Both must be true.
		/// </summary>
		private ocean.models.Model getOkEnabledModel(ocean.models.Model other) {
			// The step's model goes first and the base check second, matching the order
			// BothTrueFilter reads its array. For a logical AND the order does not change the
			// result.
			ocean.models.Model[] models = new ocean.models.Model[2];
			models[0] = other;
			models[1] = getOkEnabledModel();
			return new ocean.models.MultiFilterModel(models, new ChartDialog.BothTrueFilter(this));
		}
		
		/// <summary>
		/// Full wizard entry point: builds a fresh dialog from the arguments and runs all three
		/// steps, starting at the main step.
		/// </summary>
		public static elmevio.ui.appLogic.mgrs.types.ChartDialogResult show(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.appLogic.intf.SelFunc func, elmevio.ui.appLogic.intf.ExpressionFunc exprFunc, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.reportschema.document.ChartDesc desc, ocean.models.Model userStyleName, ocean.models.Model title, elmevio.ui.lang.Dictionary dictionary, elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
			ChartDialog chartDialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, exprFunc, errorDialog, desc, userStyleName, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM);
			return chartDialog.show(title);
		}
		
		/// <summary>
		/// Checks only the currently selected series, not all of them. Its name and expression must
		/// both be valid. A semantic or syntactic invalid makes the result false, and any other
		/// input state throws.
		/// </summary>
		private static bool areSeriesOk(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			// Assumes the series list is non-empty and the current index is inside it.
			// RemoveEnabledFilter keeps at least one series, and the remove and add procs keep the
			// index in range.
			int current = ci.getCurrentSerie();
			elmevio.ui.appLogic.mgrs.types.ChartSerieInputs serie = ci.getSeries().get(current);
			bool ok;
			// The name is checked first. When it is invalid the expression is not inspected, so an
			// expression in an unknown state throws only when the name is valid.
			if (isInvalid(serie.getName())) {
				ok = false;
			} else if (isInvalid(serie.getExpr())) {
				ok = false;
			} else {
				ok = true;
			}
			return ok;
		}
		
		/// <summary>
		/// Mirror of isValid with the result inverted, for use in static series checks.
		/// </summary>
		private static bool isInvalid(elmevio.ui.appLogic.dialog.types.StringInput input) {
			bool invalid;
			if (input.isValid()) {
				invalid = false;
			} else if (input.isSemInvalid()) {
				invalid = true;
			} else if (input.isSynInvalid()) {
				invalid = true;
			} else {
				throw Err.errM(input);
			}
			return invalid;
		}
		
		/// <summary>
		/// True when a chart background can be produced from the current inputs and the style's
		/// background. False makes the OK step redirect to the formatting step with an error in its
		/// header.
		/// </summary>
		private bool checkImageFile() {
			// The check uses the selected style's background as the reference passed to the
			// helper, the same pair getBackground uses.
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)chartM.get();
			// A null from the helper is the failure signal. Any non-null background counts as
			// success.
			return ChartDialogHelper.tryGetChartBackground(inputs.getBackground(), oldDesc.getBackground().getBackground(), iFactory) != null;
		}
		
		/// <summary>
		/// Runs the full wizard, starting at the main step.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.ChartDialogResult show(ocean.models.Model title) {
			// The main step is the first page. Wizard.show returns once the wizard closes, and the
			// result is turned into a chart result afterwards.
			elmevio.ui.appLogic.dialog.types.DialogResult res = elmevio.ui.appLogic.dialog.Wizard.show(pc, cFactory, title, DIALOG_DIM, new ChartDialog.ChartMainStep(this), dictionary);
			return getResult(res);
		}
		
		/// <summary>
		/// Only OK builds a new description. Cancel returns an empty cancel result, and any other
		/// dialog result throws.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.ChartDialogResult getResult(elmevio.ui.appLogic.dialog.types.DialogResult res) {
			elmevio.ui.appLogic.mgrs.types.ChartDialogResult result;
			// OK builds the description now, from chartM and the selected style as they stand when
			// the dialog closes.
			if (res.isOK()) {
				result = elmevio.ui.appLogic.mgrs.types.ChartDialogResult.createOk(getNewChartDesc());
			} else if (res.isCANCEL()) {
				result = elmevio.ui.appLogic.mgrs.types.ChartDialogResult.createCancel();
			} else {
				// A dialog result that is neither OK nor Cancel is reported with the result
				// attached.
				throw Err.errM(res);
			}
			return result;
		}
		
		/// <summary>
		/// Parses a length in centimetres using the first character of the dictionary's
		/// decimal-point string. Err.errN throws on a null parse result, so every caller must pass
		/// text the range validators already accepted. An empty decimal-point string would fail at
		/// the index.
		/// </summary>
		private elmevio.reportschema.@base.Length getLength(string s) {
			// Only the first character of the decimal-point text is used. Example: a decimal-point
			// text of "," makes the comma the separator for the parse.
			char decimalPoint = ((string)dictionary.getDecimalPoint().get())[0];
			// tryParse reads the text as centimetres and yields null when it cannot.
			elmevio.reportschema.@base.Length length = elmevio.ui.appLogic.helpers.LengthInterpreter.tryParse(s, elmevio.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint);
			// Stops with an error instead of returning null, so a length that fails to parse never
			// reaches ChartDesc.create.
			Err.errN(length);
			return length;
		}
		
		/// <summary>
		/// Builds the final description from the current inputs plus everything taken unchanged
		/// from the selected style. Width, height and indent go through getLength, which throws if
		/// a value cannot be parsed as centimetres. The base is stored as its raw string whatever
		/// its validity.
		/// </summary>
		private elmevio.reportschema.document.ChartDesc getNewChartDesc() {
			// Several helper methods call getOldDesc again; they all see the same style, because
			// nothing changes styleSM while the description is being built.
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)chartM.get();
			elmevio.ui.appLogic.mgrs.types.InputChartBackground background = inputs.getBackground();
			// Argument order matters for ChartDesc.create. From the inputs come type, title,
			// width, height, base, base-changed flag, labels, series, background, data area,
			// legend, axes, autoscale, 3D, rotation, indent and sort order; the old style supplies
			// labels format, limit, both grid walls and alignment; valueRange comes from the
			// constructor.
			return elmevio.reportschema.document.ChartDesc.create(inputs.getType(), getTitle(inputs), getLength(elmevio.ui.appLogic.dialog.InputHelper.getString(inputs.getWidth())), getLength(elmevio.ui.appLogic.dialog.InputHelper.getString(inputs.getHeight())), elmevio.ui.appLogic.dialog.InputHelper.getString(inputs.getBase()), inputs.getBaseChanged(), getLabels(inputs), oldDesc.getLabelsFormat(), getSeries(inputs), getBackground(background), getDataArea(inputs), getLegend(inputs), getAxes(inputs), valueRange, inputs.getAutoscale(), inputs.getIs3D(), oldDesc.getLimit(), inputs.getRotation(), oldDesc.getVGridWall(), oldDesc.getHGridWall(), oldDesc.getHAlign(), getLength(elmevio.ui.appLogic.dialog.InputHelper.getString(inputs.getIndent())), inputs.getSortOrder());
		}
		
		/// <summary>
		/// Falls back to the style's existing background when no chart background can be produced
		/// from the inputs. The border line always comes from the style.
		/// </summary>
		private elmevio.reportschema.document.RSAreaFill getBackground(elmevio.ui.appLogic.mgrs.types.InputChartBackground ci) {
			// The old fill supplies both the reference background for the helper and the fallback
			// when the helper gives null.
			elmevio.reportschema.document.RSAreaFill oldFill = getOldDesc().getBackground();
			elmevio.reportschema.document.RSChartBackground background = ChartDialogHelper.tryGetChartBackground(ci, oldFill.getBackground(), iFactory);
			if (background == null) {
				background = oldFill.getBackground();
			}
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// Only the background can change. The border line is always the selected style's.
			return elmevio.reportschema.document.RSAreaFill.create(background, oldDesc.getBackground().getBorderLine());
		}
		
		/// <summary>
		/// Only the title text, its visibility and the font colour come from the inputs. The font's
		/// other attributes and the area style are taken from the selected style.
		/// </summary>
		private elmevio.reportschema.document.RSChartTitle getTitle(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// The old font is the base, and only its colour is replaced with the title colour from
			// the inputs.
			elmevio.reportschema.document.RSFont font = oldDesc.getTitle().getTitle().getFont();
			font = font.setColor(elmevio.reportschema.@base.Color.createColor(ci.getTitleColor()));
			string text = getTitleText(ci.getTitle());
			elmevio.reportschema.document.RSAreaFill areaStyle = oldDesc.getTitle().getAreaStyle();
			// Visibility and text come from the inputs, and the area style from the old title.
			return elmevio.reportschema.document.RSChartTitle.create(ci.getTitleVisible(), elmevio.reportschema.document.RSChartLabel.create(text, font), areaStyle);
		}
		
		/// <summary>
		/// Returns the title text even when it is semantically or syntactically invalid. An invalid
		/// title therefore still reaches the description as typed. Any other input state throws.
		/// </summary>
		private string getTitleText(elmevio.ui.appLogic.dialog.types.StringInput title) {
			string text;
			// A valid input gives its value directly. The two invalid states give the text the
			// user typed.
			if (title.isValid()) {
				text = title.asValid();
			} else if (title.isSemInvalid()) {
				text = title.asSemInvalid().getValue();
			} else if (title.isSynInvalid()) {
				text = title.asSynInvalid().getValue();
			} else {
				throw Err.errM(title);
			}
			return text;
		}
		
		/// <summary>
		/// Rebuilds every series from the inputs in list order. Line style and name font are taken
		/// by position from the old style, as described in getOldSerieBorderLine and
		/// getOldSerieFont. Name and expression are stored as their raw strings.
		/// </summary>
		private elmevio.reportschema.document.Series getSeries(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			// Series.add returns the extended collection, so the result is reassigned on each
			// pass.
			elmevio.reportschema.document.Series series = elmevio.reportschema.document.Series.EMPTY;
			for (int i = 0; i < ci.getSeries().size(); i++) {
				elmevio.ui.appLogic.dialog.types.StringInput name = ci.getSeries().get(i).getName();
				elmevio.ui.appLogic.dialog.types.StringInput expr = ci.getSeries().get(i).getExpr();
				elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill = ci.getSeries().get(i).getFill();
				// The fill's special flag decides between the default and a custom colour, and its
				// alpha flag is passed on unchanged.
				elmevio.reportschema.document.RSSerieStyle style = getSerieColor(fill.getSpecial(), fill.getColor(), fill.getIsAlpha());
				// Line and font use the loop index, so they follow the series' position in the
				// edited list, not its identity.
				elmevio.reportschema.@base.RSBorderLine line = getOldSerieBorderLine(i);
				elmevio.reportschema.document.RSFont font = getOldSerieFont(i);
				// The label pairs the raw name text with the position-based font.
				elmevio.reportschema.document.RSChartLabel label = elmevio.reportschema.document.RSChartLabel.create(elmevio.ui.appLogic.dialog.InputHelper.getString(name), font);
				series = series.add(elmevio.reportschema.document.Serie.create(elmevio.ui.appLogic.dialog.InputHelper.getString(expr), line, style, label));
			}
			return series;
		}
		
		/// <summary>
		/// Background and grid line styles come from the selected style. Only the two grid
		/// visibility flags come from the inputs.
		/// </summary>
		private elmevio.reportschema.document.RSChartDataArea getDataArea(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			return elmevio.reportschema.document.RSChartDataArea.create(oldDesc.getDataArea().getBackground(), oldDesc.getDataArea().getHGridStyle(), oldDesc.getDataArea().getVGridStyle(), ci.getHGridVisible(), ci.getVGridVisible());
		}
		
		/// <summary>
		/// Label expression text and label colour come from the inputs. The label format is added
		/// separately in getNewChartDesc from the old style.
		/// </summary>
		private elmevio.reportschema.document.ChartLabels getLabels(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			return elmevio.reportschema.document.ChartLabels.create(elmevio.ui.appLogic.dialog.InputHelper.getString(ci.getLabels()), ci.getLabelsColor());
		}
		
		/// <summary>
		/// A true defaultColor ignores the colour string and produces a default serie colour.
		/// Otherwise the string is stored as a custom colour.
		/// </summary>
		private elmevio.reportschema.document.RSSerieStyle getSerieColor(bool defaultColor, string color, bool isAlpha) {
			// The colour string is ignored when defaultColor is true, so a placeholder string in
			// the fill has no effect on the stored colour.
			elmevio.reportschema.document.RSChartSerieColor serieColor;
			if (defaultColor) {
				serieColor = elmevio.reportschema.document.RSChartSerieColor.createDefault();
			} else {
				serieColor = elmevio.reportschema.document.RSChartSerieColor.createCustom(color);
			}
			// The alpha flag is stored unchanged with either kind of colour.
			return elmevio.reportschema.document.RSSerieStyle.create(serieColor, isAlpha);
		}
		
		/// <summary>
		/// The axis line and value-label style come from the old axes. The axis labels are stored
		/// as raw text. The overall axes flag controls axis visibility, and the per-axis flags
		/// control label visibility.
		/// </summary>
		private elmevio.reportschema.document.RSChartAxes getAxes(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			// The global flag is passed as each axis's visibility. The per-axis flags are passed
			// as label visibility.
			bool axesVisible = ci.getAxesVisible();
			// getAnything yields the raw text in any validity state, so a label that failed
			// validation is stored as typed.
			string xLabel = elmevio.ui.appLogic.dialog.InputHelper.getAnything(ci.getXAxisLabel());
			string yLabel = elmevio.ui.appLogic.dialog.InputHelper.getAnything(ci.getYAxisLabel());
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			elmevio.reportschema.document.RSChartAxes oldAxes = oldDesc.getAxes();
			return elmevio.reportschema.document.RSChartAxes.create(getAxe(oldAxes.getX(), xLabel, axesVisible, ci.getXAxisVisible()), getAxe(oldAxes.getY(), yLabel, axesVisible, ci.getYAxisVisible()));
		}
		
		/// <summary>
		/// Builds one axis from the old one: its line and value-label style are kept, and only the
		/// label text is replaced through setText, so the label's font stays.
		/// </summary>
		private elmevio.reportschema.document.RSChartAxe getAxe(elmevio.reportschema.document.RSChartAxe oldAxe, string labelText, bool visible, bool labelVisible) {
			elmevio.reportschema.@base.RSBorderLine line = oldAxe.getLineStyle();
			return elmevio.reportschema.document.RSChartAxe.create(visible, oldAxe.getLabel().setText(labelText), line, oldAxe.getValueLabelStyle(), labelVisible);
		}
		
		/// <summary>
		/// The legend position is read from legendSM, not from the chart inputs. The area style
		/// comes from the selected style.
		/// </summary>
		private elmevio.reportschema.document.RSChartLegend getLegend(elmevio.ui.appLogic.mgrs.types.ChartInputs ci) {
			// Visibility comes from the inputs, the position from legendSM, and the area style
			// from the old legend.
			elmevio.reportschema.document.ChartDesc oldDesc = getOldDesc();
			return elmevio.reportschema.document.RSChartLegend.create(ci.getLegendVisible(), (elmevio.reportschema.document.RSChartLegendPos)legendSM.get(), oldDesc.getLegend().getAreaStyle());
		}
		
		/// <summary>
		/// Always returns the description of the currently selected style, so the result changes
		/// when the user picks another style. Every property the dialog does not edit is taken from
		/// here. That includes fonts, line styles, area styles, grid styles, label format, limit,
		/// grid walls and alignment.
		/// </summary>
		private elmevio.reportschema.document.ChartDesc getOldDesc() {
			// The style number must be inside chartStyles. It comes from getSelectedStyleNr or
			// from the style panel, which is given the same chartStyles collection.
			elmevio.ui.appLogic.mgrs.types.ChartStylePtr stylePtr = (elmevio.ui.appLogic.mgrs.types.ChartStylePtr)styleSM.get();
			return chartStyles.get(stylePtr.getStyleNr()).getDesc();
		}
		
		/// <summary>
		/// Entry point for the type page alone: builds a fresh dialog and shows only the main step.
		/// </summary>
		public static elmevio.ui.appLogic.mgrs.types.ChartDialogResult showTypeDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.appLogic.intf.SelFunc func, elmevio.ui.appLogic.intf.ExpressionFunc exprFunc, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.reportschema.document.ChartDesc desc, ocean.models.Model userStyleName, ocean.models.Model title, elmevio.ui.lang.Dictionary dictionary, elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
			ChartDialog chartDialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, exprFunc, errorDialog, desc, userStyleName, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM);
			return chartDialog.showType(title);
		}
		
		/// <summary>
		/// Shows only the main page in a plain OK/Cancel dialog. The step's engine is disposed
		/// after the dialog closes and before the result is built.
		/// </summary>
		public virtual elmevio.ui.appLogic.mgrs.types.ChartDialogResult showType(ocean.models.Model title) {
			// The step is built for this instance, and only its dialog content is handed to
			// OkCancelDialog. Its Next, Previous, OK-enabled and after-OK rules are not used
			// there.
			ChartDialog.ChartMainStep step = new ChartDialog.ChartMainStep(this);
			elmevio.ui.appLogic.dialog.types.DialogResult res = elmevio.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, title, step.getDialogContent(), dictionary);
			// The engine is disposed before getResult runs, so the result is built from chartM and
			// not from any control.
			step.dispose();
			return getResult(res);
		}
		
		/// <summary>
		/// Entry point for the data page alone: builds a fresh dialog and shows only the data step.
		/// </summary>
		public static elmevio.ui.appLogic.mgrs.types.ChartDialogResult showDataDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.appLogic.intf.SelFunc func, elmevio.ui.appLogic.intf.ExpressionFunc exprFunc, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.reportschema.document.ChartDesc desc, ocean.models.Model userStyleName, ocean.models.Model title, elmevio.ui.lang.Dictionary dictionary, elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
			ChartDialog chartDialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, exprFunc, errorDialog, desc, userStyleName, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM);
			return chartDialog.showData(title);
		}
		
		/// <summary>
		/// Shows only the data page. The engine is disposed before the result is built.
		/// </summary>
		public virtual elmevio.ui.appLogic.mgrs.types.ChartDialogResult showData(ocean.models.Model title) {
			// As in showType, only the step's content goes to OkCancelDialog, and the step's own
			// OK rules are not used.
			ChartDialog.ChartDataStep step = new ChartDialog.ChartDataStep(this);
			elmevio.ui.appLogic.dialog.types.DialogResult res = elmevio.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, title, step.getDialogContent(), dictionary);
			step.dispose();
			return getResult(res);
		}
		
		/// <summary>
		/// Entry point for the formatting page alone: builds a fresh dialog and shows only the
		/// formatting step.
		/// </summary>
		public static elmevio.ui.appLogic.mgrs.types.ChartDialogResult showFormattingDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.elmevioCompLib.@base.ImageFactory iFactory, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.appLogic.intf.SelFunc func, elmevio.ui.appLogic.intf.ExpressionFunc exprFunc, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.reportschema.document.ChartDesc desc, ocean.models.Model userStyleName, ocean.models.Model title, elmevio.ui.lang.Dictionary dictionary, elmevio.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, ocean.models.Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
			ChartDialog chartDialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, exprFunc, errorDialog, desc, userStyleName, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM);
			return chartDialog.showFormatting(title);
		}
		
		/// <summary>
		/// Shows only the formatting page. The engine is disposed before the result is built.
		/// </summary>
		public virtual elmevio.ui.appLogic.mgrs.types.ChartDialogResult showFormatting(ocean.models.Model title) {
			// As in showType, only the step's content goes to OkCancelDialog, and the step's own
			// OK rules are not used.
			ChartDialog.ChartFormattingStep step = new ChartDialog.ChartFormattingStep(this);
			elmevio.ui.appLogic.dialog.types.DialogResult res = elmevio.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, title, step.getDialogContent(), dictionary);
			step.dispose();
			return getResult(res);
		}
		
		/// <summary>
		/// First page: chart type radio buttons, the 3D checkbox and the style panel. Its controls
		/// read chartM and write chartSM, and the style panel also drives styleSM and legendSM.
		/// </summary>
		private class ChartMainStep : elmevio.ui.appLogic.dialog.WizardStep {
			
			/// <summary>
			/// Built from the step's content and used for header, content panel, validity and
			/// disposal.
			/// </summary>
			private readonly elmevio.ui.appLogic.dialog.DialogEngine engine;
			
			/// <summary>
			/// Pairs the page header text with the page panel and is what single-page dialogs show.
			/// </summary>
			private readonly elmevio.ui.appLogic.dialog.DialogContent content;
			
			private ChartDialog dialog;
			
			/// <summary>
			/// Releases the engine. The single-page entry points call it after the dialog closes.
			/// </summary>
			public virtual void dispose() {
				engine.dispose();
			}
			
			/// <summary>
			/// The panel is built first, because the content wraps it, and the engine is built last
			/// from the finished content.
			/// </summary>
			public ChartMainStep(ChartDialog dialog) {
				this.dialog = dialog;
				elmevio.ui.framework.CompHandle panel = createPanel();
				content = new elmevio.ui.appLogic.dialog.DialogContent(dialog.dictionary.getChartMainHeader(), panel);
				engine = new elmevio.ui.appLogic.dialog.DialogEngine(dialog.cFactory, content);
			}
			
			private elmevio.ui.framework.CompHandle createPanel() {
				elmevio.ui.framework.Panel mainPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				// Four chart types are offered: bar, stacked bar, pie and line. Each button
				// carries its RSChartType as the value the type setter receives.
				elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] buttons = new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[4];
				buttons[0] = new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.reportschema.document.RSChartType.createBar(), dialog.dictionary.getChartBar(), dialog.enabled, null);
				buttons[1] = new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.reportschema.document.RSChartType.createStackedBar(), dialog.dictionary.getChartStackedBar(), dialog.enabled, null);
				buttons[2] = new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.reportschema.document.RSChartType.createPie(), dialog.dictionary.getChartPie(), dialog.enabled, null);
				buttons[3] = new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.reportschema.document.RSChartType.createLine(), dialog.dictionary.getChartLine(), dialog.enabled, null);
				// The group shows the type that TypeFilter reads from chartM and reports a choice
				// through TypeSetter.
				elmevio.ui.framework.CompHandle typeGroup = elmevio.ui.appLogic.comps.NewRadioButtonGroup.create(dialog.cFactory, dialog.dictionary.getChartType(), getTypeGetter(), getTypeSetter(), buttons);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, typeGroup);
				// The 3D checkbox sits in its own inset panel below the type group. The style
				// panel is given styleSM and legendSM as well as chartSM, so choosing a style can
				// change both.
				elmevio.ui.framework.Panel is3DPanel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(10, 10, 0, 0), new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 5, 0));
				// The checkbox takes its label, enabled state and checked state from the action,
				// and toggles through Is3DToggle.
				elmevio.ui.framework.CompHandle is3DBox = dialog.cFactory.createCheckBox(getIs3DAction(), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(is3DPanel, is3DBox);
				// The style panel gets the same chartStyles collection that getOldDesc indexes,
				// including a style that getSelectedStyleNr may have inserted.
				elmevio.ui.framework.Panel stylePanel = ChartStylePanel.createPanel(dialog.pc, dialog.cFactory, dialog.dictionary, dialog.styleSM, dialog.chartSM, dialog.legendSM, dialog.chartStyles);
				elmevio.ui.framework.Panel styleWrapper = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(10, 0, 0, 0), new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(styleWrapper, stylePanel.getHandle());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, is3DPanel.getHandle());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, styleWrapper.getHandle());
				return mainPanel.getHandle();
			}
			
			/// <summary>
			/// The action has no image and no shortcut, is always enabled, and shows its checked
			/// state from the 3D flag in chartM.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getIs3DAction() {
				return new elmevio.ui.compLib.@base.Action(is3DProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartIs3d(), dialog.enabled, getIs3DModel());
			}
			
			private ocean.models.Model getIs3DModel() {
				// Maps each ChartInputs to the checkbox state through Is3DFilter.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartMainStep.Is3DFilter(this));
			}
			
			private ocean.common.Proc is3DProc() {
				return new ChartDialog.ChartMainStep.Is3DToggle(this);
			}
			
			/// <summary>
			/// Setter the type radio group calls with the chosen RSChartType.
			/// </summary>
			private ocean.common.ArgProc getTypeSetter() {
				return new ChartDialog.ChartMainStep.TypeSetter(this);
			}
			
			private ocean.models.Model getTypeGetter() {
				// Model the radio group reads to show the selected type.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartMainStep.TypeFilter(this));
			}
			
			/// <summary>
			/// Steps are rebuilt on every navigation. All state lives in chartSM, legendSM and
			/// styleSM, so nothing is lost when a step object is recreated.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep getNext() {
				return new ChartDialog.ChartDataStep(dialog);
			}
			
			/// <summary>
			/// The first step has no predecessor. getPrevEnabled always returns false, so this is
			/// not expected to be reached.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep getPrev() {
				throw Err.err();
			}
			
			/// <summary>
			/// Next is always allowed from the main page, since the page has no text fields of its
			/// own.
			/// </summary>
			public virtual ocean.models.Model getNextEnabled() {
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}
			
			/// <summary>
			/// Always false, which keeps getPrev from being requested on the first page.
			/// </summary>
			public virtual ocean.models.Model getPrevEnabled() {
				return new ocean.models.ConstModel(java.lang.Boolean.FALSE);
			}
			
			/// <summary>
			/// Combines the engine's own validity with the base check, so OK here still depends on
			/// the base typed on the data page.
			/// </summary>
			public virtual ocean.models.Model getOkEnabled() {
				return dialog.getOkEnabledModel(engine.getValidGetter());
			}
			
			/// <summary>
			/// Header panel from the engine, where error texts such as the image error appear.
			/// </summary>
			public virtual elmevio.ui.framework.CompHandle getHeader() {
				return engine.getHeaderPanel();
			}
			
			public virtual elmevio.ui.framework.CompHandle getContent() {
				return engine.getContentPanel();
			}
			
			/// <summary>
			/// When the background image cannot be opened, the wizard moves to a new formatting
			/// step that shows the error, instead of closing.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep tryGetAfterOk() {
				// A null result lets the wizard finish. A step result keeps it open on that step.
				elmevio.ui.appLogic.dialog.WizardStep next;
				if (dialog.checkImageFile()) {
					next = null;
				} else {
					ChartDialog.ChartFormattingStep formattingStep = new ChartDialog.ChartFormattingStep(dialog);
					// The error text is placed in the new step's header before the step is
					// returned, so it shows when the formatting page opens.
					formattingStep.getEngine().setHeaderError((string)dialog.dictionary.getOpenImageErrMsg().get());
					next = formattingStep;
				}
				return next;
			}
			
			public virtual elmevio.ui.appLogic.dialog.DialogContent getDialogContent() {
				// Returned so single-page dialogs can show this page without the wizard.
				return content;
			}
			
			/// <summary>
			/// Turns the 3D flag into the option value the checkbox expects, through
			/// BoolOptionHelper.
			/// </summary>
			public class Is3DFilter : ocean.models.Filter {
				
				private ChartDialog.ChartMainStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getIs3D());
				}
				
				public Is3DFilter(ChartDialog.ChartMainStep step) {
					this.step = step;
				}
			}
			
			public class Is3DToggle : ocean.common.Proc {
				
				private ChartDialog.ChartMainStep step;
				
				/// <summary>
				/// Toggles the 3D flag. The new inputs are written to chartSM, and the cached
				/// chartM passes them on to the checkbox model.
				/// </summary>
				public virtual void run() {
					// Reads chartSM rather than chartM, so the toggle works from the stored value.
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getIs3D()) {
						inputs = inputs.setIs3D(false);
					} else {
						inputs = inputs.setIs3D(true);
					}
					// Setting chartSM is what makes the change visible, as the inputs value itself
					// is replaced, not modified.
					step.dialog.chartSM.set(inputs);
				}
				
				public Is3DToggle(ChartDialog.ChartMainStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Receives the RSChartType of the chosen radio button.
			/// </summary>
			public class TypeSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartMainStep step;
				
				/// <summary>
				/// Changes only the chart type. Fields that depend on the type are enabled or
				/// disabled through their filters, and their values are left untouched.
				/// </summary>
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					// The cast assumes the radio buttons carry RSChartType values, as the four
					// buttons on this page do.
					inputs = inputs.setType((elmevio.reportschema.document.RSChartType)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public TypeSetter(ChartDialog.ChartMainStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the radio group the current chart type from the inputs.
			/// </summary>
			public class TypeFilter : ocean.models.Filter {
				
				private ChartDialog.ChartMainStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getType();
				}
				
				public TypeFilter(ChartDialog.ChartMainStep step) {
					this.step = step;
				}
			}
		}
		
		/// <summary>
		/// Last page: visibility checkboxes with title, legend and axes sub-fields, grid line
		/// flags, width, height and indent, autoscale and rotation.
		/// </summary>
		private class ChartFormattingStep : elmevio.ui.appLogic.dialog.WizardStep {
			
			private readonly elmevio.ui.appLogic.dialog.DialogEngine engine;
			
			private readonly elmevio.ui.appLogic.dialog.DialogContent content;
			
			private ChartDialog dialog;
			
			/// <summary>
			/// Exposed so the main and data steps can put the image error into this step's header
			/// before the step is shown.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.DialogEngine getEngine() {
				return engine;
			}
			
			/// <summary>
			/// The content is created before the fields because each input field is handed it, and
			/// the engine is built last, once all fields exist.
			/// </summary>
			public ChartFormattingStep(ChartDialog dialog) {
				this.dialog = dialog;
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				content = new elmevio.ui.appLogic.dialog.DialogContent(dialog.dictionary.getChartFormattingHeader(), panel.getHandle());
				elmevio.ui.framework.CompHandle checkboxField = createCheckboxField(content);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, checkboxField);
				elmevio.ui.framework.CompHandle sizeField = createWidthHeightField(content);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, sizeField);
				engine = new elmevio.ui.appLogic.dialog.DialogEngine(dialog.cFactory, content);
			}
			
			/// <summary>
			/// Five checkboxes: title with a text field, legend with a position combo, axes with a
			/// nested X/Y group, and the two grid line flags without sub-fields.
			/// </summary>
			private elmevio.ui.framework.CompHandle createCheckboxField(elmevio.ui.appLogic.dialog.DialogContent content) {
				// One inset set shared by the title and legend sub-fields.
				elmevio.ui.framework.types.Insets insets = elmevio.ui.framework.types.Insets.create(2, 2, 5, 5);
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox[] boxes = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox[5];
				boxes[0] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getTitleVisibleAction(), new elmevio.ui.appLogic.comps.SubComponent(createTitleField(20, content, insets), null, elmevio.ui.appLogic.comps.types.Align.createLEFT()));
				boxes[1] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getLegendVisibleAction(), new elmevio.ui.appLogic.comps.SubComponent(createLegendField(20, content, insets), null, elmevio.ui.appLogic.comps.types.Align.createLEFT()));
				boxes[2] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getAxesVisibleAction(), new elmevio.ui.appLogic.comps.SubComponent(createAxesField(content), null, elmevio.ui.appLogic.comps.types.Align.createBOTTOM()));
				boxes[3] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getHGridLineVisibleAction(), null);
				boxes[4] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getVGridLineVisibleAction(), null);
				elmevio.ui.framework.CompHandle group = elmevio.ui.appLogic.comps.CheckBoxGroup.create(dialog.cFactory, dialog.dictionary.getChartVisibility(), boxes);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, group);
				return panel.getHandle();
			}
			
			/// <summary>
			/// Width, height and indent fields, each six characters wide, each with its own
			/// length-range validator and setter.
			/// </summary>
			private elmevio.ui.framework.CompHandle createWidthHeightField(elmevio.ui.appLogic.dialog.DialogContent content) {
				int fieldWidth = 6;
				ocean.models.Model widthModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.WidthFilter(this));
				ocean.models.Model heightModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.HeightFilter(this));
				ocean.models.Model indentModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.IndentFilter(this));
				ocean.common.ArgProc widthSetter = new ChartDialog.ChartFormattingStep.WidthSetter(this);
				ocean.common.ArgProc heightSetter = new ChartDialog.ChartFormattingStep.HeightSetter(this);
				ocean.common.ArgProc indentSetter = new ChartDialog.ChartFormattingStep.IndentSetter(this);
				elmevio.reportschema.@base.Length minLength = elmevio.reportschema.@base.LengthHelper.createZero();
				elmevio.reportschema.@base.Length maxLength = elmevio.reportschema.@base.LengthHelper.createCm(1000.0);
				// Width, height and indent all accept lengths from zero to 1000 cm, entered in
				// centimetres.
				elmevio.ui.appLogic.dialog.StringValidator widthValidator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(dialog.dictionary.getChartPosWidthSubject(), dialog.dictionary.getChartPosWidhtObject(), elmevio.ui.appLogic.dialog.types.Gender.createFemininum(), minLength, maxLength, elmevio.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), dialog.dictionary);
				// The field shows the StringInput from the filter and hands the typed input to the
				// setter. The text is parsed to a length only when the final description is built.
				elmevio.ui.appLogic.dialog.InputField widthField = elmevio.ui.appLogic.dialog.InputField.createStr(widthModel, widthSetter, dialog.dictionary.getChartWidth(), widthValidator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				elmevio.ui.appLogic.dialog.StringValidator heightValidator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(dialog.dictionary.getChartPosHeightSubject(), dialog.dictionary.getChartPosHeightObject(), elmevio.ui.appLogic.dialog.types.Gender.createFemininum(), minLength, maxLength, elmevio.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), dialog.dictionary);
				elmevio.ui.appLogic.dialog.InputField heightField = elmevio.ui.appLogic.dialog.InputField.createStr(heightModel, heightSetter, dialog.dictionary.getChartHeight(), heightValidator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				elmevio.ui.appLogic.dialog.StringValidator indentValidator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(dialog.dictionary.getChartPosIndentSubject(), dialog.dictionary.getChartPosIndentObject(), elmevio.ui.appLogic.dialog.types.Gender.createFemininum(), minLength, maxLength, elmevio.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), dialog.dictionary);
				elmevio.ui.appLogic.dialog.InputField indentField = elmevio.ui.appLogic.dialog.InputField.createStr(indentModel, indentSetter, dialog.dictionary.getChartIndent(), indentValidator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				elmevio.ui.framework.CompHandle widthBox = elmevio.ui.appLogic.comps.EditBox.create(dialog.cFactory, widthField);
				elmevio.ui.framework.CompHandle heightBox = elmevio.ui.appLogic.comps.EditBox.create(dialog.cFactory, heightField);
				elmevio.ui.framework.CompHandle indentBox = elmevio.ui.appLogic.comps.EditBox.create(dialog.cFactory, indentField);
				// The three edit boxes sit in one panel, followed by the settings checkboxes
				// inside a panel with a divider titled by the chart size text.
				elmevio.ui.framework.Panel fieldsPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(3, 1, 10, 10));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(fieldsPanel, widthBox);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(fieldsPanel, heightBox);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(fieldsPanel, indentBox);
				elmevio.ui.framework.Panel sizePanel = elmevio.ui.framework.FrameworkCreator.createPanelWithBorder(elmevio.ui.appLogic.comps.BorderHelper.createDivider(dialog.dictionary.getChartSize()), new elmevio.ui.appLogic.layouts.UniLayout(1, 2, 0, 10));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(sizePanel, fieldsPanel.getHandle());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(sizePanel, createSettingsPanel().getHandle());
				return sizePanel.getHandle();
			}
			
			/// <summary>
			/// Autoscale and rotation checkboxes. Both are always enabled and show their state from
			/// chartM.
			/// </summary>
			private elmevio.ui.framework.Panel createSettingsPanel() {
				elmevio.ui.framework.CompHandle autoScaleBox = dialog.cFactory.createCheckBox(getAutoScaleAction(), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				elmevio.ui.framework.CompHandle rotationBox = dialog.cFactory.createCheckBox(getRotationAction(), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 2));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, autoScaleBox);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, rotationBox);
				return panel;
			}
			
			/// <summary>
			/// The legend checkbox action: toggles visibility and shows the current flag. The
			/// legend position combo depends on this flag through LegendEnabledFilter.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getLegendVisibleAction() {
				return new elmevio.ui.compLib.@base.Action(legendVisibleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartLegendVisible(), dialog.enabled, getLegendVisibleModel());
			}
			
			/// <summary>
			/// Autoscale action: no image or shortcut, always enabled, checked state from the
			/// autoscale flag.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getAutoScaleAction() {
				return new elmevio.ui.compLib.@base.Action(autoScaleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartAutoscale(), dialog.enabled, getAutoScaleModel());
			}
			
			/// <summary>
			/// Rotation action: no image or shortcut, always enabled, checked state from the
			/// rotation flag.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getRotationAction() {
				return new elmevio.ui.compLib.@base.Action(rotationProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartRotation(), dialog.enabled, getRotationModel());
			}
			
			private ocean.models.Model getLegendVisibleModel() {
				// Checked state of the legend checkbox, as an option value.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.LegendVisibleFilter(this));
			}
			
			private ocean.models.Model getAutoScaleModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.AutoscaleFilter(this));
			}
			
			private ocean.models.Model getRotationModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.RotationFilter(this));
			}
			
			private ocean.common.Proc legendVisibleProc() {
				return new ChartDialog.ChartFormattingStep.LegendVisibleToggle(this);
			}
			
			private ocean.common.Proc autoScaleProc() {
				return new ChartDialog.ChartFormattingStep.AutoscaleToggle(this);
			}
			
			private ocean.common.Proc rotationProc() {
				return new ChartDialog.ChartFormattingStep.RotationToggle(this);
			}
			
			/// <summary>
			/// The axes checkbox is enabled only for chart types that allow axes, so it is disabled
			/// for pie charts, and its checked state is the global axes flag.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getAxesVisibleAction() {
				return new elmevio.ui.compLib.@base.Action(axesVisibleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartAxesVisible(), getAxesVisibleEnabled(), getAxesVisibleModel());
			}
			
			private ocean.models.Model getAxesVisibleEnabled() {
				// Enabled model for the axes checkbox, true only for bar, line and stacked bar.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.AxesAllowedFilter(this));
			}
			
			/// <summary>
			/// Nested group inside the axes checkbox: X and Y label checkboxes, each with a text
			/// field of width 20. The group is given no title.
			/// </summary>
			private elmevio.ui.framework.CompHandle createAxesField(elmevio.ui.appLogic.dialog.DialogContent content) {
				int fieldWidth = 20;
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(0, 0, 5, 0), new elmevio.ui.appLogic.layouts.UniLayout(0, 4, 0, 5));
				elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox[] boxes = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox[2];
				boxes[0] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getXAxisVisibleAction(), new elmevio.ui.appLogic.comps.SubComponent(createXAxisLabel(fieldWidth), null, elmevio.ui.appLogic.comps.types.Align.createLEFT()));
				boxes[1] = new elmevio.ui.appLogic.comps.CheckBoxGroup.CheckBox(getYAxisVisibleAction(), new elmevio.ui.appLogic.comps.SubComponent(createYAxisLabel(fieldWidth), null, elmevio.ui.appLogic.comps.types.Align.createLEFT()));
				elmevio.ui.framework.CompHandle group = elmevio.ui.appLogic.comps.CheckBoxGroup.create(dialog.cFactory, (ocean.models.Model)null, boxes);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, group);
				return panel.getHandle();
			}
			
			/// <summary>
			/// The X label checkbox is enabled only while axes are visible and allowed. Its checked
			/// state is the X axis flag.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getXAxisVisibleAction() {
				ocean.common.Proc toggle = new ChartDialog.ChartFormattingStep.XAxisVisibleToggle(this);
				ocean.models.Model selected = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.XAxisVisibleFilter(this));
				return new elmevio.ui.compLib.@base.Action(toggle, elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartXLabel(), getAxesLabelEnabled(), selected);
			}
			
			/// <summary>
			/// The Y label checkbox follows the same rules as the X one, with the Y axis flag.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getYAxisVisibleAction() {
				ocean.common.Proc toggle = new ChartDialog.ChartFormattingStep.YAxisVisibleToggle(this);
				ocean.models.Model selected = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.YAxisVisibleFilter(this));
				return new elmevio.ui.compLib.@base.Action(toggle, elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartYLabel(), getAxesLabelEnabled(), selected);
			}
			
			/// <summary>
			/// The text field is enabled only when the X axis itself is also visible. It has no
			/// label of its own, as the checkbox beside it names it.
			/// </summary>
			private elmevio.ui.framework.CompHandle createXAxisLabel(int fieldWidth) {
				ocean.models.Model labelEnabled = getAxisLabelEnabled(true);
				ocean.models.Model labelModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.XAxisLabelFilter(this));
				ocean.common.ArgProc labelSetter = new ChartDialog.ChartFormattingStep.XAxisLabelSetter(this);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartXAxisLabelObject(), dialog.dictionary);
				// The typed text is validated as a string and written through XAxisLabelSetter.
				elmevio.ui.appLogic.dialog.InputField field = elmevio.ui.appLogic.dialog.InputField.createStr(labelModel, labelSetter, null, validator, fieldWidth, labelEnabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				return elmevio.ui.appLogic.comps.EditBox.createWithoutLabel(dialog.cFactory, field);
			}
			
			private ocean.models.Model getAxesVisibleModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.AxesVisibleFilter(this));
			}
			
			private ocean.models.Model getAxesLabelEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.AxesLabelEnabledFilter(this));
			}
			
			/// <summary>
			/// Same as the X label field, with the Y filters and the Y enabled rule.
			/// </summary>
			private elmevio.ui.framework.CompHandle createYAxisLabel(int fieldWidth) {
				ocean.models.Model labelEnabled = getAxisLabelEnabled(false);
				ocean.models.Model labelModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.YAxisLabelFilter(this));
				ocean.common.ArgProc labelSetter = new ChartDialog.ChartFormattingStep.YAxisLabelSetter(this);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartYAxisLabelObject(), dialog.dictionary);
				elmevio.ui.appLogic.dialog.InputField field = elmevio.ui.appLogic.dialog.InputField.createStr(labelModel, labelSetter, null, validator, fieldWidth, labelEnabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				return elmevio.ui.appLogic.comps.EditBox.createWithoutLabel(dialog.cFactory, field);
			}
			
			/// <summary>
			/// The flag selects which axis visibility AxisLabelEnabledFilter checks, true for X and
			/// false for Y.
			/// </summary>
			private ocean.models.Model getAxisLabelEnabled(bool xAxis) {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.AxisLabelEnabledFilter(this, xAxis));
			}
			
			/// <summary>
			/// Pie charts have no axes. Bar, line and stacked bar do. Any other chart type throws,
			/// so a new chart type must be added here and in allowsSerieColor.
			/// </summary>
			private bool allowsAxes(elmevio.reportschema.document.RSChartType type) {
				bool allows;
				if (type.isBar() || type.isLine() || type.isStackedBar()) {
					allows = true;
				} else if (type.isPie()) {
					allows = false;
				} else {
					throw Err.errM(type);
				}
				return allows;
			}
			
			private ocean.common.Proc axesVisibleProc() {
				return new ChartDialog.ChartFormattingStep.AxesVisibleToggle(this);
			}
			
			/// <summary>
			/// Checked state of the horizontal grid checkbox, as an option value.
			/// </summary>
			private ocean.models.Model getHGridLineVisibleModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.HGridVisibleFilter(this));
			}
			
			private ocean.common.Proc hGridLineVisibleProc() {
				return new ChartDialog.ChartFormattingStep.HGridVisibleToggle(this);
			}
			
			/// <summary>
			/// Horizontal grid checkbox: enabled only for types that allow axes, toggled through
			/// HGridVisibleToggle.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getHGridLineVisibleAction() {
				return new elmevio.ui.compLib.@base.Action(hGridLineVisibleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartHgridLineVisible(), getGridLinesVisibleEnabled(), getHGridLineVisibleModel());
			}
			
			/// <summary>
			/// Shared enabled rule for both grid checkboxes, false for pie charts.
			/// </summary>
			private ocean.models.Model getGridLinesVisibleEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.GridLinesEnabledFilter(this));
			}
			
			private ocean.models.Model getVGridLineVisibleModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.VGridVisibleFilter(this));
			}
			
			private ocean.common.Proc vGridLineVisibleProc() {
				return new ChartDialog.ChartFormattingStep.VGridVisibleToggle(this);
			}
			
			/// <summary>
			/// Vertical grid checkbox with the same enabled rule as the horizontal one.
			/// </summary>
			private elmevio.ui.compLib.@base.Action getVGridLineVisibleAction() {
				return new elmevio.ui.compLib.@base.Action(vGridLineVisibleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartVgridLineVisible(), getGridLinesVisibleEnabled(), getVGridLineVisibleModel());
			}
			
			/// <summary>
			/// Title checkbox action: always enabled, toggles title visibility and shows the
			/// current flag.
			/// </summary>
			public virtual elmevio.ui.compLib.@base.Action getTitleVisibleAction() {
				return new elmevio.ui.compLib.@base.Action(titleVisibleProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartTitleVisible(), dialog.enabled, getTitleVisibleModel());
			}
			
			private elmevio.ui.framework.CompHandle createLegendField(int fieldWith, elmevio.ui.appLogic.dialog.DialogContent content, elmevio.ui.framework.types.Insets insets) {
				// Only left and right are offered. LegendPosLabelFilter throws for any other
				// position, so the two lists must stay in step.
				elmevio.reportschema.document.RSChartLegendPos[] positions = new elmevio.reportschema.document.RSChartLegendPos[2];
				positions[0] = elmevio.reportschema.document.RSChartLegendPos.createLeft();
				positions[1] = elmevio.reportschema.document.RSChartLegendPos.createRight();
				ocean.common.ArgProc posSetter = new ChartDialog.ChartFormattingStep.LegendPosSetter(this);
				ocean.models.Filter posLabel = new ChartDialog.ChartFormattingStep.LegendPosLabelFilter(this);
				// The combo's selected value is legendSM itself, its items a constant two-element
				// array, and its enabled state follows the legend visibility flag.
				elmevio.ui.compLib.@base.ListAction listAction = new elmevio.ui.compLib.@base.ListAction(posSetter, getLegendEnabled(), dialog.legendSM.getModel(), new ocean.models.SimpleModel(positions).getModel(), posLabel);
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(insets, new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, dialog.cFactory.createComboBox(listAction, elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
				return panel.getHandle();
			}
			
			private ocean.models.Model getLegendEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.LegendEnabledFilter(this));
			}
			
			/// <summary>
			/// Title text field of width 20, enabled only while the title is visible.
			/// </summary>
			private elmevio.ui.framework.CompHandle createTitleField(int fieldWidth, elmevio.ui.appLogic.dialog.DialogContent content, elmevio.ui.framework.types.Insets insets) {
				ocean.models.Model titleModel = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.TitleFilter(this));
				ocean.common.ArgProc titleSetter = new ChartDialog.ChartFormattingStep.TitleSetter(this);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartTitleObject(), dialog.dictionary);
				// The typed title is stored as a StringInput. getTitleText later stores its text
				// whatever its validity.
				elmevio.ui.appLogic.dialog.InputField field = elmevio.ui.appLogic.dialog.InputField.createStr(titleModel, titleSetter, new ocean.models.ConstModel(""), validator, fieldWidth, getTitleEnabled(), elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
				elmevio.ui.framework.CompHandle box = elmevio.ui.appLogic.comps.EditBox.createWithoutLabel(dialog.cFactory, field);
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(insets, new elmevio.ui.appLogic.layouts.UniLayout(3, 0, 5, 0));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, box);
				return panel.getHandle();
			}
			
			private ocean.models.Model getTitleVisibleModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.TitleVisibleFilter(this));
			}
			
			private ocean.models.Model getTitleEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartFormattingStep.TitleEnabledFilter(this));
			}
			
			private ocean.common.Proc titleVisibleProc() {
				return new ChartDialog.ChartFormattingStep.TitleVisibleToggle(this);
			}
			
			/// <summary>
			/// The formatting step is the last step. getNextEnabled is always false here.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep getNext() {
				// Reaching this means the wizard asked for a step after the last one.
				throw Err.err();
			}
			
			public virtual elmevio.ui.appLogic.dialog.WizardStep getPrev() {
				// Previous always rebuilds the data step, which reads its values back from chartM.
				return new ChartDialog.ChartDataStep(dialog);
			}
			
			public virtual ocean.models.Model getNextEnabled() {
				// Always false, marking this as the last page.
				return new ocean.models.ConstModel(java.lang.Boolean.FALSE);
			}
			
			public virtual ocean.models.Model getPrevEnabled() {
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}
			
			public virtual ocean.models.Model getOkEnabled() {
				// Same OK rule as the other steps: the page's fields and the base reference must
				// both be valid.
				return dialog.getOkEnabledModel(engine.getValidGetter());
			}
			
			public virtual elmevio.ui.framework.CompHandle getHeader() {
				return engine.getHeaderPanel();
			}
			
			public virtual elmevio.ui.framework.CompHandle getContent() {
				return engine.getContentPanel();
			}
			
			public virtual void dispose() {
				engine.dispose();
			}
			
			/// <summary>
			/// Unlike the other steps, this step returns itself with the error in its header, so
			/// the user stays on the formatting page.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep tryGetAfterOk() {
				// A null result lets the wizard close. Returning this step keeps the user on it.
				elmevio.ui.appLogic.dialog.WizardStep next;
				if (dialog.checkImageFile()) {
					next = null;
				} else {
					// The engine is this step's own, so the error shows on the page the user is
					// already on.
					getEngine().setHeaderError((string)dialog.dictionary.getOpenImageErrMsg().get());
					next = this;
				}
				return next;
			}
			
			public virtual elmevio.ui.appLogic.dialog.DialogContent getDialogContent() {
				return content;
			}
			
			/// <summary>
			/// Gives the width field the stored StringInput, not a parsed length.
			/// </summary>
			public class WidthFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getWidth();
				}
				
				public WidthFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the height field the stored StringInput.
			/// </summary>
			public class HeightFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getHeight();
				}
				
				public HeightFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the indent field the stored StringInput.
			/// </summary>
			public class IndentFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getIndent();
				}
				
				public IndentFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the width input as typed, valid or not. Parsing happens only in getLength
			/// when the description is built.
			/// </summary>
			public class WidthSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					// The cast assumes the field hands over a StringInput, as fields built with
					// InputField.createStr do here.
					inputs = inputs.setWidth((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public WidthSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the height input as typed, valid or not.
			/// </summary>
			public class HeightSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setHeight((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public HeightSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the indent input as typed, valid or not.
			/// </summary>
			public class IndentSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setIndent((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public IndentSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Legend visibility as an option value for the checkbox.
			/// </summary>
			public class LegendVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getLegendVisible());
				}
				
				public LegendVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Autoscale flag as an option value for the checkbox.
			/// </summary>
			public class AutoscaleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getAutoscale());
				}
				
				public AutoscaleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Rotation flag as an option value for the checkbox.
			/// </summary>
			public class RotationFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getRotation());
				}
				
				public RotationFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips legend visibility. The position combo's enabled state follows, because
			/// LegendEnabledFilter reads the same flag.
			/// </summary>
			public class LegendVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getLegendVisible()) {
						inputs = inputs.setLegendVisible(false);
					} else {
						inputs = inputs.setLegendVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public LegendVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the autoscale flag and writes the new inputs back.
			/// </summary>
			public class AutoscaleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getAutoscale()) {
						inputs = inputs.setAutoscale(false);
					} else {
						inputs = inputs.setAutoscale(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public AutoscaleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the rotation flag and writes the new inputs back.
			/// </summary>
			public class RotationToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getRotation()) {
						inputs = inputs.setRotation(false);
					} else {
						inputs = inputs.setRotation(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public RotationToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Enabled models return a Boolean, while checked-state models return a
			/// BoolOptionHelper option. The two kinds are not interchangeable.
			/// </summary>
			public class AxesAllowedFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// allowsAxes throws for an unknown chart type, so a new type would fail here
					// as soon as the formatting page is built.
					return new java.lang.Boolean(step.allowsAxes(inputs.getType()));
				}
				
				public AxesAllowedFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the X axis flag. The X label text field's enabled state follows through
			/// AxisLabelEnabledFilter.
			/// </summary>
			public class XAxisVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getXAxisVisible()) {
						inputs = inputs.setXAxisVisible(false);
					} else {
						inputs = inputs.setXAxisVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public XAxisVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// X axis flag as an option value for the X label checkbox.
			/// </summary>
			public class XAxisVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getXAxisVisible());
				}
				
				public XAxisVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the Y axis flag. The Y label text field's enabled state follows.
			/// </summary>
			public class YAxisVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getYAxisVisible()) {
						inputs = inputs.setYAxisVisible(false);
					} else {
						inputs = inputs.setYAxisVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public YAxisVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Y axis flag as an option value for the Y label checkbox.
			/// </summary>
			public class YAxisVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getYAxisVisible());
				}
				
				public YAxisVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the X label field the stored StringInput.
			/// </summary>
			public class XAxisLabelFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getXAxisLabel();
				}
				
				public XAxisLabelFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the X label input as typed. getAxes later takes its raw text through
			/// getAnything.
			/// </summary>
			public class XAxisLabelSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setXAxisLabel((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public XAxisLabelSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Global axes flag as an option value for the axes checkbox.
			/// </summary>
			public class AxesVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getAxesVisible());
				}
				
				public AxesVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class AxesLabelEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// An axis label checkbox is enabled only when axes are shown and the chart
					// type allows them.
					bool labelEnabled = inputs.getAxesVisible() && step.allowsAxes(inputs.getType());
					return new java.lang.Boolean(labelEnabled);
				}
				
				public AxesLabelEnabledFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class YAxisLabelFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getYAxisLabel();
				}
				
				public YAxisLabelFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class YAxisLabelSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setYAxisLabel((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public YAxisLabelSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Enabled rule for an axis label text field. Example: a bar chart with axes visible
			/// and the X axis hidden gives false for the X field while the X checkbox stays
			/// enabled; a pie chart gives false for both.
			/// </summary>
			public class AxisLabelEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				/// <summary>
				/// True for the X label field and false for the Y label field.
				/// </summary>
				public readonly bool xAxis;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// The label text field also needs its own axis to be visible. xAxis selects
					// which axis flag is checked.
					bool axisVisible = !xAxis ? inputs.getYAxisVisible() : inputs.getXAxisVisible();
					// All three must hold: axes visible, a type that allows axes, and this axis
					// visible.
					bool labelEnabled = inputs.getAxesVisible() && step.allowsAxes(inputs.getType()) && axisVisible;
					return new java.lang.Boolean(labelEnabled);
				}
				
				public AxisLabelEnabledFilter(ChartDialog.ChartFormattingStep step, bool xAxis) {
					this.step = step;
					this.xAxis = xAxis;
				}
			}
			
			/// <summary>
			/// Flips the global axes flag. The axis label checkboxes and fields are enabled only
			/// while it is true.
			/// </summary>
			public class AxesVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getAxesVisible()) {
						inputs = inputs.setAxesVisible(false);
					} else {
						inputs = inputs.setAxesVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public AxesVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Horizontal grid flag as an option value for the checkbox.
			/// </summary>
			public class HGridVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getHGridVisible());
				}
				
				public HGridVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the horizontal grid flag. getDataArea reads it into the final description.
			/// </summary>
			public class HGridVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getHGridVisible()) {
						inputs = inputs.setHGridVisible(false);
					} else {
						inputs = inputs.setHGridVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public HGridVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class GridLinesEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// Grid lines follow the same type rule as axes, so they are disabled for pie
					// charts.
					return new java.lang.Boolean(step.allowsAxes(inputs.getType()));
				}
				
				public GridLinesEnabledFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Vertical grid flag as an option value for the checkbox.
			/// </summary>
			public class VGridVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getVGridVisible());
				}
				
				public VGridVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips the vertical grid flag. getDataArea reads it into the final description.
			/// </summary>
			public class VGridVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getVGridVisible()) {
						inputs = inputs.setVGridVisible(false);
					} else {
						inputs = inputs.setVGridVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public VGridVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class LegendPosSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				/// <summary>
				/// The position is stored in legendSM, not in ChartInputs. chartSM is set back to
				/// the same inputs it already held.
				/// </summary>
				public virtual void run(object param) {
					// The cast assumes the combo passes one of the two RSChartLegendPos items from
					// createLegendField.
					elmevio.reportschema.document.RSChartLegendPos pos = (elmevio.reportschema.document.RSChartLegendPos)param;
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					step.dialog.chartSM.set(inputs);
					// The position goes to legendSM, which the combo also shows as its selection
					// and getLegend reads.
					step.dialog.legendSM.set(pos);
				}
				
				public LegendPosSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Turns a legend position into the localized text shown in the combo.
			/// </summary>
			public class LegendPosLabelFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				/// <summary>
				/// Only left and right positions are offered. Any other position throws.
				/// </summary>
				public virtual object filter(object param) {
					elmevio.reportschema.document.RSChartLegendPos pos = (elmevio.reportschema.document.RSChartLegendPos)param;
					object label;
					if (pos.isRight()) {
						label = (string)step.dialog.dictionary.getChartLegendPosRight().get();
					} else if (pos.isLeft()) {
						label = (string)step.dialog.dictionary.getChartLegendPosLeft().get();
					} else {
						throw Err.errM(pos);
					}
					return label;
				}
				
				public LegendPosLabelFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Enabled model for the legend position combo.
			/// </summary>
			public class LegendEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				/// <summary>
				/// The legend position combo is enabled only while the legend is visible.
				/// </summary>
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return new java.lang.Boolean(inputs.getLegendVisible());
				}
				
				public LegendEnabledFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the title field the stored StringInput.
			/// </summary>
			public class TitleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getTitle();
				}
				
				public TitleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the title input as typed, valid or not.
			/// </summary>
			public class TitleSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setTitle((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public TitleSetter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Title visibility as an option value for the checkbox.
			/// </summary>
			public class TitleVisibleFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return elmevio.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getTitleVisible());
				}
				
				public TitleVisibleFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			public class TitleEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartFormattingStep step;
				
				/// <summary>
				/// The title field is editable only while the title is visible. Its text is kept
				/// when the title is hidden.
				/// </summary>
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return new java.lang.Boolean(inputs.getTitleVisible());
				}
				
				public TitleEnabledFilter(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Flips title visibility. The title text field follows through TitleEnabledFilter.
			/// </summary>
			public class TitleVisibleToggle : ocean.common.Proc {
				
				private ChartDialog.ChartFormattingStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					if (inputs.getTitleVisible()) {
						inputs = inputs.setTitleVisible(false);
					} else {
						inputs = inputs.setTitleVisible(true);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public TitleVisibleToggle(ChartDialog.ChartFormattingStep step) {
					this.step = step;
				}
			}
		}
		
		/// <summary>
		/// Middle page: base reference and labels with expression creator buttons and a sort
		/// button, then the series list with add and remove, and name, expression and colour fields
		/// for the current series.
		/// </summary>
		private class ChartDataStep : elmevio.ui.appLogic.dialog.WizardStep {
			
			private readonly elmevio.ui.appLogic.dialog.DialogEngine engine;
			
			private readonly elmevio.ui.appLogic.dialog.DialogContent content;
			
			private ChartDialog dialog;
			
			/// <summary>
			/// Same build order as the other steps: panel, content wrapping it, the fields that
			/// receive the content, and the engine last.
			/// </summary>
			public ChartDataStep(ChartDialog dialog) {
				this.dialog = dialog;
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				content = new elmevio.ui.appLogic.dialog.DialogContent(dialog.dictionary.getChartDataHeader(), panel.getHandle());
				elmevio.ui.framework.CompHandle dataBox = createChartDataBox(content);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, dataBox);
				elmevio.ui.framework.CompHandle seriesPanel = createSeriesPanel(content);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, seriesPanel);
				engine = new elmevio.ui.appLogic.dialog.DialogEngine(dialog.cFactory, content);
			}
			
			/// <summary>
			/// The series list with its buttons sits on the left and the current series' fields on
			/// the right.
			/// </summary>
			private elmevio.ui.framework.CompHandle createSeriesPanel(elmevio.ui.appLogic.dialog.DialogContent content) {
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithBorder(elmevio.ui.appLogic.comps.BorderHelper.createDivider(dialog.dictionary.getChartSeriesDivider()), new elmevio.ui.appLogic.layouts.UniLayout(2, 0, 15, 0));
				elmevio.ui.framework.CompHandle listPanel = createSeriesListPanel();
				elmevio.ui.framework.CompHandle dataPanel = createSerieDataPanel(content);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, listPanel);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, dataPanel);
				return panel.getHandle();
			}
			
			/// <summary>
			/// Name, expression and colour fields for the selected series, grouped so they line up.
			/// All three edit only the current series.
			/// </summary>
			private elmevio.ui.framework.CompHandle createSerieDataPanel(elmevio.ui.appLogic.dialog.DialogContent content) {
				int fieldWidth = 15;
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				elmevio.ui.appLogic.dialog.InputField.Array fields = elmevio.ui.appLogic.dialog.InputField.Array.EMPTY;
				elmevio.ui.appLogic.dialog.InputField nameField = createSerieNameField(fieldWidth, content);
				fields = fields.add(nameField);
				elmevio.ui.appLogic.dialog.InputField exprField = createSerieExprField(fieldWidth, content);
				fields = fields.add(exprField);
				fields = fields.add(getSerieColorPanel());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.appLogic.comps.EditBox.createGroup(dialog.cFactory, fields, elmevio.ui.framework.types.Insets.create(0, 0, 5, 0)));
				return panel.getHandle();
			}
			
			/// <summary>
			/// Enabled model for the colour chooser, false for pie charts.
			/// </summary>
			private ocean.models.Model serieColorEnabledModel() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.SerieColorEnabledFilter(this));
			}
			
			/// <summary>
			/// Only bar, line and stacked bar accept a series colour. Pie disables the colour
			/// chooser. An unknown chart type throws.
			/// </summary>
			private bool allowsSerieColor(elmevio.reportschema.document.RSChartType type) {
				bool allows;
				if (type.isBar() || type.isLine() || type.isStackedBar()) {
					allows = true;
				} else if (type.isPie()) {
					allows = false;
				} else {
					throw Err.errM(type);
				}
				return allows;
			}
			
			/// <summary>
			/// Colour chooser for the current series. Its value combines the series fill and the
			/// user palette, and a choice goes through SerieColorSetter.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField getSerieColorPanel() {
				ocean.models.Model[] models = new ocean.models.Model[2];
				models[0] = dialog.chartM;
				models[1] = dialog.userColorM;
				// The model order, chart inputs first and palette second, is the order
				// SerieColorFilter reads its array in.
				ocean.models.Model colorModel = new ocean.models.MultiFilterModel(models, new ChartDialog.ChartDataStep.SerieColorFilter(this));
				ocean.common.ArgProc colorSetter = new ChartDialog.ChartDataStep.SerieColorSetter(this);
				// The colour chooser's model combines the chart inputs with the user colour model.
				// It re-renders when either changes.
				elmevio.ui.framework.CompHandle colorSel = dialog.cFactory.createColorSel(dialog.pc, colorModel, colorSetter, serieColorEnabledModel(), elmevio.ui.compLib.types.RGBColorOption.createNone(), elmevio.ui.appLogic.helpers.ColorHelper.getBaseRGBColors(), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dialog.dictionary.getDefaultColours(), dialog.dictionary, 131);
				elmevio.ui.framework.Panel colorPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 1));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(colorPanel, colorSel);
				// Wrapping the colour panel as a custom InputField lets it join the same field
				// group as the name and expression.
				return elmevio.ui.appLogic.dialog.InputField.createCustom(colorPanel.getHandle(), dialog.dictionary.getChartSerieColor());
			}
			
			/// <summary>
			/// Expression field for the current series, with a creator button beside it.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField createSerieExprField(int fieldWidth, elmevio.ui.appLogic.dialog.DialogContent content) {
				ocean.models.Model exprGetter = getSerieExprGetter();
				ocean.common.ArgProc exprSetter = getSerieExprSetter();
				// Series expressions are requested as decimal values. Labels use string, and the
				// base uses an entity return type.
				elmevio.ui.framework.CompHandle creatorButton = mkExprCreatorButton(convertType(elmevio.odl.intf.types.datatypes.DataType.createDecimal()), exprGetter, exprSetter, false);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartSerieExprObject(), dialog.dictionary);
				// The typed expression is validated as a string and written through
				// SerieExprSetter into the current series.
				return elmevio.ui.appLogic.dialog.InputField.createStrWithNeighbour(exprGetter, exprSetter, dialog.dictionary.getChartSerie(), validator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content, creatorButton);
			}
			
			/// <summary>
			/// Name field for the current series. Its validity controls whether the series list and
			/// Add button are enabled.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField createSerieNameField(int fieldWidth, elmevio.ui.appLogic.dialog.DialogContent content) {
				ocean.models.Model nameGetter = getSerieNameGetter();
				ocean.common.ArgProc nameSetter = getSerieNameSetter();
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartSerieNameObject(), dialog.dictionary);
				return elmevio.ui.appLogic.dialog.InputField.createStr(nameGetter, nameSetter, dialog.dictionary.getChartSerieName(), validator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
			}
			
			private ocean.models.Model getSerieNameGetter() {
				// Reads the current series' name input from chartM.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.SerieNameFilter(this));
			}
			
			private ocean.models.Model getSerieExprGetter() {
				// Reads the current series' expression input from chartM.
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.SerieExprFilter(this));
			}
			
			private ocean.common.ArgProc getSerieNameSetter() {
				return new ChartDialog.ChartDataStep.SerieNameSetter(this);
			}
			
			private ocean.common.ArgProc getSerieExprSetter() {
				return new ChartDialog.ChartDataStep.SerieExprSetter(this);
			}
			
			/// <summary>
			/// The list's items come from SeriesListFilter and its selection from
			/// CurrentSerieFilter. Selecting an item goes through CurrentSerieSetter.
			/// </summary>
			private elmevio.ui.framework.CompHandle createSeriesListPanel() {
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				ocean.models.Filter currentGetter = getCurrentSerieGetter();
				ocean.common.ArgProc currentSetter = getCurrentSerieSetter();
				ocean.models.Model seriesModel = convertChartSeries();
				ocean.models.Filter labelFilter = new ChartDialog.ChartDataStep.SerieLabelFilter(this);
				ocean.models.Model listEnabled = getListEnabled();
				elmevio.ui.compLib.@base.ListAction listAction = new elmevio.ui.compLib.@base.ListAction(currentSetter, listEnabled, new ocean.models.FilterModel(dialog.chartM, currentGetter), seriesModel, labelFilter);
				// List width handed to the factory together with the row count below.
				int listWidth = 100;
				// The series list shows seven rows, and its menu has no items.
				elmevio.ui.framework.CompHandle list = dialog.cFactory.createList(7, listWidth, listAction, new elmevio.ui.compLib.@base.Menu(elmevio.ui.compLib.@base.Menu.ItemArray.ZERO));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, list);
				elmevio.ui.framework.CompHandle buttons = createListButtons();
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, buttons);
				return panel.getHandle();
			}
			
			/// <summary>
			/// Shared by the list and the Add button, both enabled only while the current series is
			/// valid.
			/// </summary>
			private ocean.models.Model getListEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.ListEnabledFilter(this));
			}
			
			private elmevio.ui.framework.CompHandle createListButtons() {
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 0));
				// Add uses the list's enabled rule. It has no checked-state model.
				elmevio.ui.framework.CompHandle addButton = dialog.cFactory.createButton(new elmevio.ui.compLib.@base.Action(getAddSerieProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartAddSerie(), getListEnabled(), (ocean.models.Model)null), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, addButton);
				// Remove needs a valid current series and more than one series.
				elmevio.ui.framework.CompHandle removeButton = dialog.cFactory.createButton(new elmevio.ui.compLib.@base.Action(getRemoveSerieProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getChartRemoveSerie(), getRemoveButtonEnabled(), (ocean.models.Model)null), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, removeButton);
				return panel.getHandle();
			}
			
			private ocean.models.Model getRemoveButtonEnabled() {
				return new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.RemoveEnabledFilter(this));
			}
			
			private ocean.common.Proc getRemoveSerieProc() {
				return new ChartDialog.ChartDataStep.RemoveSerieProc(this);
			}
			
			private ocean.common.Proc getAddSerieProc() {
				return new ChartDialog.ChartDataStep.AddSerieProc(this);
			}
			
			/// <summary>
			/// Alpha comes from the first series of the currently selected style's description, not
			/// from the series being edited in the dialog.
			/// </summary>
			private bool isAlphaInSeries() {
				// Reads the selected style, so the alpha flag for new series can change when
				// another style is picked.
				elmevio.reportschema.document.Series series = dialog.getOldDesc().getSeries();
				bool isAlpha;
				if (series.size() > 0) {
					isAlpha = series.get(0).getFillColor().getIsAlpha();
				} else {
					// With no old series, new series default to alpha true.
					isAlpha = true;
				}
				return isAlpha;
			}
			
			/// <summary>
			/// Model of the list items, rebuilt from chartM's series on each change.
			/// </summary>
			private ocean.models.Model convertChartSeries() {
				ocean.models.Filter seriesFilter = new ChartDialog.ChartDataStep.SeriesListFilter(this);
				return new ocean.models.FilterModel(dialog.chartM, seriesFilter);
			}
			
			/// <summary>
			/// Setter called with the ChartSerie item the user selects.
			/// </summary>
			private ocean.common.ArgProc getCurrentSerieSetter() {
				return new ChartDialog.ChartDataStep.CurrentSerieSetter(this);
			}
			
			/// <summary>
			/// Filter giving the list's current selection.
			/// </summary>
			private ocean.models.Filter getCurrentSerieGetter() {
				return new ChartDialog.ChartDataStep.CurrentSerieFilter(this);
			}
			
			/// <summary>
			/// Base and labels fields, width 30, in one group so their labels line up.
			/// </summary>
			private elmevio.ui.framework.CompHandle createChartDataBox(elmevio.ui.appLogic.dialog.DialogContent content) {
				int fieldWidth = 30;
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(0, 5, 0, 0), new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				elmevio.ui.appLogic.dialog.InputField baseField = createBaseField(fieldWidth, content);
				elmevio.ui.appLogic.dialog.InputField.Array fields = elmevio.ui.appLogic.dialog.InputField.Array.EMPTY;
				fields = fields.add(baseField);
				elmevio.ui.appLogic.dialog.InputField labelsField = createLabelsField(fieldWidth, content);
				fields = fields.add(labelsField);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.appLogic.comps.EditBox.createGroup(dialog.cFactory, fields, elmevio.ui.framework.types.Insets.create(0, 0, 0, 0)));
				return panel.getHandle();
			}
			
			private elmevio.ui.framework.CompHandle createSortButton() {
				ocean.common.Proc sortProc = new ChartDialog.ChartDataStep.SortProc(this);
				// The sort button's selected model is constantly false, so it acts as a plain
				// button.
				elmevio.ui.compLib.@base.Action action = new elmevio.ui.compLib.@base.Action(sortProc, elmevio.ui.framework.types.ImageOption.mkImage(elmevio.ui.appLogic.resources.Icons.SORT_ASCENDING), elmevio.ui.compLib.types.Shortcut.createNone(), dialog.dictionary.getSortAppmenu(), dialog.enabled, new ocean.models.ConstModel(elmevio.ui.framework.types.BoolOption.createFalse()));
				return dialog.cFactory.createToolbarButton(action, elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
			}
			
			/// <summary>
			/// Wraps the expression creator's action so that opening it first runs ExprCreatorProc.
			/// The wrapper keeps the creator action's image, shortcut, label, enabled and selected
			/// models. Whatever expression is created is written back through exprSetter as a valid
			/// input.
			/// </summary>
			private elmevio.ui.framework.CompHandle mkExprCreatorButton(elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType paramType, ocean.models.Model exprModel, ocean.common.ArgProc exprSetter, bool baseExpr) {
				// The handler writes each created expression through the field's own setter, so
				// the field and chartSM update together.
				elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM createdHandler = new ChartDialog.ChartDataStep.ExprCreatedHandler(this, exprSetter);
				// The creator is given the field's raw text, even an invalid one, through
				// INPUT_TO_STRING_FILTER.
				ocean.models.Model stringModel = new ocean.models.FilterModel(exprModel, ChartDialog.INPUT_TO_STRING_FILTER);
				// The base field gets the creator over the fixed base environment. Labels and
				// series get the one over the settable inside environment.
				elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf creator = getExprCreator(dialog.ecFactory, baseExpr);
				elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr mgr = new elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(stringModel, createdHandler, dialog.pc, dialog.cFactory, elmevio.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, dialog.dictionary, creator, paramType);
				elmevio.ui.compLib.@base.Action creatorAction = mgr.creatorAction;
				ocean.common.Proc proc = new ChartDialog.ChartDataStep.ExprCreatorProc(this, mgr);
				// Only the handler is replaced. Image, shortcut, label, enabled and checked models
				// come from the manager's own action.
				elmevio.ui.compLib.@base.Action action = new elmevio.ui.compLib.@base.Action(proc, creatorAction.image, creatorAction.shortcut, creatorAction.label, creatorAction.enabled, creatorAction.selectedOrNull);
				return dialog.cFactory.createToolbarButton(action, elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
			}
			
			/// <summary>
			/// Delegates to the static resolver with this dialog's logic, text expression and chart
			/// model.
			/// </summary>
			private elmevio.odl.intf.types.query.ExtendedEnv getEnv(bool @base) {
				return ChartDialog.getEnv(dialog.logic, dialog.textExpr, dialog.chartM, @base);
			}
			
			/// <summary>
			/// The base field's creator gets the environment fixed at construction. Series and
			/// label creators get the settable inside environment, which the procs refresh before
			/// each use.
			/// </summary>
			private elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf getExprCreator(elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, bool @base) {
				elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf creator;
				if (@base) {
					// The base creator reads baseChartEnvM, which was fixed in the constructor and
					// is not refreshed.
					creator = ecFactory.create(dialog.baseChartEnvM);
				} else {
					// The other creators read the settable inside model, so a later set is seen on
					// their next use.
					creator = ecFactory.create(dialog.insideChartEnvSM.getModel());
				}
				return creator;
			}
			
			/// <summary>
			/// Maps a data type to the expression creator's return type. Integer, boolean, decimal,
			/// string and datetime are supported. An error type throws without detail, and any
			/// other type throws with the type attached.
			/// </summary>
			private elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType convertType(elmevio.odl.intf.types.datatypes.DataType paramType) {
				elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType returnType;
				// Only decimal, for series, and string, for labels, are passed in within this
				// class. The base field uses the entity type directly.
				if (paramType.isInteger()) {
					returnType = elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createInteger();
				} else if (paramType.isBoolean()) {
					returnType = elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createBoolean();
				} else if (paramType.isDecimal()) {
					returnType = elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDecimal();
				} else if (paramType.isString()) {
					returnType = elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createString();
				} else if (paramType.isDatetime()) {
					returnType = elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDatetime();
				} else {
					if (paramType.isError()) {
						throw Err.err();
					}
					throw Err.errM(paramType);
				}
				return returnType;
			}
			
			/// <summary>
			/// Labels field of width 30, with a string-returning expression creator beside it.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField createLabelsField(int fieldWidth, elmevio.ui.appLogic.dialog.DialogContent content) {
				ocean.models.Model labelsGetter = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.LabelsFilter(this));
				ocean.common.ArgProc labelsSetter = new ChartDialog.ChartDataStep.LabelsSetter(this);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartChartLabelsObject(), dialog.dictionary);
				// The getter and setter are shared with the creator button, so created text lands
				// in the same field.
				return elmevio.ui.appLogic.dialog.InputField.createStrWithNeighbour(labelsGetter, labelsSetter, dialog.dictionary.getChartLabels(), validator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content, createLablesNeighbour(labelsGetter, labelsSetter));
			}
			
			/// <summary>
			/// Holds only the labels creator button.
			/// </summary>
			private elmevio.ui.framework.CompHandle createLablesNeighbour(ocean.models.Model labelsGetter, ocean.common.ArgProc labelsSetter) {
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 0, 0));
				elmevio.ui.framework.CompHandle creatorButton = mkExprCreatorButton(convertType(elmevio.odl.intf.types.datatypes.DataType.createString()), labelsGetter, labelsSetter, false);
				panel.add(creatorButton, elmevio.ui.framework.types.ImmOption.createNone());
				return panel.getHandle();
			}
			
			/// <summary>
			/// Base reference field. Its validity gates OK and Next, and BaseSetter also tracks
			/// whether it changed.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField createBaseField(int fieldWidth, elmevio.ui.appLogic.dialog.DialogContent content) {
				ocean.models.Model baseGetter = new ocean.models.FilterModel(dialog.chartM, new ChartDialog.ChartDataStep.BaseFilter(this));
				ocean.common.ArgProc baseSetter = new ChartDialog.ChartDataStep.BaseSetter(this);
				elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dialog.dictionary.getChartChartBaseObject(), dialog.dictionary);
				return elmevio.ui.appLogic.dialog.InputField.createStrWithNeighbour(baseGetter, baseSetter, dialog.dictionary.getChartBaseRef(), validator, fieldWidth, dialog.enabled, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content, createBaseNeighbour(baseGetter, baseSetter));
			}
			
			/// <summary>
			/// Holds the entity creator button and the sort button side by side.
			/// </summary>
			private elmevio.ui.framework.CompHandle createBaseNeighbour(ocean.models.Model baseGetter, ocean.common.ArgProc baseSetter) {
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 0, 0, 0));
				// True selects the fixed base environment for this creator.
				elmevio.ui.framework.CompHandle creatorButton = mkExprCreatorButton(elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createEntity(), baseGetter, baseSetter, true);
				panel.add(creatorButton, elmevio.ui.framework.types.ImmOption.createNone());
				elmevio.ui.framework.CompHandle sortButton = createSortButton();
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, sortButton);
				return panel.getHandle();
			}
			
			public virtual elmevio.ui.appLogic.dialog.WizardStep getNext() {
				// Next always builds a new formatting step, which reads its values back from
				// chartM.
				return new ChartDialog.ChartFormattingStep(dialog);
			}
			
			public virtual elmevio.ui.appLogic.dialog.WizardStep getPrev() {
				// Previous rebuilds the main step from the shared state.
				return new ChartDialog.ChartMainStep(dialog);
			}
			
			/// <summary>
			/// Next uses the same rule as OK, so the wizard cannot leave the data step while the
			/// base is invalid or the step's fields fail validation.
			/// </summary>
			public virtual ocean.models.Model getNextEnabled() {
				return dialog.getOkEnabledModel(engine.getValidGetter());
			}
			
			public virtual ocean.models.Model getPrevEnabled() {
				// Going back is always allowed, even with invalid fields.
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}
			
			public virtual ocean.models.Model getOkEnabled() {
				// Same rule as Next: the page's fields and the base must both be valid.
				return dialog.getOkEnabledModel(engine.getValidGetter());
			}
			
			public virtual elmevio.ui.framework.CompHandle getHeader() {
				return engine.getHeaderPanel();
			}
			
			public virtual elmevio.ui.framework.CompHandle getContent() {
				return engine.getContentPanel();
			}
			
			public virtual void dispose() {
				// Releases the engine. The data-only entry point calls it after the dialog closes.
				engine.dispose();
			}
			
			/// <summary>
			/// Same redirect as the main step: a failing background image moves to a formatting
			/// step that shows the error.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.WizardStep tryGetAfterOk() {
				elmevio.ui.appLogic.dialog.WizardStep next;
				if (dialog.checkImageFile()) {
					next = null;
				} else {
					ChartDialog.ChartFormattingStep formattingStep = new ChartDialog.ChartFormattingStep(dialog);
					formattingStep.getEngine().setHeaderError((string)dialog.dictionary.getOpenImageErrMsg().get());
					next = formattingStep;
				}
				return next;
			}
			
			public virtual elmevio.ui.appLogic.dialog.DialogContent getDialogContent() {
				// Returned so the data page can be shown alone.
				return content;
			}
			
			/// <summary>
			/// Boolean enabled state for the colour chooser, from the chart type.
			/// </summary>
			public class SerieColorEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// allowsSerieColor throws for an unknown chart type.
					return new java.lang.Boolean(step.allowsSerieColor(inputs.getType()));
				}
				
				public SerieColorEnabledFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Builds the chooser's content from the current series fill and the user palette.
			/// </summary>
			public class SerieColorFilter : ocean.models.MultiFilter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object[] o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o[0];
					elmevio.logic.intf.types.RGBColors userColors = (elmevio.logic.intf.types.RGBColors)o[1];
					// Both the chart inputs and the user colour list must be non-null. Err.errN is
					// used here to enforce that.
					Err.errN(inputs, userColors);
					// The current index must be inside the series list, as the other series
					// filters also assume.
					int current = inputs.getCurrentSerie();
					elmevio.ui.appLogic.mgrs.types.ChartSerieInputs serie = inputs.getSeries().get(current);
					string color = serie.getFill().getColor();
					// The stored palette is converted to the chooser's colour type before it is
					// shown.
					elmevio.ui.compLib.types.RGBColors convertedColors = elmevio.ui.appLogic.helpers.ColorHelper.convertUserColor(userColors);
					elmevio.ui.compLib.types.ChoosedColor choosed;
					// An empty colour string, compared case-insensitively, or a special fill both
					// show as the default colour. Only a non-empty custom colour is parsed by
					// ColorHelper.toColor.
					if (string.Equals(color, "", StringComparison.OrdinalIgnoreCase) || serie.getFill().getSpecial()) {
						choosed = elmevio.ui.compLib.types.ChoosedColor.createDefault();
					} else {
						elmevio.ui.compLib.types.Color parsed = elmevio.ui.appLogic.helpers.ColorHelper.toColor(color);
						choosed = elmevio.ui.appLogic.helpers.ColorHelper.convertColorToChoosedColor(parsed);
					}
					// The chooser receives both the chosen colour and the converted palette.
					return elmevio.ui.compLib.types.ColorChooserContent.create(choosed, convertedColors);
				}
				
				public SerieColorFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Applies a chooser result: saves the palette, then updates the current series fill.
			/// </summary>
			public class SerieColorSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual void run(object o) {
					// The cast assumes the chooser passes back the ColorChooserContent type its
					// model supplies.
					elmevio.ui.compLib.types.ColorChooserContent chooserContent = (elmevio.ui.compLib.types.ColorChooserContent)o;
					// A null choice means the chooser produced no colour. In that case nothing is
					// written: neither the user colours nor the series fill change.
					elmevio.ui.compLib.types.ChoosedColor choosed = chooserContent.tryGetColor();
					if (choosed != null) {
						elmevio.ui.compLib.types.RGBColors userColors = chooserContent.getUserColors();
						// Saves the chooser's user colour palette through configMM before the
						// series is updated. The palette is stored even though only the fill of
						// the current series changes.
						step.dialog.configMM.setUserColors(elmevio.ui.appLogic.helpers.ColorHelper.convertUserColor(userColors));
						elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
						int current = inputs.getCurrentSerie();
						elmevio.ui.appLogic.mgrs.types.ChartSerieInputs serie = inputs.getSeries().get(current);
						elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill = serie.getFill();
						// An RGB choice stores the colour string and clears special. A default
						// choice stores an empty string and sets special. Any other kind of choice
						// throws. getSerieColor later reads special to pick a default or a custom
						// serie colour.
						if (choosed.isRgb()) {
							// The chosen RGB value is stored as its string form, which
							// SerieColorFilter later parses back with ColorHelper.toColor.
							string color = elmevio.ui.appLogic.helpers.ColorHelper.toString(choosed.asRgb());
							fill = fill.setColor(color);
							fill = fill.setSpecial(false);
						} else if (choosed.isDefault()) {
							fill = fill.setColor("");
							fill = fill.setSpecial(true);
						} else {
							throw Err.errM(choosed);
						}
						serie = serie.setFill(fill);
						// put returns a new array with the series at the current index replaced,
						// and setSeries returns new inputs.
						inputs = inputs.setSeries(inputs.getSeries().put(current, serie));
						step.dialog.chartSM.set(inputs);
					}
				}
				
				public SerieColorSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the name field the current series' name input.
			/// </summary>
			public class SerieNameFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getSeries().get(inputs.getCurrentSerie()).getName();
				}
				
				public SerieNameFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the expression field the current series' expression input.
			/// </summary>
			public class SerieExprFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getSeries().get(inputs.getCurrentSerie()).getExpr();
				}
				
				public SerieExprFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Writes a typed name into the current series. The list labels update from it, since
			/// SeriesListFilter reads the names.
			/// </summary>
			public class SerieNameSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					// Replaces only the current series in place. The index comes from the inputs
					// read in this call.
					inputs = inputs.setSeries(inputs.getSeries().put(inputs.getCurrentSerie(), inputs.getSeries().get(inputs.getCurrentSerie()).setName((elmevio.ui.appLogic.dialog.types.StringInput)o)));
					step.dialog.chartSM.set(inputs);
				}
				
				public SerieNameSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Writes a typed or created expression into the current series.
			/// </summary>
			public class SerieExprSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					// Replaces the current series' expression in place. The other fields of the
					// series are kept.
					inputs = inputs.setSeries(inputs.getSeries().put(inputs.getCurrentSerie(), inputs.getSeries().get(inputs.getCurrentSerie()).setExpr((elmevio.ui.appLogic.dialog.types.StringInput)o)));
					step.dialog.chartSM.set(inputs);
				}
				
				public SerieExprSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// The list shows each item's label, which SeriesListFilter sets to the series name's
			/// raw text.
			/// </summary>
			public class SerieLabelFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartSerie serie = (elmevio.ui.appLogic.mgrs.types.ChartSerie)o;
					return serie.getLabel();
				}
				
				public SerieLabelFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Enabled model for the series list and the Add button.
			/// </summary>
			public class ListEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					// The list and the Add button are enabled only while the current series is
					// valid. This stops the user from leaving or duplicating a series whose name
					// or expression is invalid.
					bool seriesOk = ChartDialog.areSeriesOk(inputs);
					return new java.lang.Boolean(seriesOk);
				}
				
				public ListEnabledFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Enabled model for Remove. Example: one series gives false; two series with a valid
			/// current one give true.
			/// </summary>
			public class RemoveEnabledFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					bool seriesOk = ChartDialog.areSeriesOk(inputs);
					int count = inputs.getSeries().size();
					// Removal needs more than one series. That keeps the series list non-empty,
					// which areSeriesOk and the series filters rely on when they index the current
					// series.
					return new java.lang.Boolean(seriesOk && count > 1);
				}
				
				public RemoveEnabledFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Removes the selected series and clamps the selection back into range. Example: with
			/// 3 series and the last one (index 2) selected, removal leaves 2 series and the
			/// selection moves to index 1. Removing a middle series keeps the same index, which now
			/// points at the following series.
			/// </summary>
			public class RemoveSerieProc : ocean.common.Proc {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					int current = inputs.getCurrentSerie();
					inputs = inputs.setSeries(inputs.getSeries().remove(current));
					if (current >= inputs.getSeries().size()) {
						// The size is at least one here, because Remove is enabled only when there
						// are more than one series.
						inputs = inputs.setCurrentSerie(inputs.getSeries().size() - 1);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public RemoveSerieProc(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			public class AddSerieProc : ocean.common.Proc {
				
				private ChartDialog.ChartDataStep step;
				
				/// <summary>
				/// New series get the dictionary's default name and expression, marked valid. Their
				/// fill is flagged special, meaning default colour, so the placeholder colour is
				/// not used as the shown colour. The alpha flag is copied from the old style's
				/// first series, or is true when it has none. The new series becomes the current
				/// one.
				/// </summary>
				public virtual void run() {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					elmevio.ui.appLogic.mgrs.types.ChartSerieInputs serie = elmevio.ui.appLogic.mgrs.types.ChartSerieInputs.create(elmevio.ui.appLogic.dialog.types.StringInput.createValid((string)step.dialog.dictionary.getChartNewSerieName().get()), elmevio.ui.appLogic.dialog.types.StringInput.createValid((string)step.dialog.dictionary.getChartNewSerieExpr().get()), elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput.create(true, ChartDialog.DUMMY_SERIE_COLOR, ChartConfig.DEFAULT_SERIE_LINE, step.isAlphaInSeries()));
					// add returns the extended array. The new series is appended after all
					// existing ones.
					inputs = inputs.setSeries(inputs.getSeries().add(serie));
					// The last index is the new series, so its fields show at once in the name and
					// expression boxes.
					inputs = inputs.setCurrentSerie(inputs.getSeries().size() - 1);
					step.dialog.chartSM.set(inputs);
				}
				
				public AddSerieProc(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			public class SeriesListFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				/// <summary>
				/// List items carry their index as id and the name's raw text as label.
				/// CurrentSerieSetter relies on that id being the position in the series list.
				/// </summary>
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartSerieInputsArray series = ((elmevio.ui.appLogic.mgrs.types.ChartInputs)o).getSeries();
					elmevio.ui.appLogic.mgrs.types.ChartSerie[] items = new elmevio.ui.appLogic.mgrs.types.ChartSerie[series.size()];
					for (int i = 0; i < series.size(); i++) {
						// Each item's id is its index in the list. Example: three series give ids
						// 0, 1 and 2.
						items[i] = elmevio.ui.appLogic.mgrs.types.ChartSerie.create(i, elmevio.ui.appLogic.dialog.InputHelper.getAnything(series.get(i).getName()));
					}
					return items;
				}
				
				public SeriesListFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Switches the current series when the user selects a list item.
			/// </summary>
			public class CurrentSerieSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				/// <summary>
				/// The id from the list item is used directly as the current series index.
				/// </summary>
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					int id = ((elmevio.ui.appLogic.mgrs.types.ChartSerie)o).getId();
					// Switching is possible only while the list is enabled, which requires the
					// series being left to be valid.
					inputs = inputs.setCurrentSerie(id);
					step.dialog.chartSM.set(inputs);
				}
				
				public CurrentSerieSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the list its selected item. It ignores the passed value and reads chartSM
			/// directly.
			/// </summary>
			public class CurrentSerieFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					int current = inputs.getCurrentSerie();
					// Built the same way as SeriesListFilter's items, with the index as id and the
					// raw name as label.
					return elmevio.ui.appLogic.mgrs.types.ChartSerie.create(current, elmevio.ui.appLogic.dialog.InputHelper.getAnything(inputs.getSeries().get(current).getName()));
				}
				
				public CurrentSerieFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			public class SortProc : ocean.common.Proc {
				
				private ChartDialog.ChartDataStep step;
				
				/// <summary>
				/// The inside environment is refreshed before the sort dialog opens, so the
				/// expression creator inside it sees the base that is typed in now. The fields
				/// offered come from the base reference's raw text. A null order means the dialog
				/// was cancelled and the sort order stays unchanged.
				/// </summary>
				public virtual void run() {
					// Refreshing first means the creator the sort dialog receives, built over the
					// inside model, sees the current base.
					step.dialog.insideChartEnvSM.set(step.getEnv(false));
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					string baseRef = elmevio.ui.appLogic.dialog.InputHelper.getAnything(inputs.getBase());
					// The base's raw text is used as the entity reference, whatever its validity.
					elmevio.odl.intf.types.query.SortAvailableFields fields = elmevio.odl.intf.types.query.SortAvailableFields.createEntityRef(elmevio.odl.intf.types.erschema.EntityRef.create(baseRef));
					// The current sort order is passed in as the starting value.
					elmevio.odl.intf.types.query.SortOrder order = SortOrderDialog.tryShow(step.dialog.pc, step.dialog.cFactory, step.dialog.errorDialog, fields, step.dialog.exprFunc, inputs.getSortOrder(), step.dialog.dictionary, step.dialog.ecFactory.create(step.dialog.insideChartEnvSM.getModel()));
					if (order != null) {
						inputs = inputs.setSortOrder(order);
						step.dialog.chartSM.set(inputs);
					}
				}
				
				public SortProc(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Receives expressions from the creator and hands them to the field's setter.
			/// </summary>
			public class ExprCreatedHandler : elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM {
				
				private ChartDialog.ChartDataStep step;
				
				public readonly ocean.common.ArgProc exprSetter;
				
				public virtual void created(string expression) {
					// The created text is marked valid as it is, without going through the field's
					// validator.
					exprSetter.run(elmevio.ui.appLogic.dialog.types.StringInput.createValid(expression));
				}
				
				public ExprCreatedHandler(ChartDialog.ChartDataStep step, ocean.common.ArgProc exprSetter) {
					this.step = step;
					this.exprSetter = exprSetter;
				}
			}
			
			/// <summary>
			/// Replacement handler for a creator button.
			/// </summary>
			public class ExprCreatorProc : ocean.common.Proc {
				
				private ChartDialog.ChartDataStep step;
				
				public readonly elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr exprMgr;
				
				/// <summary>
				/// Refreshes the inside environment from the current base before delegating to the
				/// creator's own handler. The creators built on insideChartEnvSM would otherwise
				/// use the environment captured when the dialog was constructed.
				/// </summary>
				public virtual void run() {
					step.dialog.insideChartEnvSM.set(step.getEnv(false));
					// Runs the handler of the manager's own creator action after the environment
					// refresh.
					exprMgr.creatorAction.handler.run();
				}
				
				public ExprCreatorProc(ChartDialog.ChartDataStep step, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr exprMgr) {
					this.step = step;
					this.exprMgr = exprMgr;
				}
			}
			
			/// <summary>
			/// Gives the labels field the stored StringInput.
			/// </summary>
			public class LabelsFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getLabels();
				}
				
				public LabelsFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Stores the labels input as typed. getLabels later stores its raw text.
			/// </summary>
			public class LabelsSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					inputs = inputs.setLabels((elmevio.ui.appLogic.dialog.types.StringInput)o);
					step.dialog.chartSM.set(inputs);
				}
				
				public LabelsSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			/// <summary>
			/// Gives the base field the stored StringInput.
			/// </summary>
			public class BaseFilter : ocean.models.Filter {
				
				private ChartDialog.ChartDataStep step;
				
				public virtual object filter(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
					return inputs.getBase();
				}
				
				public BaseFilter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
			
			public class BaseSetter : ocean.common.ArgProc {
				
				private ChartDialog.ChartDataStep step;
				
				/// <summary>
				/// Tracks whether the base reference differs from the original one. A valid value
				/// counts as changed when it differs from getOldBaseRef ignoring case. Any invalid
				/// value counts as changed. The flag is only ever set to true here, so typing the
				/// original reference back does not clear it.
				/// </summary>
				public virtual void run(object o) {
					elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)step.dialog.chartSM.get();
					elmevio.ui.appLogic.dialog.types.StringInput baseInput = (elmevio.ui.appLogic.dialog.types.StringInput)o;
					// The new input is stored in every case. Only the changed flag depends on its
					// state.
					inputs = inputs.setBase(baseInput);
					if (baseInput.isValid()) {
						// Example: with an original reference of Orders, typing orders leaves the
						// flag as it was, while typing Order sets it.
						if (!string.Equals(baseInput.asValid(), inputs.getOldBaseRef(), StringComparison.OrdinalIgnoreCase)) {
							inputs = inputs.setBaseChanged(true);
						}
					} else if (baseInput.isSemInvalid() || baseInput.isSynInvalid()) {
						inputs = inputs.setBaseChanged(true);
					} else {
						throw Err.errM(baseInput);
					}
					step.dialog.chartSM.set(inputs);
				}
				
				public BaseSetter(ChartDialog.ChartDataStep step) {
					this.step = step;
				}
			}
		}
		
		/// <summary>
		/// Used by each expression creator button to give its manager the field's text.
		/// </summary>
		public class InputToStringFilter : ocean.models.Filter {
			
			public virtual object filter(object o) {
				// Yields the input's raw text whatever its validity state.
				return elmevio.ui.appLogic.dialog.InputHelper.getAnything((elmevio.ui.appLogic.dialog.types.StringInput)o);
			}
		}
		
		/// <summary>
		/// Comparator for the cached chart model. Its dialog reference is not needed for the
		/// comparison.
		/// </summary>
		public class ChartInputsComparator : ocean.common.EqualsComparator {
			
			private ChartDialog dialog;
			
			/// <summary>
			/// Equality is decided by ChartInputs.eq, which the cached chart model uses to detect
			/// changes.
			/// </summary>
			public virtual bool compare(object o1, object o2) {
				// Both values are cast to ChartInputs, so the cached model must only ever hold
				// ChartInputs.
				return ((elmevio.ui.appLogic.mgrs.types.ChartInputs)o1).eq((elmevio.ui.appLogic.mgrs.types.ChartInputs)o2);
			}
			
			public ChartInputsComparator(ChartDialog dialog) {
				this.dialog = dialog;
			}
		}
		
		/// <summary>
		/// Boolean base check behind every OK-enabled model. It throws through isValid for an
		/// unknown input state.
		/// </summary>
		public class BaseValidFilter : ocean.models.Filter {
			
			private ChartDialog dialog;
			
			public virtual object filter(object o) {
				elmevio.ui.appLogic.mgrs.types.ChartInputs inputs = (elmevio.ui.appLogic.mgrs.types.ChartInputs)o;
				return new java.lang.Boolean(dialog.isValid(inputs.getBase()));
			}
			
			public BaseValidFilter(ChartDialog dialog) {
				this.dialog = dialog;
			}
		}
		
		/// <summary>
		/// Logical AND of the two Boolean models built by getOkEnabledModel.
		/// </summary>
		public class BothTrueFilter : ocean.models.MultiFilter {
			
			private ChartDialog dialog;
			
			public virtual object filter(object[] os) {
				java.lang.Boolean first = (java.lang.Boolean)os[0];
				java.lang.Boolean second = (java.lang.Boolean)os[1];
				object result;
				// A null value counts as false, so OK stays disabled until both models have
				// produced a value.
				if (first != null && first.booleanValue() && second != null && second.booleanValue()) {
					result = java.lang.Boolean.TRUE;
				} else {
					result = java.lang.Boolean.FALSE;
				}
				return result;
			}
			
			public BothTrueFilter(ChartDialog dialog) {
				this.dialog = dialog;
			}
		}
	}
}
