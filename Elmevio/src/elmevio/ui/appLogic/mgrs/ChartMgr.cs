/*
 * Builds every chart action once, in the constructor. Each action pairs a Proc that calls back
 * into this class with an enabled model that FlagFilter derives from the logic's ActionsEnabled
 * flags. Create, edit and grid-to-chart run the chart dialog through showDialog and send the
 * resulting ChartDesc to logicMM. A format action chooses its dialog by element kind in doFormat
 * and sends a ChartStyleModify aimed at that element, while delete and chart-to-grid go straight
 * to logicMM. The context-menu methods reuse the same action objects through pick, except for a
 * series, whose format action is built on request.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Charts: create one (or turn the grid at the caret into one), edit the chart at the caret
	/// with the chart dialog (all of it, or its type, data or formatting page), format or delete
	/// one element of it, or turn it back into a grid. Element actions are enabled while the
	/// element is shown, as the logic reports.
	/// </summary>
	public class ChartMgr
	{
		// Which flag of the logic enables an action.
		private const int F_REPORT = 0;
		/// <summary>
		/// Every value needs a branch in FlagFilter.filter, which throws on any flag it does not
		/// know.
		/// </summary>
		private const int F_CHART = 1;
		private const int F_GRID_TO_CHART = 2;
		private const int F_TITLE = 3;
		private const int F_LEGEND = 4;
		private const int F_BACKGROUND = 5;
		private const int F_AXE_X = 6;
		private const int F_AXE_Y = 7;
		private const int F_X_LABEL = 8;
		private const int F_Y_LABEL = 9;
		private const int F_DATA_AREA = 10;
		private const int F_HGRID = 11;
		private const int F_VGRID_WALL = 12;
		private const int F_HGRID_WALL = 13;

		// Which chart dialog page an edit shows.
		private const int PAGE_ALL = 0;
		/// <summary>
		/// Only these three values are checked in showDialog; PAGE_ALL, or any other value, opens
		/// the full dialog.
		/// </summary>
		private const int PAGE_TYPE = 1;
		private const int PAGE_DATA = 2;
		private const int PAGE_FORMATTING = 3;

		private readonly AppComp app;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		/// <summary>
		/// Holds the current ExtLogic. Every action's enabled model and the selection lookup read
		/// it.
		/// </summary>
		private readonly Model logicM;
		/// <summary>
		/// Every change to the report made here goes through logicMM.
		/// </summary>
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Functions functions;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;

		/// <summary>
		/// These actions are built once, and the context-menu methods hand back these same
		/// instances.
		/// </summary>
		public readonly Action createChartAction;
		public readonly Action editChartTypeAction;
		public readonly Action editChartDataAction;
		public readonly Action editChartFormattingAction;
		public readonly Action changeChartIntoGridAction;
		public readonly Action changeGridIntoChartAction;

		public readonly Action editChartTitleAction;
		public readonly Action editChartLegendAction;
		public readonly Action editChartBackgroundAction;
		public readonly Action editChartAxeXAction;
		public readonly Action editChartAxeYAction;
		public readonly Action editChartXLabelAction;
		public readonly Action editChartYLabelAction;
		public readonly Action editChartDataAreaAction;
		public readonly Action editChartHGridAction;
		public readonly Action editChartVGridWallAction;
		public readonly Action editChartHGridWallAction;

		public readonly Action deleteChartTitleAction;
		public readonly Action deleteChartLegendAction;
		public readonly Action deleteChartBackgroundAction;
		public readonly Action deleteChartAxeXAction;
		public readonly Action deleteChartAxeYAction;
		public readonly Action deleteChartXLabelAction;
		public readonly Action deleteChartYLabelAction;
		public readonly Action deleteChartDataAreaAction;
		public readonly Action deleteChartHGridAction;
		public readonly Action deleteChartVGridWallAction;
		public readonly Action deleteChartHGridWallAction;

		public ChartMgr(AppComp app)
		{
			this.app = app;
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.logicM = app.getLogicM();
			this.logicMM = app.getLogicMM();
			this.functions = app.getFunctions();
			this.errorDialog = app.getErrorDialog();
			this.dictionary = app.getDictionary();

			// Only create and formatting have icons; -1 tells action to use no image.
			createChartAction = action(new CreateProc(this), Icons.CHART, dictionary.getInsertChartTitle(), F_REPORT);
			editChartTypeAction = action(new EditProc(this, PAGE_TYPE), -1, dictionary.getChartTypeAppmenu(), F_CHART);
			editChartDataAction = action(new EditProc(this, PAGE_DATA), -1, dictionary.getChartDataAppmenu(), F_CHART);
			editChartFormattingAction = action(new EditProc(this, PAGE_FORMATTING), Icons.CHART_PROPERTIES, dictionary.getChartFormattingAppmenu(), F_CHART);
			changeChartIntoGridAction = action(new ChartToGridProc(this), -1, dictionary.getChangeChartIntoGridMenu(), F_CHART);
			changeGridIntoChartAction = action(new GridToChartProc(this), -1, dictionary.getChangeGridIntoChartMenu(), F_GRID_TO_CHART);

			// The format and delete actions of one element use the same flag, so both are enabled
			// by the same visibility.
			editChartTitleAction = action(new FormatProc(this, ChartElemPtr.createTitle()), -1, dictionary.getEditChartTitle(), F_TITLE);
			editChartLegendAction = action(new FormatProc(this, ChartElemPtr.createLegend()), -1, dictionary.getEditChartLegendAppmenu(), F_LEGEND);
			editChartBackgroundAction = action(new FormatProc(this, ChartElemPtr.createBackground()), -1, dictionary.getEditChartBackgroudAppmenu(), F_BACKGROUND);
			editChartAxeXAction = action(new FormatProc(this, ChartElemPtr.createAxeX()), -1, dictionary.getEditChartAxeXAppmenu(), F_AXE_X);
			editChartAxeYAction = action(new FormatProc(this, ChartElemPtr.createAxeY()), -1, dictionary.getEditChartAxeYAppmenu(), F_AXE_Y);
			editChartXLabelAction = action(new FormatProc(this, ChartElemPtr.createAxeXLabel()), -1, dictionary.getEditChartXLabelAppmenu(), F_X_LABEL);
			editChartYLabelAction = action(new FormatProc(this, ChartElemPtr.createAxeYLabel()), -1, dictionary.getEditChartYLabelAppmenu(), F_Y_LABEL);
			editChartDataAreaAction = action(new FormatProc(this, ChartElemPtr.createDataArea()), -1, dictionary.getEditChartDataAreaAppmenu(), F_DATA_AREA);
			editChartHGridAction = action(new FormatProc(this, ChartElemPtr.createHGridStyle()), -1, dictionary.getEditChartHGridAppmenu(), F_HGRID);
			editChartVGridWallAction = action(new FormatProc(this, ChartElemPtr.createVGridWall()), -1, dictionary.getEditChartVGridWallAppmenu(), F_VGRID_WALL);
			editChartHGridWallAction = action(new FormatProc(this, ChartElemPtr.createHGridWall()), -1, dictionary.getEditChartHGridWallAppmenu(), F_HGRID_WALL);

			deleteChartTitleAction = action(new DeleteProc(this, ChartElemPtr.createTitle()), -1, dictionary.getDelChartTitleAppmenu(), F_TITLE);
			deleteChartLegendAction = action(new DeleteProc(this, ChartElemPtr.createLegend()), -1, dictionary.getDelChartLegendAppmenu(), F_LEGEND);
			deleteChartBackgroundAction = action(new DeleteProc(this, ChartElemPtr.createBackground()), -1, dictionary.getDelChartBackgroudAppmenu(), F_BACKGROUND);
			deleteChartAxeXAction = action(new DeleteProc(this, ChartElemPtr.createAxeX()), -1, dictionary.getDelChartAxeXAppmenu(), F_AXE_X);
			deleteChartAxeYAction = action(new DeleteProc(this, ChartElemPtr.createAxeY()), -1, dictionary.getDelChartAxeYAppmenu(), F_AXE_Y);
			deleteChartXLabelAction = action(new DeleteProc(this, ChartElemPtr.createAxeXLabel()), -1, dictionary.getDelChartXLabelAppmenu(), F_X_LABEL);
			deleteChartYLabelAction = action(new DeleteProc(this, ChartElemPtr.createAxeYLabel()), -1, dictionary.getDelChartYLabelAppmenu(), F_Y_LABEL);
			deleteChartDataAreaAction = action(new DeleteProc(this, ChartElemPtr.createDataArea()), -1, dictionary.getDelChartDataAreaAppmenu(), F_DATA_AREA);
			deleteChartHGridAction = action(new DeleteProc(this, ChartElemPtr.createHGridStyle()), -1, dictionary.getDelChartHGridAppmenu(), F_HGRID);
			deleteChartVGridWallAction = action(new DeleteProc(this, ChartElemPtr.createVGridWall()), -1, dictionary.getDelChartVGridAppmenu(), F_VGRID_WALL);
			deleteChartHGridWallAction = action(new DeleteProc(this, ChartElemPtr.createHGridWall()), -1, dictionary.getDelChartHGridWallAppmenu(), F_HGRID_WALL);
		}

		/// <summary>
		/// A negative image gives no icon; otherwise ImageHelper.getImage supplies it. No action
		/// has a shortcut, and each is enabled by its flag, read from logicM through FlagFilter.
		/// </summary>
		private Action action(Proc proc, int image, Model labelM, int flag)
		{
			ImageOption io = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			return new Action(proc, io, Shortcut.createNone(), labelM, new FilterModel(logicM, new FlagFilter(flag)), null);
		}

		// ---- what the context menu asks for ----

		/// <summary>
		/// The format action of the chart element selected in the report, null when none is
		/// selected or the element has no format of its own.
		/// </summary>
		public virtual Action tryCreateFormatAction()
		{
			ChartElemPtr ptr = tryGetSelectedElem();
			// pick with true returns the element's edit action, and with false its delete action.
			return ptr == null ? null : pick(ptr, true);
		}

		/// <summary>
		/// The delete action of the chart element selected in the report, null when none is
		/// selected or the element cannot be deleted.
		/// </summary>
		public virtual Action tryCreateDeleteAction()
		{
			ChartElemPtr ptr = tryGetSelectedElem();
			return ptr == null ? null : pick(ptr, false);
		}

		private ChartElemPtr tryGetSelectedElem()
		{
			// When the logic option holds no logic, there is no selection.
			LogicOption lop = ((ExtLogic)logicM.get()).getLogicOption();
			if (!lop.isLogic())
			{
				return null;
			}
			RSChartElemPtr sel = lop.asLogic().getChartSelection();
			// Only a selection that is a chart element place yields a pointer; any other chart
			// selection gives null.
			return sel.isChartElemPlace() ? sel.asChartElemPlace().getChartElemPtr() : null;
		}

		private Action pick(ChartElemPtr p, bool format)
		{
			if (p.isTitle()) return format ? editChartTitleAction : deleteChartTitleAction;
			if (p.isLegend()) return format ? editChartLegendAction : deleteChartLegendAction;
			if (p.isBackground()) return format ? editChartBackgroundAction : deleteChartBackgroundAction;
			if (p.isAxeX()) return format ? editChartAxeXAction : deleteChartAxeXAction;
			// A selected value range is handled as the Y axis, so it formats and deletes the Y
			// axis.
			if (p.isAxeY() || p.isValueRange()) return format ? editChartAxeYAction : deleteChartAxeYAction;
			if (p.isAxeXLabel()) return format ? editChartXLabelAction : deleteChartXLabelAction;
			if (p.isAxeYLabel()) return format ? editChartYLabelAction : deleteChartYLabelAction;
			if (p.isDataArea()) return format ? editChartDataAreaAction : deleteChartDataAreaAction;
			if (p.isHGridStyle()) return format ? editChartHGridAction : deleteChartHGridAction;
			if (p.isVGridWall()) return format ? editChartVGridWallAction : deleteChartVGridWallAction;
			if (p.isHGridWall()) return format ? editChartHGridWallAction : deleteChartHGridWallAction;
			// A series has only a format action, built fresh on each call and always enabled;
			// asking to delete a series falls through to null.
			if (p.isSerie() && format)
			{
				return new Action(new FormatProc(this, p), ImageOption.createNone(), Shortcut.createNone(),
					dictionary.getEditChartSerieContextMenu(), new ConstModel(java.lang.Boolean.TRUE), null);
			}
			// Value labels and the vertical grid lines are edited in the chart dialog; a series is
			// removed there too.
			return null;
		}

		// ---- chart dialog ----

		private ChartDialogResult showDialog(int page, ChartDesc desc, Model titleM)
		{
			// The styles are generated from the description being shown, starting from
			// ChartStyles.EMPTY.
			ChartStyles styles = ChartStylesHelper.generateChartStyles(ChartStyles.EMPTY, desc, dictionary);
			SelFunc selFunc = functions.getSelFunc();
			ExpressionFunc exprFunc = functions.getExpressionFunc();
			ExprTextFunc textFunc = functions.getExprTextFunc();
			// The four calls differ only in which ChartDialog method opens; their arguments are
			// the same, including the 0 before textFunc.
			if (page == PAGE_TYPE)
			{
				return ChartDialog.showTypeDialog(parentComp, cFactory, app.getIFactory(), app.getExpressionCreatorFactory(), selFunc, exprFunc,
					errorDialog, desc, dictionary.getChartStyleUser(), titleM, dictionary, styles, 0, textFunc, app.getUserColorM(), app.getConfigMM());
			}
			if (page == PAGE_DATA)
			{
				return ChartDialog.showDataDialog(parentComp, cFactory, app.getIFactory(), app.getExpressionCreatorFactory(), selFunc, exprFunc,
					errorDialog, desc, dictionary.getChartStyleUser(), titleM, dictionary, styles, 0, textFunc, app.getUserColorM(), app.getConfigMM());
			}
			if (page == PAGE_FORMATTING)
			{
				return ChartDialog.showFormattingDialog(parentComp, cFactory, app.getIFactory(), app.getExpressionCreatorFactory(), selFunc, exprFunc,
					errorDialog, desc, dictionary.getChartStyleUser(), titleM, dictionary, styles, 0, textFunc, app.getUserColorM(), app.getConfigMM());
			}
			return ChartDialog.show(parentComp, cFactory, app.getIFactory(), app.getExpressionCreatorFactory(), selFunc, exprFunc,
				errorDialog, desc, dictionary.getChartStyleUser(), titleM, dictionary, styles, 0, textFunc, app.getUserColorM(), app.getConfigMM());
		}

		private void doCreate()
		{
			// A new chart starts from the dictionary's default description, and it is created only
			// on an OK result.
			ChartDialogResult res = showDialog(PAGE_ALL, ChartStylesHelper.getDefaultDesc(dictionary), dictionary.getChartDialogNameCreate());
			if (res.isOk())
			{
				logicMM.createChart(res.asOk());
			}
		}

		private void doEdit(int page)
		{
			// When there is no current chart, nothing happens.
			ChartDesc desc = functions.getSelFunc().tryGetCurrentChartDesc();
			if (desc == null)
			{
				return;
			}
			// The type and formatting pages have their own titles; the data page and the full
			// dialog share the edit title.
			Model titleM = page == PAGE_TYPE ? dictionary.getChartTypeDialogTitle()
				: page == PAGE_FORMATTING ? dictionary.getChartFormattingDialogTitle() : dictionary.getChartDialogNameEdit();
			ChartDialogResult res = showDialog(page, desc, titleM);
			// An OK result that is eq to the old description sends nothing, so pressing OK without
			// changes adds no edit.
			if (res.isOk() && !res.asOk().eq(desc))
			{
				logicMM.editChart(res.asOk());
			}
		}

		/// <summary>
		/// The chart built from the grid at the caret, shown in the chart dialog before the grid is
		/// replaced.
		/// </summary>
		private void doGridToChart()
		{
			// Unlike edit, a missing description here is reported to the user as a failed
			// operation.
			ChartDesc desc = functions.getSelFunc().tryCreateChartDescFromGrid();
			if (desc == null)
			{
				errorDialog.showOperationFailed();
				return;
			}
			ChartDialogResult res = showDialog(PAGE_ALL, desc, dictionary.getChangeGridIntoChart());
			if (res.isOk())
			{
				logicMM.changeGridIntoChart(res.asOk());
			}
		}

		// ---- element formats ----

		private static FontOption toFontOption(RSFont f)
		{
			// Bold and italic are boxed as java.lang.Boolean; the other properties are passed as
			// RSFont returns them.
			return FontOption.create(f.getFontName(), f.getFontSize(), f.getDensity(), f.getColor(), f.getBgColor(),
				new java.lang.Boolean(f.getBold()), new java.lang.Boolean(f.getItalic()), f.getStrike(), f.getSubSup(), f.getUnderline(), f.getShade());
		}

		private Model fontNamesM()
		{
			// The font names are read from the app's font metrics on every call.
			return new ConstModel(app.getFontsMetrics().getFonts());
		}

		/// <summary>
		/// The area and font dialog of an element with a background and text.
		/// </summary>
		private ChartStyleModify showElemDialog(RSAreaFill area, FontOption font, Model titleM)
		{
			// The same line description is passed both as a constant model and as the selected
			// line.
			BdStyle line = ChartDialogHelper.createLineDesc(area.getBorderLine());
			return ChartElemDialog.tryShow(parentComp, cFactory, app.getGFactory(), app.getIFactory(), app.getFontMS(), area, fontNamesM(),
				font, new ConstModel(line), line, errorDialog, dictionary, titleM, app.getUserColorM(), app.getConfigMM());
		}

		/// <summary>
		/// The line dialog of an element drawn as a line.
		/// </summary>
		private ChartStyleModify showLineDialog(RSBorderLine old, Model titleM)
		{
			RSBorderLine res = LineStyleDialog.tryShow(parentComp, cFactory, app.getGFactory(), errorDialog, old, dictionary, titleM,
				app.getUserColorM(), app.getConfigMM());
			// A null line means nothing to send, so the result is null. Otherwise only the line
			// difference is filled in, in the fifth slot of ChartStyleModify, and every other slot
			// is null.
			return res == null ? null
				: ChartStyleModify.create(null, null, null, null, ChartDialogHelper.getStyleLineDifference(old, res), null, null, null, null);
		}

		/// <summary>
		/// The font dialog of a text element; only the changed properties are sent.
		/// </summary>
		private ChartStyleModify showFontDialog(RSFont old, Model titleM)
		{
			FontOption oldFont = toFontOption(old);
			FontDialog dialog = new FontDialog(parentComp, cFactory, app.getGFactory(), fontNamesM(), oldFont, dictionary,
				app.getUserColorM(), app.getConfigMM());
			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, titleM, dialog.getMainPanel().getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			// Any result other than OK, including closing the box, gives null.
			if (!res.isOK())
			{
				return null;
			}
			FontOption n = dialog.getResult();
			// For example, if only the size changes from 10 to 12, every argument is null except
			// the size, which is 12.
			RSFontModifier fm = RSFontModifier.create(diff(oldFont.tryGetFontName(), n.tryGetFontName()), diff(oldFont.tryGetFontSize(), n.tryGetFontSize()),
				diff(oldFont.tryGetDensity(), n.tryGetDensity()), diff(oldFont.tryGetColor(), n.tryGetColor()), diff(oldFont.tryGetBgColor(), n.tryGetBgColor()),
				diff(oldFont.tryGetBold(), n.tryGetBold()), diff(oldFont.tryGetItalic(), n.tryGetItalic()), diff(oldFont.tryGetStrike(), n.tryGetStrike()),
				diff(oldFont.tryGetSubSup(), n.tryGetSubSup()), diff(oldFont.tryGetUnderline(), n.tryGetUnderline()), diff(oldFont.tryGetShade(), n.tryGetShade()));
			// The font modifier goes in the second slot of ChartStyleModify, inside an
			// RSStyleModifier whose other three parts are null.
			return ChartStyleModify.create(null, RSStyleModifier.create(fm, null, null, null), null, null, null, null, null, null, null);
		}

		/// <summary>
		/// Returns null when the new value is missing or Equals the old one, and the new value
		/// otherwise; an old null with a new value set counts as a change.
		/// </summary>
		private static T diff<T>(T oldOrNull, T newOrNull) where T : class
		{
			return newOrNull == null || newOrNull.Equals(oldOrNull) ? null : newOrNull;
		}

		private void doFormat(ChartElemPtr p)
		{
			ChartDesc desc = functions.getSelFunc().tryGetCurrentChartDesc();
			if (desc == null)
			{
				return;
			}
			ChartStyleModify mod;
			if (p.isTitle())
			{
				// Only the title passes its own font; the legend, background and data area get the
				// default font option.
				mod = showElemDialog(desc.getTitle().getAreaStyle(), toFontOption(desc.getTitle().getTitle().getFont()), dictionary.getEditChartTitle());
			}
			else if (p.isLegend())
			{
				mod = showElemDialog(desc.getLegend().getAreaStyle(), FontHelper.getDefaultFontOption(), dictionary.getEditChartLegend());
			}
			else if (p.isBackground())
			{
				mod = showElemDialog(desc.getBackground(), FontHelper.getDefaultFontOption(), dictionary.getEditChartBackground());
			}
			else if (p.isDataArea())
			{
				mod = showElemDialog(desc.getDataArea().getBackground(), FontHelper.getDefaultFontOption(), dictionary.getEditChartDataArea());
			}
			else if (p.isAxeX())
			{
				mod = showLineDialog(desc.getAxes().getX().getLineStyle(), dictionary.getEditChartAxeX());
			}
			else if (p.isAxeY())
			{
				// The Y axis dialog receives the value range together with the axis line style and
				// builds the modification itself.
				mod = ChartAxeYDialog.tryShow(parentComp, cFactory, app.getGFactory(), desc.getValueRange(), desc.getAxes().getY().getLineStyle(),
					errorDialog, dictionary, dictionary.getEditChartAxeY(), app.getUserColorM(), app.getConfigMM());
			}
			else if (p.isAxeXLabel())
			{
				mod = showFontDialog(desc.getAxes().getX().getLabel().getFont(), dictionary.getEditChartXLabel());
			}
			else if (p.isAxeYLabel())
			{
				mod = showFontDialog(desc.getAxes().getY().getLabel().getFont(), dictionary.getEditChartYLabel());
			}
			else if (p.isHGridStyle())
			{
				mod = showLineDialog(desc.getDataArea().getHGridStyle(), dictionary.getEditChartHgrid());
			}
			else if (p.isVGridWall() || p.isHGridWall())
			{
				// Both walls share one dialog; only the wall they read from and the title differ.
				RSChartGridWall wall = p.isVGridWall() ? desc.getVGridWall() : desc.getHGridWall();
				BdStyle line = ChartDialogHelper.createLineDesc(wall.getLineStyle());
				mod = ChartAlphaFillDialog.tryShowForWall(parentComp, cFactory, app.getGFactory(), wall.getFillColor(), wall.getLineStyle(),
					new ConstModel(line), line, dictionary, errorDialog,
					p.isVGridWall() ? dictionary.getEditChartVgridWall() : dictionary.getEditChartGridWall(),
					desc.getType(), desc.getIs3D(), app.getUserColorM(), app.getConfigMM());
			}
			else if (p.isSerie())
			{
				// The series is looked up with what p.asSerie returns.
				Serie serie = desc.getSeries().get(p.asSerie());
				BdStyle line = ChartDialogHelper.createLineDesc(serie.getLineStyle());
				mod = ChartAlphaFillDialog.tryShowForSerie(parentComp, cFactory, app.getGFactory(), serie.getFillColor(), serie.getLineStyle(),
					new ConstModel(line), line, dictionary, errorDialog, dictionary.getEditChartSerie(),
					desc.getType(), desc.getIs3D(), app.getUserColorM(), app.getConfigMM());
			}
			else
			{
				// Only the kinds given to FormatProc in this class reach here, so any other kind
				// is unexpected and throws.
				throw Err.errM(p);
			}
			// A null result sends nothing; otherwise the modification is aimed at p before it is
			// sent.
			if (mod != null)
			{
				logicMM.changeChartElemStyle(mod.setElemToModify(p));
			}
		}

		// ---- filters and procs ----

		public class FlagFilter : Filter
		{
			private readonly int flag;

			public FlagFilter(int flag)
			{
				this.flag = flag;
			}

			public virtual object filter(object o)
			{
				LogicOption lop = ((ExtLogic)o).getLogicOption();
				// Without logic, every chart action is disabled, F_REPORT included.
				if (!lop.isLogic())
				{
					return new java.lang.Boolean(false);
				}
				ActionsEnabled ae = lop.asLogic().getState().getActionsEnabled();
				bool res;
				// While there is logic, F_REPORT is always enabled, so creating a chart does not
				// depend on what is at the caret.
				if (flag == F_REPORT) res = true;
				else if (flag == F_CHART) res = ae.getIsChart();
				else if (flag == F_GRID_TO_CHART) res = ae.getCanChangeGridIntoChart();
				else if (flag == F_TITLE) res = ae.getIsChartTitleVisible();
				else if (flag == F_LEGEND) res = ae.getIsChartLegendVisible();
				else if (flag == F_BACKGROUND) res = ae.getIsChartBackgroundVisible();
				else if (flag == F_AXE_X) res = ae.getIsChartAxeXVisible();
				else if (flag == F_AXE_Y) res = ae.getIsChartAxeYVisible();
				else if (flag == F_X_LABEL) res = ae.getIsChartAxeXLabelsVisible();
				else if (flag == F_Y_LABEL) res = ae.getIsChartAxeYLabelsVisible();
				else if (flag == F_DATA_AREA) res = ae.getIsChartDataAreaVisible();
				else if (flag == F_HGRID) res = ae.getIsChartHGridVisible();
				else if (flag == F_VGRID_WALL) res = ae.getIsChartVGridWallVisible();
				else if (flag == F_HGRID_WALL) res = ae.getIsChartHGridWallVisible();
				else throw Err.err();
				return new java.lang.Boolean(res);
			}
		}

		public class CreateProc : Proc
		{
			private readonly ChartMgr owner;
			public CreateProc(ChartMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doCreate(); }
		}

		public class EditProc : Proc
		{
			private readonly ChartMgr owner;
			private readonly int page;
			public EditProc(ChartMgr owner, int page) { this.owner = owner; this.page = page; }
			public virtual void run() { owner.doEdit(page); }
		}

		public class ChartToGridProc : Proc
		{
			private readonly ChartMgr owner;
			public ChartToGridProc(ChartMgr owner) { this.owner = owner; }
			/// <summary>
			/// Turning a chart back into a grid opens no dialog and goes straight to the logic.
			/// </summary>
			public virtual void run() { owner.logicMM.changeChartIntoGrid(); }
		}

		public class GridToChartProc : Proc
		{
			private readonly ChartMgr owner;
			public GridToChartProc(ChartMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doGridToChart(); }
		}

		public class FormatProc : Proc
		{
			private readonly ChartMgr owner;
			private readonly ChartElemPtr ptr;
			public FormatProc(ChartMgr owner, ChartElemPtr ptr) { this.owner = owner; this.ptr = ptr; }
			public virtual void run() { owner.doFormat(ptr); }
		}

		public class DeleteProc : Proc
		{
			private readonly ChartMgr owner;
			private readonly ChartElemPtr ptr;
			public DeleteProc(ChartMgr owner, ChartElemPtr ptr) { this.owner = owner; this.ptr = ptr; }
			/// <summary>
			/// Deleting an element opens no dialog and asks for no confirmation here.
			/// </summary>
			public virtual void run() { owner.logicMM.deleteChartElem(ptr); }
		}
	}
}
