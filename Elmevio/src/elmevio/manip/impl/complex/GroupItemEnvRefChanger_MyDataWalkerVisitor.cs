/*
 * Visitor that DataWalker calls to rewrite the references inside report content after a group item
 * is removed. For grids, iterations and charts it rewrites the base query. Sort keys are walked
 * with the base reference pushed onto the environment, while the iteration's for-expression is
 * walked in the outer environment. Expressions must be ExprWithId, and their global variables,
 * folio sums and wordy parts are passed to the owner's MyExprWalker, which does the actual
 * renumbering. Page, row and error kinds pass through untouched.
 */
namespace elmevio.manip.impl.complex
{
	using elmevio.manip.impl.common.helpers;
	using elmevio.manip.impl.common.visitors;
	using elmevio.manip.impl.err;
	using elmevio.manip.impl.types;
	using elmevio.odl.helpers;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema.document;
	partial class GroupItemEnvRefChanger
	{
		private sealed class MyDataWalkerVisitor : DataWalkerVisitor
		{
			public RSGrid walkGrid(DataEnv env, RSGrid grid)
			{
				RSGrid res = grid.setBaseRef(this.change(grid.getBaseRef(), env));
				return res;
			}
			
			public RSIter walkIter(DataEnv env, RSIter iter)
			{
				RSIter res = iter.setBaseRef(this.change(iter.getBaseRef(), env));
				return res;
			}
			
			private IterRef change(IterRef @ref, DataEnv env)
			{
				RSQueryBaseRef query = @ref.getQuery();
				OrderedForExpr expr = query.getExpr();
				// Sort keys are walked in newEnv, which has this reference pushed, while the
				// for-expression below is walked in the unpushed env. Swapping the two would shift
				// which stack index the walker treats as the group environment.
				DataEnv newEnv = DataEnvManip.push(owner.er, env, @ref);
				expr = expr.setSortOrder(this.changeSortOrder(expr.getSortOrder(), newEnv));
				expr = expr.setIter(this.changeForExpr(expr.getIter(), env));
				RSQueryBaseRef newQuery = query.setExpr(expr);
				IterRef res = @ref.setQuery(newQuery);
				return res;
			}
			
			private ForExpr changeForExpr(ForExpr forExpr, DataEnv env)
			{
				ForExpr res = owner.exprWalker.walk(forExpr, env);
				return res;
			}
			
			private SortOrder changeSortOrder(SortOrder sorts, DataEnv env)
			{
				// Each sort key is replaced at its own index i, so the count and order of keys
				// stay the same.
				for (int i = 0; i < sorts.size(); i++)
				{
					OrderExpr sort = sorts.get(i);
					ValueExprWithText expr = sort.getExpr();
					expr = this.changeValueExprWithText(env, expr);
					sort = sort.setExpr(expr);
					sorts = sorts.put(i, sort);
				}
				return sorts;
			}
			
			private RSQueryVarRef changeVarRef(DataEnv env, RSQueryVarRef @ref)
			{
				ValueExprWithText expr = @ref.getExpr();
				expr = this.changeValueExprWithText(env, expr);
				@ref = @ref.setExpr(expr);
				return @ref;
			}
			
			private ValueExprWithText changeValueExprWithText(DataEnv env, ValueExprWithText tExpr)
			{
				ValueExpr val = tExpr.getExpr();
				val = owner.exprWalker.walk(val, env);
				tExpr = tExpr.setExpr(val);
				return tExpr;
			}
			
			/// <summary>
			/// Only ExprWithId is accepted at this level. A bare global, local or error expression
			/// here is reported as wrong data, and any other shape as a schema inconsistency.
			/// </summary>
			public Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
			{
				if (expr.isExprWithId())
				{
					ExprWithId ident = expr.asExprWithId();
					ExprKind kind = ident.getExpr();
					kind = this.changeExprKind(kind, env, folioEnv);
					ident = ident.setExpr(kind);
					expr = Expr.createExprWithId(ident);
				}
				else if (expr.isGlobal() || expr.isLocal() || expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return expr;
			}
			
			private ExprKind changeExprKind(ExprKind expr, DataEnv env, DataEnv folioEnv)
			{
				ExprKind res;
				if (expr.isGlobal())
				{
					// Global variable references are walked in the current data environment, never
					// in the folio one.
					res = ExprKind.createGlobal(this.changeVarRef(env, expr.asGlobal()));
				}
				else if (expr.isLocal())
				{
					NewLocalExpr nle = expr.asLocal();
					// Folio sums resolve against the folio environment, not the current data
					// environment; wordy expressions resolve against the current data environment.
					NewLocalExprKind kind = this.changeLocalExprKind(nle.getKind().isWordy() ? env : folioEnv, nle.getKind());
					res = ExprKind.createLocal(NewLocalExpr.create(nle.getText(), kind));
				}
				else if (expr.isError())
				{
					// Error kinds are returned as they are.
					res = expr;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			private NewLocalExprKind changeLocalExprKind(DataEnv folioEnv, NewLocalExprKind kind)
			{
				NewLocalExprKind res;
				if (kind.isFolioSum())
				{
					NewFolioSum sum = kind.asFolioSum();
					sum = sum.setExpr(this.changeVarRef(folioEnv, sum.getExpr()));
					res = NewLocalExprKind.createFolioSum(sum);
				}
				else if (kind.isPageNr() || kind.isPagesCount() || kind.isRowNr() || kind.isRowsCount() || kind.isEvenRow() || kind.isOddRow())
				{
					res = kind;
				}
				else if (kind.isWordy())
				{
					Wordy w = kind.asWordy();
					// Wordy parts are resolved against the environment supplied by the caller,
					// which is the current data environment for wordy expressions.
					w = w.setValue(this.mapVarRef(folioEnv, w.getValue()));
					w = w.setMajorText(this.mapVarRef(folioEnv, w.getMajorText()));
					w = w.setMinorText(this.mapVarRef(folioEnv, w.getMinorText()));
					res = NewLocalExprKind.createWordy(w);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			private VarRef mapVarRef(DataEnv env, VarRef @ref)
			{
				// Only the VarRef's inner query reference is rewritten, and the rest of the VarRef
				// is kept.
				VarRef res = @ref.setQuery(this.changeVarRef(env, @ref.getQuery()));
				return res;
			}
			
			public RSChart walkChart(DataEnv env, RSChart chart)
			{
				// newSeries starts as the chart's own array and is replaced only when a serie
				// object differs. These are reference comparisons, so a chart whose parts all come
				// back as the same objects is returned as the same chart.
				RSChartSerieArray newSeries = chart.getSeries();
				for (int j = 0; j < chart.getSeries().size(); j++)
				{
					RSChartSerie serie = chart.getSeries().get(j);
					// A chart has no separate folio environment, so env is passed as both
					// environments, and folio sums in series resolve against the chart's data
					// environment.
					Expr newExpr = this.walkExpr(env, env, serie.getExpr());
					if (newExpr != serie.getExpr())
					{
						serie = serie.setExpr(newExpr);
					}
					if (serie != chart.getSeries().get(j))
					{
						newSeries = newSeries.put(j, serie);
					}
				}
				if (newSeries != chart.getSeries())
				{
					chart = chart.setSeries(newSeries);
				}
				RSChartLabels labels = chart.getXLabels();
				// The x-label expression is walked the same way. The FormatExpr and the labels are
				// rebuilt only if the inner expression object changed.
				Expr newLabelExpr = this.walkExpr(env, env, labels.getExpr().getExpr());
				if (newLabelExpr != labels.getExpr().getExpr())
				{
					FormatExpr formatExpr = labels.getExpr();
					formatExpr = formatExpr.setExpr(newLabelExpr);
					labels = labels.setExpr(formatExpr);
				}
				if (labels != chart.getXLabels())
				{
					chart = chart.setXLabels(labels);
				}
				IterRef baseRef = chart.getBaseRef();
				// The chart's base query goes through the same change as grids and iterations:
				// sort keys are walked pushed, the for-expression unpushed.
				baseRef = this.change(baseRef, env);
				if (baseRef != chart.getBaseRef())
				{
					chart = chart.setBaseRef(baseRef);
				}
				return chart;
			}
			
			public IdentExpr walkExpr(DataEnv env, System.String id, IdentExpr expr)
			{
				// Identifier expressions go straight to the expression walker. It renumbers their
				// environment reference, or leaves the expression as it is when the reference
				// points at the removed item.
				IdentExpr res = owner.exprWalker.walk(expr, env);
				return res;
			}
			
			public MyDataWalkerVisitor(GroupItemEnvRefChanger enclosingInstance)
			{
				// A null owner fails here rather than on the first walk that reads owner.
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				this.owner = enclosingInstance;
			}
			private GroupItemEnvRefChanger owner;
		}
	}
}
