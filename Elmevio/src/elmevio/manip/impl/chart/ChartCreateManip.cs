/*
 * Creates, edits and reads back chart elements of a report schema, always building new immutable
 * values rather than changing existing ones. To create or edit a chart, createChart extracts the
 * report's named expressions, chooses identifiers (on edit, it reuses the ones the old chart had),
 * and builds the base iteration from the base text through createIterRef. It then parses the
 * labels and series in an environment that has that base pushed onto it. Each chosen name is put
 * into the expression dictionary before the next one is requested, so later IdentGenerator calls
 * see the earlier names. Reading goes the other way: createChartDescFromRSChart prints the base,
 * labels and series back to text. Resize and indent calls replace the chart at a given content
 * position and return a result without a caret.
 */
using System;


using elmevio;
using elmevio.manip.impl;
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.data;
using elmevio.manip.impl.err;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using StringArray = elmevio.manip.impl.types.StringArray;

namespace elmevio.manip.impl.chart {
	public class ChartCreateManip {
		/// <summary>
		/// Prefix passed to IdentGenerator for new expression names, and also the name argument
		/// that doCreateChart gives the parser.
		/// </summary>
		private const String DEFAULT_CHART_EXPR_NAME = "chart";
		
		/// <summary>
		/// Resolves the base text in the selection's container, either to a for-expression or to an
		/// all-domain iteration over an entity of that name. If the iteration is an entity
		/// (directly or under a group-by), it is pushed onto the initial data environment under a
		/// generated identifier and converted to a query environment plus expression dictionary;
		/// otherwise an empty environment is returned.
		/// </summary>
		public static ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn, String @base) {
			NewExprDict exprs =  ExpressionExtractor.extract(report, schema);
			
			// Constant boolean true, paired with fixed text in the entity fallback query built
			// below.
			ValueExpr BASIC_CHARTS_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			
			RSReportContPtr context = getPtr(sel);
			DataEnv initEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, initEnv, report, context);
			
			// The parser gets an empty name prefix and the expressions already defined in the
			// report.
			ExprParser parser = new ExprParser(schema, initEnv, gridEnv, ufn, "", exprs);
			
			Expr baseExpr = parser.parse(@base).getExpr();
			
			// The tryGetForExpr chain throws wrongData when the parsed base is directly global,
			// local or error, and returns null when the base is a plain value rather than an
			// iteration.
			ForExpr baseForExpr = tryGetForExpr(baseExpr, schema, initEnv, report, ufn, context);
			
			RSQueryBaseRef query;
			// A null result means the text is used verbatim as an entity name; for example, base
			// "Orders" becomes a ForEntity over all of entity Orders, with no sort order.
			if (baseForExpr == null) {
				query = RSQueryBaseRef.create(OrderedForExpr.create(ForExpr.createForEntity(ForEntity.create(DomainExpr.createAll(EntityRef.create(@base)), ValueExprWithText.create("??", BASIC_CHARTS_EXPR))), SortOrder.EMPTY));
			} else {
				query = RSQueryBaseRef.create(OrderedForExpr.create(baseForExpr, SortOrder.EMPTY));
			}
			
			// The identifier is generated from the "chart" prefix against the dictionary as it
			// stands before the placeholder below is added.
			String exprName = IdentGenerator.getIdent(DEFAULT_CHART_EXPR_NAME, exprs);
			
			IterRef iterRef = IterRef.create(exprName, query);
			
			// add the new expr only to be able to compute the initial env
			exprs = exprs.put(iterRef.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			
			// A group-by is unwrapped down to its inner iteration; an iteration group or error
			// gives null.
			ForEntity iterForEntity = tryGetForEntity(iterRef.getQuery().getExpr().getIter());
			
			ExtendedEnv env;
			if (iterForEntity == null) {
				// No entity iteration could be found, so expressions get an empty stack, no
				// parameters and no named expressions.
				env = ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
			} else {
				DataContext dataContext = DataContextUtil.getDataContext(report, context);
				DataEnv initialEnv = DataContextUtil.createInitialEnv(schema, dataContext);
				DataEnv pushedEnv = DataEnvManip.push(schema, initialEnv, iterForEntity, EnvIdent.createIdent(iterRef.getIdent()));
				
				QueryEnv queryEnv = DataEnvHelpers.toQueryEnv(pushedEnv);
				// The dictionary is extracted from the report again here, so it does not contain
				// the placeholder added above.
				ExprDict exprDict = DataEnvHelpers.toExprDict(ExpressionExtractor.extract(report, schema));
				
				env = ExtendedEnv.create(queryEnv, exprDict);
			}
			
			return env;
		}
		
		/// <summary>
		/// Maps each selection kind to the container it lives in: a caret gives its prefix and a
		/// normal selection its context. A grid, table or iteration selection gives the content of
		/// the pointed element. Any other kind throws inconsistentSchema.
		/// </summary>
		private static RSReportContPtr getPtr(RSSel sel) { 
			RSReportContPtr context;
			if (sel.isCaret()) {
				context = sel.asCaret().getPrefix();
			} else if (sel.isNormal()) {
				context = sel.asNormal().getContext();
			} else if (sel.isGrid()) {
				context = sel.asGrid().getGridPtr().getContent();
			} else if (sel.isTable()) {
				context = sel.asTable().getTablePtr().getContent();
			} else if (sel.isIter()) {
				context = sel.asIter().getIterPtr().getContent();
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return context;
		}
		/// <summary>
		/// Finds the entity iteration at the root of a for-expression: a ForEntity is returned as
		/// is, a GroupBy is searched through its inner iteration, and iteration groups and errors
		/// give null. Other kinds throw.
		/// </summary>
		private static ForEntity tryGetForEntity(ForExpr expr) {
			ForEntity res;
			if (expr.isForEntity()) {
				res = expr.asForEntity();
			} else if (expr.isForJoin()) {
				throw ManipErrors.notYetImplemented();
			} else if (expr.isGroupBy()) {
				res = tryGetForEntity(expr.asGroupBy().getIter());
			} else if (expr.isIterGroup()) {
				res = null;
			} else if (expr.isError()) {
				res = null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		/// <summary>
		/// The inner iteration of a group-by may only be an entity or an iteration group; anything
		/// else throws inconsistentSchema.
		/// </summary>
		private static ForEntity tryGetForEntity(GroupByForExpr iter) {
			ForEntity res;
			if (iter.isForEntity()) {
				res = iter.asForEntity();
			} else if (iter.isIterGroup()) {
				res = null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		
		/// <summary>
		/// Inserts a new chart at the caret. Passing an empty name list makes every expression name
		/// freshly generated. The caret ends up at the end of the inserted element.
		/// </summary>
		public static NewManipResult doCreateChart(ReportSchema report, RSCaret caret, ERSchema schema, UFNames ufn, ChartDesc chartDesc) {
			RSContent RSContent = ReportManip.getContent(report, caret.getPrefix());
			RSChart newChart = createChart(report, caret, schema, ufn, chartDesc, StringArray.EMPTY);
			ContentManip manip = new ContentManip(RSContent, caret.getPrefix());
			
			// The split comes first because its index is where the chart is inserted and where the
			// caret suffix is computed.
			SplitInfo splitInfo = manip.splitContent(caret.getSufix(), true);
			
			manip.insertContentElem(RSContentElem.createChart(newChart), splitInfo.getIx());
			
			NewManipResult res = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), manip.getResult()), manip.getShape(), caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(manip.getResult(), splitInfo.getIx())));
			return res;
		}
		
		/// <summary>
		/// Replaces the chart at the caret position with one built from chartDesc, reusing the old
		/// chart's expression identifiers so their names stay stable across the edit.
		/// </summary>
		public static NewManipResult doEditChart(ReportSchema report, RSCaret caret, ERSchema schema, UFNames ufn, ChartDesc chartDesc) {
			RSContent RSContent = ReportManip.getContent(report, caret.getPrefix());
			
			int pos = ChartManipUtils.getChartPos(caret);
			
			RSChart chart = ChartManipUtils.getChart(RSContent, pos);
			// Names are collected in slot order: base, labels, then each series.
			StringArray exprNames = extractExprNames(chart);
			
			RSChart newChart = createChart(report, caret, schema, ufn, chartDesc, exprNames);
			ContentManip manip = new ContentManip(RSContent, caret.getPrefix());
			manip.replaceContentElem(RSContentElem.createChart(newChart), pos);
			
			NewManipResult res = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), manip.getResult()), manip.getShape(), caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(manip.getResult(), pos)));
			return res;
		}
		
		/// <summary>
		/// Slot layout read back by getExprName: index 0 is the base iteration ident, 1 is the
		/// x-label id, and 2 onward are the series ids in order. For example, a chart with two
		/// series yields four names.
		/// </summary>
		private static StringArray extractExprNames(RSChart chart) {
			StringArray res = StringArray.EMPTY;
			res = res.add(chart.getBaseRef().getIdent());
			
			res = res.add(getId(chart.getXLabels().getExpr().getExpr()));
			
			RSChartSerieArray series = chart.getSeries();
			for (int i = 0; i < series.size(); i++) {
				res = res.add(getId(series.get(i).getExpr()));
			}
			return res;
		}

		/// <summary>
		/// Only an ExprWithId carries an id; global, local and error expressions are rejected as an
		/// internal error, and any other kind throws inconsistentSchema.
		/// </summary>
		private static String getId(Expr expr) {
			if (expr.isError() || expr.isGlobal() || expr.isLocal()) {
				throw ManipErrors.internalError();
			}
			
			String id;
			if (expr.isExprWithId()) {
				id = expr.asExprWithId().getId();
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return id;
		}
		
		/// <summary>
		/// Resolves the base the same way as getExprEnvForBaseRef, but in the caret's container,
		/// with the requested sort order and with the name chosen by the caller; the sort order is
		/// then re-resolved against the parser.
		/// </summary>
		private static IterRef createIterRef(ReportSchema report, RSCaret caret, ERSchema schema, UFNames ufn, String BASE, SortOrder sortOrder, NewExprDict exprs, String baseExprName) {
			ValueExpr BASIC_CHARTS_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			RSReportContPtr context = caret.getPrefix();
			DataEnv initEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, initEnv, report, context);
			
			ExprParser parser = new ExprParser(schema, initEnv, gridEnv, ufn, "", exprs);
			
			Expr baseExpr = parser.parse(BASE).getExpr();
			
			ForExpr baseForExpr = tryGetForExpr(baseExpr, schema, initEnv, report, ufn, context);
			
			RSQueryBaseRef query;
			if (baseForExpr == null) {
				query = RSQueryBaseRef.create(OrderedForExpr.create(ForExpr.createForEntity(ForEntity.create(DomainExpr.createAll(EntityRef.create(BASE)), ValueExprWithText.create("??", BASIC_CHARTS_EXPR))), sortOrder));
			} else {
				query = RSQueryBaseRef.create(OrderedForExpr.create(baseForExpr, sortOrder));
			}
			
			IterRef res = IterRef.create(baseExprName, query);
			
			// Replaces the sort order placed into the query above with the filtered, re-parsed
			// one.
			res = setSortOrderToIterRef(sortOrder, res, parser, exprs);
			
			return res;
		}
		/// <summary>
		/// Re-parses the text of each sort key. A key is kept only when it parses to an ExprWithId
		/// wrapping a global, and then its expression becomes that global's inner expression. Local
		/// and error results drop the key, and other kinds throw. For example, three keys where the
		/// second parses to a local leave a two-key order.
		/// </summary>
		private static IterRef setSortOrderToIterRef(SortOrder order, IterRef _ref, ExprParser parser, NewExprDict exprs) {
			RSQueryBaseRef query = _ref.getQuery();
			OrderedForExpr oBaseRef = query.getExpr();
			SortOrder sortOrder = SortOrder.EMPTY;
			for (int i = 0; i < order.size(); i++) {
				String text = order.get(i).getExpr().getText();
				FormatExpr sortExpr = parser.parse(text);
				Expr expr = sortExpr.getExpr();
				if (expr.isExprWithId()) {
					sortExpr = ExprHelper.changeExprId(sortExpr, exprs);
					ExprKind eExpr = expr.asExprWithId().getExpr();
					if (eExpr.isGlobal()) {
						sortOrder = sortOrder.add(order.get(i).setExpr(eExpr.asGlobal().getExpr()));
					} else if (eExpr.isLocal() || eExpr.isError()) {}
					else {
						throw ManipErrors.inconsistentSchema();
					}
				} else if (expr.isGlobal() || expr.isLocal() || expr.isError()) {}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			// The rebuilt order is applied even when empty, replacing whatever order the query
			// held.
			oBaseRef = oBaseRef.setSortOrder(sortOrder);
			query = query.setExpr(oBaseRef);
			_ref = _ref.setQuery(query);
			return _ref;
		}
		
		/// <summary>
		/// The base name is taken first from slot 0 and built into the IterRef, then reserved in
		/// the dictionary before the labels and series names are chosen.
		/// </summary>
		private static RSChart createChart(ReportSchema report, RSCaret caret, ERSchema schema, UFNames ufn, ChartDesc chart, StringArray exprNames) {
			NewExprDict exprs = ExpressionExtractor.extract(report, schema);
			String baseRefName = getBaseRefName(exprNames, exprs);
			
			IterRef baseRef = createIterRef(report, caret, schema, ufn, chart.getBase(), chart.getSortOrder(), exprs, baseRefName);
			
			// add the new expr only to be able to compute the initial env
			exprs = exprs.put(baseRefName, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			
			RSChart res = doCreateChart(report, caret, schema, ufn, chart, exprNames, baseRef, exprs);
			
			return res;
		}
		
		private static String getBaseRefName(StringArray exprNames, NewExprDict exprs) {
			String name = getExprName(0, exprNames, exprs);
			return name;
		}
		
		private static String getLabelsExprName(StringArray exprNames, NewExprDict exprs) {
			String name = getExprName(1, exprNames, exprs);
			return name;
		}
		
		private static String getSerieExprName(StringArray exprNames, NewExprDict exprs, int i) {
			String name = getExprName(i + 2, exprNames, exprs);
			return name;
		}
		/// <summary>
		/// Returns the existing name at slot i when the list is long enough, otherwise a fresh
		/// identifier. For example, editing a chart that had one series to have three reuses slot
		/// 2, while slots 3 and 4 get new names.
		/// </summary>
		private static String getExprName(int i, StringArray exprNames, NewExprDict exprs) {
			String name;
			if (exprNames.size() > i) {
				name = exprNames.get(i);
			} else {
				name = IdentGenerator.getIdent(DEFAULT_CHART_EXPR_NAME, exprs);
			}
			return name;
		}
		
		/// <summary>
		/// Labels and series are parsed in an environment that has the chart's base iteration
		/// pushed, so they resolve against the chart rows rather than the bare container.
		/// </summary>
		private static RSChart doCreateChart(ReportSchema report, RSCaret caret, ERSchema schema, UFNames ufn, ChartDesc chart, StringArray exprNames, IterRef baseRef, NewExprDict exprs) {
			RSReportContPtr context = caret.getPrefix();
			DataEnv initEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, initEnv, report, context);
			initEnv = DataEnvManip.push(schema, initEnv, baseRef);
			// The grid environment is recomputed from the pushed environment; the value from the
			// line above reflects the environment before the push.
			gridEnv = GridEnvExtractor.getGridEnv(schema, initEnv, report, context);
			ExprParser parser = new ExprParser(schema, initEnv, gridEnv, ufn, DEFAULT_CHART_EXPR_NAME, exprs);
			String labelsExprName = getLabelsExprName(exprNames, exprs);
			FormatExpr labelsExpr = parser.parse(chart.getLabels().getLabels());
			Formatting formatting = Formatting.create(chart.getLabelsFormat());
			// The id has to be set before the name is reserved, and the formatting is applied
			// afterwards to the renamed expression.
			labelsExpr = setExprId(labelsExpr, labelsExprName);
			exprs = exprs.put(labelsExprName, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			labelsExpr = labelsExpr.setFormatting(formatting);
			
			RSChartLabels labels = RSChartLabels.create(labelsExpr);
			RSChartSerieArray series = RSChartSerieArray.EMPTY;
			for (int i = 0; i < chart.getSeries().size(); i++) {
				FormatExpr serieExpr = parser.parse(chart.getSeries().get(i).getExpr());
				String serieName = getSerieExprName(exprNames, exprs, i);
				// Reserving each series name before the next loop pass means the next
				// getSerieExprName call receives a dictionary that already holds it.
				exprs = exprs.put(serieName, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
				
				serieExpr = setExprId(serieExpr, serieName);
				
				Serie serie = chart.getSeries().get(i);
				// Only the parsed expression is stored for a series; unlike the labels, no
				// formatting is kept.
				series = series.add(RSChartSerie.create(serieExpr.getExpr(), serie.getLineStyle(), serie.getFillColor(), serie.getName()));
			}
			RSChart res = RSChart.create(chart.getTitle(), chart.getWidth(), chart.getHeight(), chart.getType(), baseRef, series, labels, chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent());
			return res;
		}
		
		/// <summary>
		/// Applies the same kind rules as getId, then rewraps the expression with the new id while
		/// keeping the FormatExpr's other parts.
		/// </summary>
		private static FormatExpr setExprId(FormatExpr fExpr, String id) {
			Expr expr = fExpr.getExpr();
			
			if (expr.isError() || expr.isGlobal() || expr.isLocal()) {
				throw ManipErrors.internalError();
			}
			
			FormatExpr res;
			if (expr.isExprWithId()) {
				ExprWithId exprId = expr.asExprWithId();
				exprId = exprId.setId(id);
				expr = Expr.createExprWithId(exprId);
				res = fExpr.setExpr(expr);
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		
		/// <summary>
		/// The three overloads peel Expr, then ExprKind, then ValueExpr. At the top level only an
		/// ExprWithId is accepted; inside it a global is unwrapped, and a local or error gives
		/// null.
		/// </summary>
		private static ForExpr tryGetForExpr(Expr e, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context) {
			ForExpr res;
			if (e.isExprWithId()) {
				res = tryGetForExpr(e.asExprWithId().getExpr(), schema, env, report, ufn, context);
			} else if (e.isGlobal() || e.isLocal() || e.isError()) {
				throw ManipErrors.wrongData();
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		private static ForExpr tryGetForExpr(ExprKind expr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context) {
			ForExpr res;
			if (expr.isGlobal()) {
				res = tryGetForExpr(expr.asGlobal().getExpr().getExpr(), schema, env, report, ufn, context);
			} else if (expr.isLocal() || expr.isError()) {
				res = null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		/// <summary>
		/// A for-expression is returned as is and an attribute is converted through the parser; the
		/// listed scalar value kinds give null, and any unlisted kind throws.
		/// </summary>
		private static ForExpr tryGetForExpr(ValueExpr expr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context) {
			ForExpr res;
			if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr()) {
				res = null;
			} else if (expr.isForExpr()) {
				res = expr.asForExpr();
			} else if (expr.isAttribute()) {
				AttrValueExpr attr = expr.asAttribute();
				res = convertToForExpr(attr, schema, env, report, ufn, context);
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		
		/// <summary>
		/// Uses a new parser with an empty dictionary and a grid environment derived from the given
		/// environment.
		/// </summary>
		private static ForExpr convertToForExpr(AttrValueExpr attr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context) {
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, context);
			ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, "", NewExprDict.EMPTY);
			ForExpr res = parser.convertToForExpr(attr);
			return res;
		}
		
		/// <summary>
		/// Returns a description only when the selection is exactly one chart. A caret in empty
		/// content, a caret on another element kind, a normal selection not spanning a single
		/// chart, or a table, grid or iteration selection gives null.
		/// </summary>
		public static ChartDesc tryChartDesc(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn) {
			ChartDesc res;
			if (sel.isCaret()) {
				RSCaret caret = sel.asCaret();
				RSCaretPtr suf = caret.getSufix();
				if (suf.isEmptyContent()) {
					res = null;
				} else if (suf.isInside()) {
					int pos = suf.asInside().getPos();
					RSContent content = ReportManip.getContent(report, caret.getPrefix());
					RSContentElem e = content.getElems().get(pos);
					if (e.isChart()) {
						RSChart chart = e.asChart();
						res = createChartDescFromRSChart(caret.getPrefix(), chart, report, schema, ufn);
					} else if (e.isGrid() || e.isIter() || e.isPageBr() || e.isPar() || e.isTable()) {
						res = null;
					} else {
						throw ManipErrors.inconsistentSchema();
					}
				} else {
					throw ManipErrors.inconsistentSchema();
				}
			} else if (sel.isNormal()) {
				RSNormalSel normal = sel.asNormal();
				RSSelPtr begin = normal.getBegin();
				RSSelPtr end = normal.getEnd();
				RSReportContPtr context = normal.getContext();
				int pos = begin.getPos();
				// Both ends must sit at the same position and both must point at a chart element.
				if (pos == end.getPos() && ChartManipUtils.isChart(begin.getElemPtr()) && ChartManipUtils.isChart(end.getElemPtr())) {
					RSContent content = ReportManip.getContent(report, context);
					RSContentElem e = content.getElems().get(pos);
					if (e.isChart()) {
						RSChart chart = e.asChart();
						res = createChartDescFromRSChart(context, chart, report, schema, ufn);
					} else if (e.isGrid() || e.isIter() || e.isPageBr() || e.isPar() || e.isTable()) {
						res = null;
					} else {
						throw ManipErrors.inconsistentSchema();
					}
				} else {
					res = null;
				}
			} else if (sel.isTable() || sel.isGrid() || sel.isIter()) {
				res = null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		
		/// <summary>
		/// Public entry point that builds a description from an already located chart and its
		/// container.
		/// </summary>
		public static ChartDesc translate(RSChart chart, RSReportContPtr ptr, ReportSchema report, ERSchema schema, UFNames ufn) {
			ChartDesc desc = createChartDescFromRSChart(ptr, chart, report, schema, ufn);
			return desc;
		}

		private static ChartDesc createChartDescFromRSChart(RSReportContPtr ptr, RSChart chart, ReportSchema report, ERSchema schema, UFNames ufn) {
			// The sort order is read back from the base query, and the labels color from the x
			// axis.
			ChartDesc chartDesc = ChartDesc.create(chart.getType(), chart.getTitle(), chart.getWidth(), chart.getHeight(), getChartBaseRef(report, ptr, schema, ufn, chart.getBaseRef()), false, ChartLabels.create(getExpr(report, ptr, schema, ufn, chart.getXLabels().getExpr().getExpr()), getXLabelColor(chart.getAxes().getX())), chart.getXLabels().getExpr().getFormatting().getFormat(), getChartSeries(report, ptr, schema, ufn, chart.getSeries()), chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent(), chart.getBaseRef().getQuery().getExpr().getSortOrder());
			return chartDesc;
		}
		
		/// <summary>
		/// A transparent color is reported as "#FFFFFF"; a concrete color is returned as its
		/// string, and any other kind throws.
		/// </summary>
		private static String getXLabelColor(RSChartAxe axeX) {
			Color color = axeX.getValueLabelStyle().getColor();
			string colorResult;
			if (color.isTransparent()) {
				colorResult = "#FFFFFF";
			} else if (color.isColor()) {
				colorResult = color.asColor();
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return colorResult;
		}
		
		/// <summary>
		/// Prints the base iteration using only the container's initial environment, without a grid
		/// environment.
		/// </summary>
		private static String getChartBaseRef(ReportSchema report, RSReportContPtr ptr, ERSchema schema, UFNames ufn, IterRef baseRef) {
			NewExprDict exprs = ExpressionExtractor.extract(report, schema);
			
			DataContext dataCont = DataContextUtil.getDataContext(report, ptr);
			DataEnv iterEnv = DataContextUtil.createInitialEnv(schema, dataCont);
			
			String baseRefText = PrettyExprWriter.print(baseRef.getQuery().getExpr().getIter(), ufn, schema, iterEnv, exprs);
			return baseRefText;
		}

		/// <summary>
		/// Converts a stored expression back to text in the container's environment. Globals are
		/// printed from their query, locals are mapped kind by kind to the new local kinds, errors
		/// are printed as they are, and an ExprWithId is printed through its inner expression.
		/// </summary>
		private static String getExpr(ReportSchema report, RSReportContPtr ptr, ERSchema schema, UFNames ufn, Expr expr) {
			NewExprDict exprs = ExpressionExtractor.extract(report, schema);
			
			DataContext dataCont = DataContextUtil.getDataContext(report, ptr);	
			 
			DataEnv iterEnv = DataContextUtil.createInitialEnv(schema, dataCont);
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, iterEnv, report, ptr);
			
			String res;
			if (expr.isGlobal()) {
				res = PrettyExprWriter.print(ExprKind.createGlobal(expr.asGlobal().getQuery()), ufn, schema, iterEnv, gridEnv, exprs);
			} else if (expr.isLocal()) {
				LocalExpr local = expr.asLocal();
				LocalExprKind kind = local.getKind();
				NewLocalExprKind newKind;
				if (kind.isFolioSum()) {
					newKind = NewLocalExprKind.mkFolioSum(kind.asFolioSum().getExpr().getQuery(), kind.asFolioSum().getKind());
				} else if (kind.isPageNr()) {
					newKind = NewLocalExprKind.createPageNr();
				} else if (kind.isPagesCount()) {
					newKind = NewLocalExprKind.createPagesCount();
				} else if (kind.isRowNr()) {
					newKind = NewLocalExprKind.createRowNr();
				} else if (kind.isRowsCount()) {
					newKind = NewLocalExprKind.createRowsCount();
				} else {
					throw ManipErrors.inconsistentSchema();
				}
				res = PrettyExprWriter.print(ExprKind.mkLocal(local.getText(), newKind), ufn, schema, iterEnv, gridEnv, exprs);
			} else if (expr.isError()) {
				res = PrettyExprWriter.print(ExprKind.createError(expr.asError()), ufn, schema, iterEnv, gridEnv, exprs);
			} else if (expr.isExprWithId()) {
				res = PrettyExprWriter.print(expr.asExprWithId().getExpr(), ufn, schema, iterEnv, gridEnv, exprs);
			} else {
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		/// <summary>
		/// Each stored series becomes a Serie holding its printed expression, styles and label, in
		/// the same order.
		/// </summary>
		private static Series getChartSeries(ReportSchema report, RSReportContPtr ptr, ERSchema schema, UFNames ufn, RSChartSerieArray series) {
			Series servicePeriods = Series.EMPTY;
			for (int i = 0; i < series.size(); i++) {
				String expr = getExpr(report, ptr, schema, ufn, series.get(i).getExpr());
				RSChartSerie serie = series.get(i);
				servicePeriods = servicePeriods.add(Serie.create(expr, serie.getLineStyle(), serie.getFillColor(), serie.getLabel()));
			}
			return servicePeriods;
		}
		
		/// <summary>
		/// Changes only the width and height of the chart at pos and returns a result with no
		/// caret.
		/// </summary>
		public static NewManipResult doResizeChart(ReportSchema report, Size newSize, int pos, RSReportContPtr contPtr) {
			RSContent content = ReportManip.getContent(report, contPtr);
			RSChart chart = ChartManipUtils.getChart(content, pos);
			
			chart = chart.setWidth(newSize.getWidth());
			chart = chart.setHeight(newSize.getHeight());
			
			ContentManip manip = new ContentManip(content, contPtr);
			manip.replaceContentElem(RSContentElem.createChart(chart), pos);

			NewManipResult res = ResultHelper.createEmpty(ReportManip.changeRSContent(report, contPtr, manip.getResult()));
			return res;
		}
		
		/// <summary>
		/// Changes only the indent of the chart at pos and returns a result with no caret.
		/// </summary>
		public static NewManipResult doSetChartNewSize(ReportSchema report, Length indent, int pos, RSReportContPtr contPtr) {
			RSContent content = ReportManip.getContent(report, contPtr);
			
			RSChart chart = ChartManipUtils.getChart(content, pos);
			
			chart = chart.setIndent(indent);
			
			ContentManip manip = new ContentManip(content, contPtr);
			manip.replaceContentElem(RSContentElem.createChart(chart), pos);

			NewManipResult res = ResultHelper.createEmpty(ReportManip.changeRSContent(report, contPtr, manip.getResult()));
			return res;
		}
	}
}
