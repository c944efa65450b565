/*
 * Turns a grid element of a report schema into a chart. canChangeIntoChart resolves the selection
 * to its enclosing grid and accepts it only if it has at least two columns and every detail cell
 * holds a single paragraph whose first element is an expression. createChartDescFromGrid inlines
 * the grid's base query and builds a default chart, then translates it into a ChartDesc.
 * doChangeGridIntoChart expands the grid's expressions outward and then per cell, inlines the
 * query, builds the chart from a given ChartDesc and swaps it in place of the grid. Column 0
 * always supplies the category labels and each later column one series, with title, legend and
 * fonts read from the header and detail cells.
 */
using System;

namespace elmevio.manip.impl.chart
{
	using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
	using DataContext = elmevio.manip.impl.types.DataContext;
	using DataEnv = elmevio.manip.impl.types.DataEnv;
	using CutResult = elmevio.manip.impl.types.CutResult;
	using NewExprDict = elmevio.manip.impl.types.NewExprDict;
	using NewManipResult = elmevio.manip.impl.types.NewManipResult;
	using UFNames = elmevio.ufn.intf.types.UFNames;
	using Selected = elmevio.manip.intf.types.Selected;
	using DataContextUtil = elmevio.manip.impl.data.DataContextUtil;
	using Cut = elmevio.manip.impl.complex.Cut;
	using Expander = elmevio.manip.impl.complex.Expander;
	using DataEnvManip = elmevio.manip.impl.common.helpers.DataEnvManip;
	using ExpressionExtractor = elmevio.manip.impl.common.ExpressionExtractor;
	using ChartConfig = elmevio.manip.impl.common.ChartConfig;
	using Inliner = elmevio.manip.impl.common.visitors.Inliner;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using SelHelper = elmevio.manip.impl.helpers.SelHelper;
	using CaretHelper = elmevio.manip.impl.helpers.CaretHelper;
	using ResultHelper = elmevio.manip.impl.helpers.ResultHelper;
	
	using ContentManip = elmevio.manip.impl.structmanip.ContentManip;
	using ReportManip = elmevio.manip.impl.structmanip.ReportManip;
	using Length = elmevio.reportschema.@base.Length;
	using RSBorderLine = elmevio.reportschema.@base.RSBorderLine;
	using RSContentElem = elmevio.reportschema.document.RSContentElem;
	using RSContentElems = elmevio.reportschema.document.RSContentElems;
	using RSContentElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr;
	using RSContentElemEdge = elmevio.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentEdge = elmevio.reportschema.selAndPtrs.RSContentEdge;
	using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;
	using RSSel = elmevio.reportschema.selAndPtrs.RSSel;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
	using RSParElem = elmevio.reportschema.document.RSParElem;
	using ChartDesc = elmevio.reportschema.document.ChartDesc;
	using RSChart = elmevio.reportschema.document.RSChart;
	using RSChartAxe = elmevio.reportschema.document.RSChartAxe;
	using RSChartAxes = elmevio.reportschema.document.RSChartAxes;
	using RSChartBackground = elmevio.reportschema.document.RSChartBackground;
	using RSChartDataArea = elmevio.reportschema.document.RSChartDataArea;
	using RSChartLabel = elmevio.reportschema.document.RSChartLabel;
	using RSChartLabels = elmevio.reportschema.document.RSChartLabels;
	using RSChartLegend = elmevio.reportschema.document.RSChartLegend;
	using RSChartLegendPos = elmevio.reportschema.document.RSChartLegendPos;
	using RSChartRange = elmevio.reportschema.document.RSChartRange;
	using RSChartRangeValue = elmevio.reportschema.document.RSChartRangeValue;
	using RSChartSerie = elmevio.reportschema.document.RSChartSerie;
	using RSChartSerieArray = elmevio.reportschema.document.RSChartSerieArray;
	using RSChartSerieColor = elmevio.reportschema.document.RSChartSerieColor;
	using RSChartTitle = elmevio.reportschema.document.RSChartTitle;
	using RSChartType = elmevio.reportschema.document.RSChartType;
	using RSFont = elmevio.reportschema.document.RSFont;
	using RSGrid = elmevio.reportschema.document.RSGrid;
	using RSGridHeader = elmevio.reportschema.document.RSGridHeader;
	using RSGridColumns = elmevio.reportschema.document.RSGridColumns;
	using RSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr;
	using RSIter = elmevio.reportschema.document.RSIter;
	using RSIterRow = elmevio.reportschema.document.RSIterRow;
	using RSPar = elmevio.reportschema.document.RSPar;
	using RSParElemKind = elmevio.reportschema.document.RSParElemKind;
	using RSParElems = elmevio.reportschema.document.RSParElems;
	using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
	using RSSerieStyle = elmevio.reportschema.document.RSSerieStyle;
	using RSTable = elmevio.reportschema.document.RSTable;
	using RSTextAlign = elmevio.reportschema.document.RSTextAlign;
	using RSAreaFill = elmevio.reportschema.document.RSAreaFill;
	using RSContent = elmevio.reportschema.document.RSContent;
	using ReportSchema = elmevio.reportschema.document.ReportSchema;
	using FormatExpr = elmevio.reportschema.document.FormatExpr;
	using IterRef = elmevio.reportschema.document.IterRef;
	/// <summary>
	/// Holds only static members and no mutable state; every method works from the report, schema
	/// and selection passed to it.
	/// </summary>
	public class GridIntoChartManip
	{
		/// <summary>
		///Gere la conversion d'une grille en chart.
		///La selection ne sert que pour savoir si on a le droit de convertir.
		///Si oui on trouve la grille en amont contenue dans les selections si il y en a plusieurs alors l'action est KO.
		///On met tout d'abord la grille en ligne pour cela on a besoin des selections.
		///Ensuite on convertit la grille en chart.
		///Il faut donc verifier que on a pas besoin de donnees ou de titre car une chart est par ligne une et l'element de TDB est la ligne.
		///Il faut aussi verifier qu'il n'y a pas plusieurs elements TDB ce qui ferait plusieurs graphiques et clairement ce n'est pas souhaite.
		///Enfin et c'est la verif la plus importante, il faut verifier qu'il n'y a pas d'autres elements qu'un seul element TVO dans chaque cellule du grid.
		/// </summary>
		public static readonly Length DEFAULT_CHART_WIDTH = elmevio.reportschema.@base.LengthHelper.createCm(16); // ui/appLogic/resources/Config.DEFAULT_CHART_WIDTH (cm)
		/// <summary>
		/// Width and height are used only by the two-argument createChartFromGrid; the overload
		/// taking a ChartDesc takes its size from that description instead.
		/// </summary>
		public static readonly Length DEFAULT_CHART_HEIGHT = elmevio.reportschema.@base.LengthHelper.createCm(10); // ui/appLogic/resources/Config.DEFAULT_CHART_HEIGHT (cm)
		
		/// <summary>
		/// A grid selection whose grid context or position cannot be found, or that points at an
		/// element other than a grid, throws wrongData; an empty or iteration selection yields
		/// false; any other selection kind is an internal error.
		/// </summary>
		public static bool canChangeIntoChart(RSSel sel, ReportSchema report)
		{
			Selected focusAsSelected = SelHelper.whatIsSelected(sel);
			if (focusAsSelected.isGrid())
			{
				RSReportContPtr gridContPtr = SelHelper.tryGetGridSuperContext(sel, true);
				if (gridContPtr == null)
				{
					throw ManipErrors.wrongData();
				}
				// The position comes back as a nullable boxed integer, so null means the selection
				// has no enclosing grid position; it is unboxed only after this check.
				java.lang.Integer gridElemPosRef = SelHelper.tryGetGridSuperPos(sel, true);
				if (gridElemPosRef == null)
				{
					throw ManipErrors.wrongData();
				}
				int gridElemPos = gridElemPosRef.intValue();
				RSContent content = ReportManip.getContent(report, gridContPtr);
				// gridElemPos indexes the elements of the container content that holds the grid.
				RSContentElem elem = content.getElems().get(gridElemPos);
				if (elem.isGrid())
				{
					bool result = canChangeIntoChart(elem.asGrid());
					return result;
				}
				else if (elem.isPar() || elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isChart())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (focusAsSelected.isNone() || focusAsSelected.isIter())
			{
				return false;
			}
			else
			{
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Fewer than two columns gives false, since the chart needs one label column and at least
		/// one series column. Only the first element of each cell's paragraph is checked: a cell
		/// holding just an expression passes, a cell starting with the text "Total:" before an
		/// expression fails, and a cell with an expression followed by text still passes.
		/// </summary>
		private static bool canChangeIntoChart(RSGrid grid)
		{
			RSGridColumns columns = grid.getColumns();
			if (columns.size() < 2)
			{
				return false;
			}
			else
			{
				for (int colNumber = 0; colNumber < columns.size(); colNumber++)
				{
					RSContent cell = columns.get(colNumber).getDetail().getContent();
					// A cell with no element or with two or more elements makes the whole grid
					// ineligible.
					if (cell.getElems().size() == 1)
					{
						RSContentElem par = cell.getElems().get(0);
						if (par.isPar())
						{ 
							RSParElems elems = par.asPar().getElems();
							// An empty paragraph has no expression to chart, so it rejects the
							// grid.
							if (elems.size() > 0)
							{
								RSParElemKind elem = elems.get(0).getKind();
								if (elem.isExpr())
								{ 
									//OK
								}
								else if (elem.isBr() || elem.isHTab() || elem.isImage() || elem.isNbsp() || elem.isText() || elem.isAnchor())
								{
									return false;
								}
								else
								{
									throw ManipErrors.inconsistentSchema();
								}
							}
							else
							{
								return false;
							}
						}
						else if (par.isGrid() || par.isTable() || par.isIter() || par.isPageBr() || par.isChart())
						{
							return false;
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
					else
					{
						return false;
					}
				}
				return true;
			}
		}
		
		
		/// <summary>
		/// Works on the grid as it stands, without expanding it: the grid's base query is inlined,
		/// a default bar chart is built from it, and ChartCreateManip.translate turns that chart
		/// into a description relative to the grid's container. No new report is returned, and the
		/// description can later be handed to doChangeGridIntoChart.
		/// </summary>
		public static ChartDesc createChartDescFromGrid(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn)
		{
			//On commence par recuperer tous dont on a besoin : premiere etape on met la grille en ligne.
			RSReportContPtr gridContPtr = SelHelper.tryGetGridSuperContext(sel, true);
			if (gridContPtr == null)
			{
				throw ManipErrors.wrongData();
			}
			java.lang.Integer gridElemPosRef = SelHelper.tryGetGridSuperPos(sel, true);
			if (gridElemPosRef == null)
			{
				throw ManipErrors.wrongData();
			}
			int gridElemPos = gridElemPosRef.intValue();
			RSContent content = ReportManip.getContent(report, gridContPtr);
			RSContentElem elem = content.getElems().get(gridElemPos);
			if (elem.isGrid())
			{
				// inline needs the full element pointer, both to get the data context of the
				// container and to build the whole-grid selection.
				RSContentElemPtr ptr = RSContentElemPtr.create(gridContPtr, gridElemPos);
				RSGrid inlinedGrid = inline(elem.asGrid(), schema, report, ptr);
				RSChart chart = createChartFromGrid(report, inlinedGrid);//On prend le premier coup des param par defaut sur la grille.
				ChartDesc desc = ChartCreateManip.translate(chart, gridContPtr, report, schema, ufn);
				return desc;
			}
			else if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isIter() || elem.isPageBr())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		//desc peut etre calcule en amont (utilise par le reset)
		public static NewManipResult doChangeGridIntoChart(ReportSchema report, RSSel sel, ERSchema erschema, ChartDesc desc, UFNames ufn)
		{
			// The grid position is computed once from the selection and used again after both
			// expansions, which look the grid up at the same index of the same container.
			RSReportContPtr gridContPtr = SelHelper.tryGetGridSuperContext(sel, true);
			if (gridContPtr == null)
			{
				throw ManipErrors.wrongData();
			}
			java.lang.Integer gridElemPosRef = SelHelper.tryGetGridSuperPos(sel, true);
			if (gridElemPosRef == null)
			{
				throw ManipErrors.wrongData();
			}
			int gridElemPos = gridElemPosRef.intValue();
			
			// Outer expansion runs first, on a selection covering every row and column of the
			// grid, then inner expansion runs on each detail cell; each step yields a new report
			// that replaces the local one.
			report = expandOuter(report, erschema, gridContPtr, gridElemPos);
			report = expandInner(report, erschema, gridContPtr, gridElemPos);
			// Content is read again because report was replaced by the expansions above.
			RSContent content = ReportManip.getContent(report, gridContPtr);
			RSContentElem elem = content.getElems().get(gridElemPos);
			if (elem.isGrid())
			{ 
				RSGrid grid = elem.asGrid();
				// Inlining is done against the expanded report, so the chart's base reference
				// carries the query as it stands after expansion.
				grid = inline(elem.asGrid(), erschema, report, RSContentElemPtr.create(gridContPtr, gridElemPos));
				// ContentManip works on the grid's container content; after changeGridIntoChart,
				// getResult gives the new content and getShape the shape change reported in the
				// result.
				ContentManip manip = new ContentManip(content, gridContPtr);
				RSChart chart = createChartFromGrid(report, grid, desc);
				manip.changeGridIntoChart(gridElemPos, chart);
				// The new content is put back at the same container pointer, and the caret is
				// placed at the end of the chart element at gridElemPos, computed on the new
				// content.
				return ResultHelper.createWithCaret(ReportManip.changeRSContent(report, gridContPtr, manip.getResult()), manip.getShape(), RSCaret.create(gridContPtr, CaretHelper.createSuffixAtEndOfContentElem(manip.getResult(), gridElemPos)));
			}
			else if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isIter() || elem.isPageBr())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// For each column, a selection over the first paragraph element of the detail cell is
		/// expanded inward; columns for which tryGetFirstExprSel yields null are skipped. The
		/// column count and cells come from the grid read before the loop, while each expansion
		/// applies to the latest report, so later columns are expanded on the result of earlier
		/// ones.
		/// </summary>
		private static ReportSchema expandInner(ReportSchema report, ERSchema erschema, RSReportContPtr cptr, int pos)
		{
			RSContent content = ReportManip.getContent(report, cptr);
			RSContentElem elem = content.getElems().get(pos);
			if (elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				for (int i = 0; i < grid.getColumns().size(); i++)
				{
					RSContent cell = grid.getColumns().get(i).getDetail().getContent();
					RSSel myselOrNull = tryGetFirstExprSel(cell, cptr, pos, i);
					if (myselOrNull != null)
					{
						report = Expander.expandInner(myselOrNull, report, erschema).getReport();
					}
				}
				return report;
			}
			else if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isIter() || elem.isPageBr())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Returns a selection from the start of the cell's first paragraph element to just after
		/// it, or null when the cell is empty, its first element is not a paragraph, or the
		/// paragraph has no elements.
		/// </summary>
		private static RSSel tryGetFirstExprSel(RSContent cell, RSReportContPtr cptr, int pos, int col)
		{
			RSContentElems elems = cell.getElems();
			// The container path is extended with an edge into grid element pos, column col,
			// detail row 0, so the selection addresses that cell's content from the report root.
			RSReportContPtr cellCptr = cptr.setPtr(cptr.getPtr().add(RSContentEdge.create(pos, RSContentElemEdge.mkGrid(col, RSIterEdge.createDetail(0)))));
			if (cell.getElems().size() > 0)
			{
				RSContentElem par = elems.get(0);
				if (par.isPar())
				{
					RSParElems parelems = par.asPar().getElems();
					if (parelems.size() > 0)
					{
						RSSelParPtr begPar = RSSelParPtr.createOtherElem(0);
						RSSelParPtr endPar;
						// With a single element, the selection ends at the paragraph end;
						// otherwise it ends at element index 1, whose pointer form depends on the
						// kind of element 0: mkTextElem(1, 0) for text, createOtherElem(1) for
						// every other known kind.
						if (parelems.size() == 1)
						{
							endPar = RSSelParPtr.createParEnd();
						}
						else
						{
							RSParElemKind elem = parelems.get(0).getKind();
							if (elem.isText())
							{
								endPar = RSSelParPtr.mkTextElem(1, 0);
							}
							else if (elem.isBr() || elem.isHTab() || elem.isImage() || elem.isNbsp() || elem.isExpr() || elem.isAnchor())
							{
								endPar = RSSelParPtr.createOtherElem(1);
							}
							else
							{
								throw ManipErrors.inconsistentSchema();
							}
						}
						// Both ends use content element 0 of the cell, so the selection stays
						// inside the first paragraph.
						RSSel mysel = RSSel.mkNormal(cellCptr, RSSelPtr.create(0, RSSelElemPtr.createPar(begPar)), RSSelPtr.create(0, RSSelElemPtr.createPar(endPar)));
						return mysel;
					}
				}
				else if (par.isTable() || par.isGrid() || par.isIter() || par.isPageBr() || par.isChart())
				{ //ne devrait pas se produire de toute facon Rien pour ces cas la
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return null;
		}
		
		/// <summary>
		/// One Expander.expandOuter call on the whole-grid selection; the expanded report is
		/// returned to the caller.
		/// </summary>
		private static ReportSchema expandOuter(ReportSchema report, ERSchema erschema, RSReportContPtr cptr, int pos)
		{
			RSContent content = ReportManip.getContent(report, cptr);
			RSContentElem elem = content.getElems().get(pos);
			if (elem.isGrid())
			{
				RSContentElemPtr ptr = RSContentElemPtr.create(cptr, pos);
				RSGrid grid = elem.asGrid();
				RSSel sel = getWholeGridSel(ptr, grid);
				report = Expander.expandOuter(sel, report, erschema).getReport();
				return report;
			}
			else if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isIter() || elem.isPageBr())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Spans from column 0 at the topmost existing row to the last column at the bottommost
		/// existing row. The normal header is preferred over the page header, and the normal footer
		/// over the page footer, with detail as the fallback; a 3-column grid with a page header
		/// and a normal footer gives (0, page header) to (2, footer).
		/// </summary>
		private static RSSel getWholeGridSel(RSContentElemPtr ptr, RSGrid grid)
		{
			RSIterRow begRow;
			if (grid.tryGetNormalHeader() != null)
			{
				begRow = RSIterRow.createHeader();
			}
			else if (grid.tryGetPageHeader() != null)
			{
				begRow = RSIterRow.createPageHeader();
			}
			else
			{
				begRow = RSIterRow.createDetail();
			}
			RSIterRow endRow;
			if (grid.tryGetNormalFooter() != null)
			{
				endRow = RSIterRow.createFooter();
			}
			else if (grid.tryGetPageFooter() != null)
			{
				endRow = RSIterRow.createPageFooter();
			}
			else
			{
				endRow = RSIterRow.createDetail();
			}
			RSSel sel = RSSel.mkGrid(ptr, RSGridSelPtr.create(0, begRow), RSGridSelPtr.create((grid.getColumns().size() - 1), endRow));
			return sel;
		}
		
		
		/// <summary>
		/// Labels, series and title come from the grid, and the base reference from the grid as
		/// passed in (already inlined by the caller). Every visual setting, from size and type
		/// through axes, range, autoscale, 3D, limit, rotation, grid walls, alignment and indent,
		/// is taken from the description. Legend color and axis fonts read from the grid are not
		/// used here.
		/// </summary>
		private static RSChart createChartFromGrid(ReportSchema report, RSGrid grid, ChartDesc chart)
		{
			RSChartLabels labels = getChartLabelsFromGrid(grid.getColumns());
			RSChartSerieArray series = getChartSeriesFromGrid(grid.getColumns(), grid.tryGetNormalHeader());
			RSChartTitle title = getChartTitle(grid);
			RSChart chartCreated = RSChart.create(title, chart.getWidth(), chart.getHeight(), chart.getType(), grid.getBaseRef(), series, labels, chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent());
			return chartCreated;
		}
		
		/// <summary>
		/// The data environment is built for the grid's container, a copy of the whole-grid
		/// selection is cut to collect the grid's inner expressions, and all report expressions are
		/// extracted; Inliner.inline combines them into a new base reference. A new grid is
		/// returned and is not put back into the report.
		/// </summary>
		private static RSGrid inline(RSGrid grid, ERSchema schema, ReportSchema rs, RSContentElemPtr elemPtr)
		{
			IterRef @ref = grid.getBaseRef();
			DataContext dctx = DataContextUtil.getDataContext(rs, elemPtr.getContent());
			DataEnv denv = DataContextUtil.createInitialEnv(schema, dctx);
			RSSel seldet = getWholeGridSel(elemPtr, grid);
			CutResult cut = Cut.copyAndCutSelWithPlace(schema, rs, seldet, null);
			NewExprDict allDict = ExpressionExtractor.extract(rs, schema);
			NewExprDict innerExprs = cut.getInnerExprs();
			@ref = Inliner.inline(@ref, denv, allDict, innerExprs, schema);
			denv = DataEnvManip.push(schema, denv, @ref.getQuery().getExpr().getIter(), @ref.getIdent());
			
			// Only the query of the inlined reference is copied; the rest of the grid's own base
			// reference is kept.
			grid = grid.setBaseRef(grid.getBaseRef().setQuery(@ref.getQuery()));
			
			return grid;
		}
		
		/// <summary>
		/// Builds a bar chart of the default size. Its background is the color of the first
		/// column's detail cell, and the data area fill is derived from that color. By the argument
		/// order of the other overload, autoscale is on, 3D off, the limit is
		/// ChartConfig.getMaxDataSize() and the rotation flag is true, with all three range values
		/// automatic.
		/// </summary>
		private static RSChart createChartFromGrid(ReportSchema report, RSGrid grid)
		{
			RSChartLabels labels = getChartLabelsFromGrid(grid.getColumns());
			RSChartSerieArray series = getChartSeriesFromGrid(grid.getColumns(), grid.tryGetNormalHeader());
			RSChartTitle title = getChartTitle(grid);
			RSChartBackground bgcolor = getBackgroundColor(grid.getColumns());
			RSAreaFill backgroundArea = RSAreaFill.create(bgcolor, ChartConfig.DEFAULT_BORDER_AREA_FILL);
			RSChartDataArea dataArea = RSChartDataArea.create(ChartConfig.getDefaultDataAreaFill(bgcolor), ChartConfig.DEFAULT_HLINE, ChartConfig.DEFAULT_VLINE, true, false);
			RSChartLegend legend = getChartLegend(grid);
			RSChartAxes axes = getDefaultAxes();
			//XAxe
			RSChartAxe xAxeOld = axes.getX();
			// The X value labels take the font of the label column (0), and the Y value labels
			// that of the first series column (1).
			RSChartAxe xAxe = xAxeOld.setValueLabelStyle(getChartXLabelFontFromGrid(grid.getColumns()));
			//YAxe
			RSChartAxe yAxeOld = axes.getY();
			RSChartAxe yAxe = yAxeOld.setValueLabelStyle(getChartYLabelFontFromGrid(grid.getColumns()));
			// setValueLabelStyle, setX and setY return new values, so each result is reassigned
			// before building the chart.
			axes = axes.setX(xAxe);
			axes = axes.setY(yAxe);
			RSChart chart = RSChart.create(title, DEFAULT_CHART_WIDTH, DEFAULT_CHART_HEIGHT, RSChartType.createBar(), grid.getBaseRef(), series, labels, backgroundArea, dataArea, legend, axes, RSChartRange.create(RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto()), true, false, ChartConfig.getMaxDataSize(), true, ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), grid.getHAlign(), ChartConfig.DEFAULT_INDENT);
			return chart;
		}

	/// <summary>
	/// Both axes are built alike: first flag true, last flag false, an empty label in the default
	/// font, and the default line and value font; one label instance serves both.
	/// </summary>
	private static RSChartAxes getDefaultAxes()
	{
		RSChartLabel label = RSChartLabel.create("", ChartConfig.DEFAULT_RSFONT);
		RSChartAxes axes = RSChartAxes.create(RSChartAxe.create(true, label, ChartConfig.DEFAULT_AXE_LINE, ChartConfig.DEFAULT_RSFONT, false), RSChartAxe.create(true, label, ChartConfig.DEFAULT_AXE_LINE, ChartConfig.DEFAULT_RSFONT, false));
		return axes;
	}
	
	
		/// <summary>
		/// The legend is always shown on the right. Its background takes the color of header cell
		/// 1, the header over the first series, when the header has at least two cells; otherwise
		/// the default legend area fill stays.
		/// </summary>
		private static RSChartLegend getChartLegend(RSGrid grid)
		{
			RSGridHeader gridhead = grid.tryGetNormalHeader();
			RSAreaFill areaFill = ChartConfig.DEFAULT_LEGEND_AREA;
			if (gridhead != null && gridhead.getCells().size() > 1)
			{
				areaFill = areaFill.setBackground(RSChartBackground.createColor(gridhead.getCells().get(1).getBgColor()));
			}
			RSChartLegend legend = RSChartLegend.create(true, RSChartLegendPos.createRight(), areaFill);
			return legend;
		}
		
		/// <summary>
		/// The title comes from header cell 0, the cell over the label column, and is shown with
		/// that cell's text and font and colored with its background. A header with no cells throws
		/// wrongData. Without a header, or when cell 0 yields no text, the hidden default title is
		/// returned, dropping the color set from the cell.
		/// </summary>
		private static RSChartTitle getChartTitle(RSGrid grid)
		{
			RSGridHeader gridhead = grid.tryGetNormalHeader();
			RSAreaFill areaFill = ChartConfig.DEFAULT_TITLE_AREA_FILL;
			if (gridhead != null)
			{
				if (gridhead.getCells().size() > 0)
				{
					areaFill = areaFill.setBackground(RSChartBackground.createColor(gridhead.getCells().get(0).getBgColor()));
					RSContentElems cell = gridhead.getCells().get(0).getContent().getElems();
					RSPar titlePar = tryGetParFromCell(cell, ChartConfig.DEFAULT_ALIGN);
					if (titlePar != null)
					{
						RSFont font = getFontElemFromPar(titlePar);
						System.String title = getStringFromPar(titlePar);
						RSChartTitle result = RSChartTitle.create(true, RSChartLabel.create(title, font), areaFill);
						return result;
					}
				}
				else
				{
					throw ManipErrors.wrongData();
				}
			}
			return getDefaultTitle();
		}
		
		/// <summary>
		/// The default title is built hidden (first flag false), with empty text, the default title
		/// font and the default title area.
		/// </summary>
		private static RSChartTitle getDefaultTitle()
		{
			RSFont font = ChartConfig.DEFAULT_TITLE_FONT;
			RSAreaFill areaFill = ChartConfig.DEFAULT_TITLE_AREA_FILL;
			System.String title = "";
			RSChartTitle chartTitle = RSChartTitle.create(false, RSChartLabel.create(title, font), areaFill);
			return chartTitle;
		}
		
		/// <summary>
		/// Flattens a cell into one paragraph: each non-empty paragraph of the cell becomes one
		/// text element in the cell's font. It returns null when no paragraph has text, and
		/// otherwise starts from ChartManipUtils.getDefaultPar with the given alignment.
		/// </summary>
		private static RSPar tryGetParFromCell(RSContentElems elems, RSTextAlign textAlign)
		{
			RSFont font = getFontFromContentElems(elems);
			RSParElems parelems = getParElemsFromCell(elems, font);
			if (parelems.size() == 0)
			{
				return null;
			}
			RSPar result = ChartManipUtils.getDefaultPar(null, font);
			result = result.setAlign(textAlign);
			result = result.setElems(parelems);
			return result;
		}
		
		/// <summary>
		/// A space is appended to each non-empty paragraph unless it is the cell's last element.
		/// For a cell [par "Total", par "", par "Revenue"], the result is "Total " and "Revenue":
		/// the empty paragraph is skipped, but "Total" still gets its space because it is not at
		/// the last index. Other element kinds add nothing.
		/// </summary>
		private static RSParElems getParElemsFromCell(RSContentElems elems, RSFont font)
		{
			RSParElems newelems = RSParElems.EMPTY;
			for (int i = 0; i < elems.size(); i++)
			{
				RSContentElem elem = elems.get(i);
				if (elem.isPar())
				{
					System.String st = getStringFromPar(elem.asPar());
					if (!(st.Equals("")))
					{
						if (i != elems.size() - 1)
						{
							st = st + " ";
						}
						newelems = newelems.add(RSParElem.create(font, RSParElemKind.createText(st)));
					}
				}
				else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
				{
					//un chart est ignore
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return newelems;
		}
		
		/// <summary>
		/// The first paragraph, in cell order, that contains a text or expression element gives
		/// that element's font; non-paragraph elements are skipped, and ChartConfig.DEFAULT_RSFONT
		/// is the fallback.
		/// </summary>
		private static RSFont getFontFromContentElems(RSContentElems elems)
		{
			for (int i = 0; i < elems.size(); i++)
			{
				RSContentElem elem = elems.get(i);
				if (elem.isPar())
				{
					RSFont font = tryGetFontFromPar(elem.asPar());
					if (font != null)
					{
						return font;
					}
				}
				else if (elem.isTable())
				{ //Rien pour ces cas la
				}
				else if (elem.isGrid())
				{
				}
				else if (elem.isIter())
				{
				}
				else if (elem.isPageBr())
				{
				}
				else if (elem.isChart())
				{
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return ChartConfig.DEFAULT_RSFONT;
		}
		
		/// <summary>
		/// Returns the font of the first text or expression element, skipping breaks, tabs,
		/// non-breaking spaces, images and anchors; null when there is none.
		/// </summary>
		private static RSFont tryGetFontFromPar(RSPar par)
		{
			RSParElems elems = par.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				RSParElem elem = elems.get(i);
				RSParElemKind textKind = elem.getKind();
				if (textKind.isText())
				{
					return elem.getFont();
				}
				else if (textKind.isExpr())
				{
					return elem.getFont();
				}
				else if (textKind.isBr())
				{ // dans ce cas la fontElem n'est pas contenu
				}
				else if (textKind.isHTab())
				{ // dans ce cas la fontElem n'est pas contenu
				}
				else if (textKind.isNbsp())
				{ // dans ce cas la fontElem n'est pas contenu
				}
				else if (textKind.isImage())
				{ // dans ce cas la fontElem n'est pas contenu
				}
				else if (textKind.isAnchor())
				{ // dans ce cas la fontElem n'est pas contenu
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return null;
		}
		
		/// <summary>
		/// Concatenates the text elements, turning each break and tab into one space; expressions,
		/// non-breaking spaces, images and anchors add nothing. Text "Net", a break, text "Sales"
		/// and an expression give "Net Sales".
		/// </summary>
		private static System.String getStringFromPar(RSPar par)
		{
			RSParElems elems = par.getElems();
			System.String s = "";
			for (int i = 0; i < elems.size(); i++)
			{
				RSParElemKind elem = elems.get(i).getKind();
				if (elem.isText())
				{
					s = s + elem.asText();
				}
				else if (elem.isExpr())
				{ //Dans ce cas on ignore l'element
				}
				else if (elem.isBr())
				{
					s = s + " ";
				}
				else if (elem.isHTab())
				{
					s = s + " ";
				}
				else if (elem.isNbsp())
				{
				}
				else if (elem.isImage())
				{
				}
				else if (elem.isAnchor())
				{
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return s;
		}
		
		/// <summary>
		/// Paragraphs built by tryGetParFromCell always hold at least one element, so for them this
		/// returns the font of the first text element.
		/// </summary>
		private static RSFont getFontElemFromPar(RSPar par)
		{
			RSFont font;
			if (par.getElems().size() > 0)
			{
				font = par.getElems().get(0).getFont();
			}
			else
			{
				font = par.getFont();
			}
			return font;
		}
		
		/// <summary>
		/// An empty column list throws wrongData; otherwise the detail background of column 0
		/// becomes the chart background color.
		/// </summary>
		private static RSChartBackground getBackgroundColor(RSGridColumns columns)
		{
			if (columns.size() < 1)
			{
				throw ManipErrors.wrongData();
			}
			RSChartBackground result = RSChartBackground.createColor(columns.get(0).getDetail().getBgColor());
			return result;
		}
		
		/// <summary>
		/// Builds one series per column from index 1, since column 0 holds the labels. A 3-column
		/// grid gives two series, labelled from header cells 1 and 2, each with the default line
		/// style and color and a style flag of true.
		/// </summary>
		private static RSChartSerieArray getChartSeriesFromGrid(RSGridColumns columns, RSGridHeader headerOrNull)
		{
			if (columns.size() < 2)
			{
				throw ManipErrors.wrongData();
			}
			RSChartSerieArray series = RSChartSerieArray.EMPTY;
			for (int i = 1; i < columns.size(); i++)
			{
				RSContentElems elems = columns.get(i).getDetail().getContent().getElems();
				FormatExpr format = getExprFromCell(elems);
				RSChartLabel label = getSerieLabelFromHeader(headerOrNull, i);
				RSBorderLine borderLine = ChartConfig.DEFAULT_SERIE_LINESTYLE;
				RSChartSerieColor color = RSChartSerieColor.createDefault();
				RSSerieStyle serieStyle = RSSerieStyle.create(color, true);
				// Only the expression of the cell is kept for the series, while the labels keep
				// the whole FormatExpr.
				series = series.add(RSChartSerie.create(format.getExpr(), borderLine, serieStyle, label));
			}
			return series;
		}
		
		/// <summary>
		/// The label is read from the header cell at the same column index; without a usable header
		/// cell it falls back to the column index as text, so column 2 is labelled "2" in the
		/// default font.
		/// </summary>
		private static RSChartLabel getSerieLabelFromHeader(RSGridHeader headerOrNull, int i)
		{
			if (headerOrNull != null && i < headerOrNull.getCells().size())
			{
				RSPar titlePar = tryGetParFromCell(headerOrNull.getCells().get(i).getContent().getElems(), ChartConfig.DEFAULT_SERIE_NAME_ALIGN);
				if (titlePar != null)
				{
					RSFont font = getFontElemFromPar(titlePar);
					System.String title = getStringFromPar(titlePar);
					RSChartLabel serielabelx = RSChartLabel.create(title, font);
					return serielabelx;
				}
			}
			RSChartLabel serielabel = RSChartLabel.create(System.Convert.ToString(i), ChartConfig.DEFAULT_RSFONT);
			return serielabel;
		}
		
		/// <summary>
		/// The category labels are the expression, with its format, from the label column's detail
		/// cell.
		/// </summary>
		private static RSChartLabels getChartLabelsFromGrid(RSGridColumns columns)
		{
			RSChartLabels labels;
			if (columns.size() > 0)
			{
				RSContentElems elems = columns.get(0).getDetail().getContent().getElems();
				FormatExpr format = getExprFromCell(elems);
				labels = RSChartLabels.create(format);
			}
			else
			{
				throw ManipErrors.wrongData();
			}
			return labels;
		}
		
		private static RSFont getChartXLabelFontFromGrid(RSGridColumns columns)
		{
			RSFont font;
			if (columns.size() > 0)
			{
				RSContentElems elems = columns.get(0).getDetail().getContent().getElems();
				font = getFontFromContentElems(elems);
			}
			else
			{
				throw ManipErrors.wrongData();
			}
			return font;
		}

		/// <summary>
		/// Fewer than two columns throws wrongData, since column 1 is the first series column.
		/// </summary>
		private static RSFont getChartYLabelFontFromGrid(RSGridColumns columns)
		{
			RSFont font;
			if (columns.size() > 1)
			{
				RSContentElems elems = columns.get(1).getDetail().getContent().getElems();
				font = getFontFromContentElems(elems);
			}
			else
			{
				throw ManipErrors.wrongData();
			}
			return font;
		}

		/// <summary>
		/// Accepts the same cell shape as canChangeIntoChart, but throws instead of returning
		/// false: a cell that is not a single non-empty paragraph starting with an expression gives
		/// wrongData, and an unknown element kind gives inconsistentSchema.
		/// </summary>
		private static FormatExpr getExprFromCell(RSContentElems elems)
		{
			FormatExpr format;
			if (elems.size() == 1)
			{
				RSContentElem par = elems.get(0);
				if (par.isPar())
				{
					RSParElems parelems = par.asPar().getElems();
					if (parelems.size() > 0)
					{
						RSParElemKind elem = parelems.get(0).getKind();
						if (elem.isExpr())
						{
							format = elem.asExpr();
							return format;
						}
						else if (elem.isBr() || elem.isHTab() || elem.isImage() || elem.isNbsp() || elem.isText() || elem.isAnchor())
						{
							throw ManipErrors.wrongData();
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
					else
					{
						throw ManipErrors.wrongData();
					}
				}
				else if (par.isGrid() || par.isTable() || par.isIter() || par.isPageBr() || par.isChart())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.wrongData();
			}
		}
	}
}
