/*
 * Builds the SQL plan for one level of a query tree. prepareSql starts a core from the query
 * parameters and extends it once for each enclosing iterator. It then imports the level's
 * variables and sort expressions against that core. Finally it assembles a select list in a fixed
 * order: the level's own signature columns, then the parent's signature columns, then variable
 * columns, then sort columns. That list becomes a SqlCore and a SelectStmt, with a row limit on
 * nested levels when limit mode is on. The argument set, aggregation mode and special results made
 * in the constructor are shared by the core extension and by every expression import.
 */
using elmevio.odl_sql.engine.sqlplan;

using ocean.common;

using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;

using elmevio.odl_sql.engine.planner.sqlproducer;
using elmevio.odl_sql.engine.planner.common;
using elmevio.odl_sql.engine.planner.types;



namespace elmevio.odl_sql.engine.planner
{
	public partial class NodeSqlPreparer {
		private const bool DEBUG_SEPARATOR_ENABLED = false;
		private static readonly SelectItem SEPARATOR = createSeparator();

		/// <summary>
		/// The marker column put between the column groups of a node when DEBUG_SEPARATOR_ENABLED
		/// is set: a NULL named SEPARATOR.
		/// </summary>
		private static SelectItem createSeparator()
		{
			SelectItem result = SelectItem.mkColAlias("SEPARATOR", ColumnItem.createExpr(SqlExpr.createKeyword("NULL")));
			return result;
		}
	
		private readonly ODDL oddl;

		private readonly bool limitMode;
		private readonly bool isOracle;
		private readonly ParamNamesMap paramMap;
		private readonly QParams qparams;
		private readonly VParamArgs vpArgs;
		private readonly AggregationMode aggrMode;
		private readonly SqlSpecialResults sqlSpecials;
		private readonly CoreProcessing coreProcessing;


		public NodeSqlPreparer(ODDL oddl, bool limitMode, ParamNamesMap paramMap, RSQueryArgs args, QParams qparams, SqlSpecialResults sqlSpecials, bool isOracle) {
			this.oddl = oddl;

			this.limitMode = limitMode;
			this.paramMap = paramMap;
			this.qparams = qparams;
			this.isOracle = isOracle;
			this.sqlSpecials = sqlSpecials;

			// The parameter values and run arguments are combined once here. The same object is
			// then handed to CoreProcessing and to every VExprProcessor import.
			this.vpArgs = new VParamArgs(qparams.getVals(), args);
			// Oracle gets the mixed aggregation mode and every other target gets the flat mode.
			// The same mode feeds both core extension and expression import.
			this.aggrMode = (isOracle ? AggregationMode.createMixed() : AggregationMode.createFlat());
			this.coreProcessing = new CoreProcessing(vpArgs, sqlSpecials, aggrMode, oddl);
		}

		/// <summary>
		/// Rebuilds the core from scratch for each level by replaying the whole iterator stack. So
		/// a node at depth 2 extends the core twice, once per enclosing iterator, before its own
		/// variables and sort items are imported.
		/// </summary>
		public virtual LevelSqlPlan prepareSql(QueryVars vars, QIters iters, SortOrder order) {
			CoreEnv ce = CoreProcessing.initCore(qparams, oddl, paramMap);

			CoreObj core = ce.core;

			Env env = ce.env;

			CoreSig parentSig = null;

			for (int j = 0; j < iters.size(); j++) {
				// The signature is taken before each extension, so after the loop it holds the
				// core as it stood before the last iterator, which is the parent level. It stays
				// null for the root, which has no iterators.
				parentSig = CoreHelpers.getCoreSig(core.unwrap());

				env = this.extendCore(core, env, iters.get(j));
			}

			CQueryVars cvars = this.useQueryVars(vars, core, env);

			CSortItems csort = order == null  ? CSortItems.EMPTY : this.useSortItems(order, core, env);

			bool isRoot = (iters.size() != 0 ? false : true);
			// A limit of -1 means unlimited. Only nested levels in limit mode get a limit from
			// getLimit, with the stack size as depth.
			int limit = (!limitMode || isRoot ? -1 : this.getLimit(iters.size()));

			LevelSqlPlan lp = this.prepareSql(core.unwrap(), isRoot, cvars, csort, parentSig, limit); 

			return lp;
		}

		/// <summary>
		/// Each sort expression is imported in order against the same core. Both a valid expression
		/// and an error result become a sort item, the error through the expression it carries, so
		/// no sort position is dropped. Any other result kind throws.
		/// </summary>
		private CSortItems useSortItems(SortOrder order, CoreObj core, Env env) {

			CSortItems csort = CSortItems.EMPTY;

			for (int i = 0; i < order.size(); i++) {
				OrderExpr item = order.get(i);

				CExprOpt ret = this.useExpr(core, env, item.getExpr().getExpr());

				if (ret.isError()) {
					csort = csort.add(CSortItem.create(item, ret.asError().getExpr()));
				} else if (ret.isExpr()) {
					csort = csort.add(CSortItem.create(item, ret.asExpr()));
				} else {
					throw Err.errM(ret);
				}
			}

			return csort;
		}

		

		/// <summary>
		/// Variables already marked as errors in the query are kept as error values without
		/// importing their expression. All others go through useExpr, which can also produce an
		/// error value. Keys keep the order of vars.
		/// </summary>
		private CQueryVars useQueryVars(QueryVars vars, CoreObj core, Env env) {
			CQueryVars res = CQueryVars.EMPTY;

			for (int i = 0; i < vars.size(); i++) {
				QueryVar var = vars.get(i);

				DataErrorInfo err = tryGetError(var);

				CExprVal expr;

				if (err != null) {
					expr = CExprVal.createError(err);
				} else {
					expr = this.useExpr(core, env, var.getExpr());
				}				

				res = res.add(CQueryVar.create(var.getKey(), expr));
			}
			
			return res;
		}

		/// <summary>
		/// Returns null for identifier expressions and for every listed kind of value expression.
		/// It returns the error info for an error expression and throws for any kind not handled
		/// here, so a new expression kind must be added to this list.
		/// </summary>
		private DataErrorInfo tryGetError(QueryVar var) {
			QueryVarExpr expr = var.getExpr();

			DataErrorInfo res;

			if (expr.isIdentExpr()) {
				res = null;
			} else if (expr.isValueExpr()) {

				ValueExpr vexpr = expr.asValueExpr();

				if (vexpr.isConstVal()
					|| vexpr.isParentheses()
					|| vexpr.isValueParam()
					|| vexpr.isUnary()
					|| vexpr.isBinaryExpr()
					|| vexpr.isMultiExpr()
					|| vexpr.isAttribute()
					|| vexpr.isValueRef()
					|| vexpr.isAggregation()
					|| vexpr.isCmpMany()
					|| vexpr.isExists()
					|| vexpr.isCount()
					|| vexpr.isExprRef()
					|| vexpr.isSpecialSql()
					|| vexpr.isForExpr()
					|| vexpr.isAggregationWithRef()
					|| vexpr.isCmpManyWithRef()
					|| vexpr.isExistsWithRef()
					|| vexpr.isCountWithRef()
					|| vexpr.isHierarchyExpr()
				) {
					res = null;
				} else if (vexpr.isError()) {
					res = vexpr.asError();
				} else {
					throw Err.errM(vexpr);
				}
			} else {
				throw Err.errM(expr);
			}

			return res;
		}

		/// <summary>
		/// Grows linearly with depth. Depth 1 gives 1000, depth 2 gives 1000 + 2000 = 3000, and
		/// depth 3 gives 5000. Depth 0 never reaches here, because the root is unlimited.
		/// </summary>
		private int getLimit(int depth) {
			int res = 1000 + 2000 * (depth - 1);
			
			return res;
		}

		private LevelSqlPlan prepareSql(Core core, bool isRoot, CQueryVars cvars, CSortItems csort, CoreSig parentSig, int limit) {
			SelectListPlanObj selectList = SelectListPlanObj.createEmpty();

			Cores cs = Cores.EMPTY.add(core);

			CoreSig coreSig = CoreHelpers.getCoreSig(core);

			// LevelId records the column index range of the signature items inside the select
			// list. The level's own range therefore always starts at 0, and the parent range, when
			// present, starts right after it.
			LevelId lvlId = selectList.addItems(CoreHelpers.getSigItems(oddl, coreSig, core, cs, isOracle, true));
			LevelId parentLvlId = parentSig != null  ? selectList.addItems(CoreHelpers.getSigItems(oddl, parentSig, core, cs, isOracle, true)) : null;

			for (int i = 0; i < cvars.size(); i++) {
				CQueryVar var = cvars.get(i);

				CExprVal cVar = var.getExpr();

				if (cVar.isValueExpr()) {
					SelectItem item = this.createSelectItem(cVar.asValueExpr(), cs);

					selectList.addVar(item, var.getKey());
				} else if (cVar.isIdentExpr()) {
					SqlExprs sqlVar = SqlProducer.toSqlExpr(oddl, cVar.asIdentExpr(), cs);

					selectList.addIdentVar(sqlVar, var.getKey());
				} else if (cVar.isError()) {
					// Error variables are recorded in the plan's error list only and add no select
					// column.
					selectList.addError(var.getKey(), cVar.asError());
				} else {
					throw ODLSqlErr.err();
				}
			}

			for (int i = 0; i < csort.size(); i++) {
				bool ascending = csort.get(i).getItem().getAscending();

				CExpr cExpr = csort.get(i).getExpr();

				// The sort kind comes from the expression's type. The same type is passed to
				// mkSelectItem, so the column and its comparison agree.
				SortKind kind = getSortKind(ExprTypes.getType(cExpr));

				SelectItem sitem = SQL.mkSelectItem(toSqlExpr(cExpr, cs), ExprTypes.getType(cExpr), isOracle, true);
				selectList.addSortItem(sitem, ascending, kind);
			}

			// The SQL is built from the padded list that getItems returns. The plan keeps the
			// unpadded items, so the padding column never shows up among the plan's columns.
			SqlCore sqlCore = SqlProducer.toSqlCore(oddl, this.getItems(selectList.getPlan().getItems(), isRoot), core, Cores.EMPTY, isOracle);

			LevelSqlPlan plan = this.mkNodeSqlPlan(sqlCore, selectList.getPlan(), lvlId, parentLvlId, isRoot, limit);

			return plan;
		}

		private SelectItem createSelectItem(CExpr expr, Cores cs) {
			SelectItem sqlVar = SQL.mkSelectItem(this.toSqlExpr(expr, cs), ExprTypes.getType(expr), isOracle, true);
			return sqlVar;
		}

		

		/// <summary>
		/// Integers and decimals sort as numbers. Booleans, strings and error values sort
		/// lexically, and datetimes as datetimes. Any other type throws.
		/// </summary>
		private static SortKind getSortKind(DataType type) {
			SortKind kind;

			if (type.isInteger()) {
				kind = SortKind.createNumbers();
			} else if (type.isBoolean()) {
				kind = SortKind.createLexical();
			} else if (type.isDecimal()) {
				kind = SortKind.createNumbers();
			} else if (type.isString()) {
				kind = SortKind.createLexical();
			} else if (type.isDatetime()) {
				kind = SortKind.createDatetime();
			} else if (type.isError()) {
				kind = SortKind.createLexical();
			} else {
				throw Err.errM(type);
			}

			return kind;
		}


		/// <summary>
		/// A nested level with no columns gets a constant 1 column so that it still yields a valid
		/// SELECT with one row per match. The root is left empty.
		/// </summary>
		private SelectList getItems(SelectList items, bool isRoot) {
			if (items.size() == 0 && !isRoot)
				items = items.add(SQL.mkSelectItem(SQL.ONE_EXPR, DataType.createInteger(), isOracle, true));
			return items;
		}

		private LevelSqlPlan mkNodeSqlPlan(SqlCore sqlCore, SelectListPlan plan, LevelId lvlId, LevelId parentLvlId, bool isRoot, int limit) {
			// A root level with no columns gets no statement (null). Nested levels always get one,
			// matching the padding done in getItems.
			SelectStmt stmt = (plan.getItems().size() != 0 || isRoot == false) ? this.mkSelectStmt(sqlCore, limit) : null;

			LevelSqlPlan lp = LevelSqlPlan.create(stmt, lvlId, parentLvlId, plan.getVars(), plan.getErrors(), plan.getIdentVars(), plan.getSortOrder());

			return lp;
		}

		private SelectStmt mkSelectStmt(SqlCore sqlCore, int limit) {
			SelectStmt stmt = (limit == -1) ? SQL.mkSelectStmt(sqlCore) : SQL.mkLimitedSelectStmt(sqlCore, limit);
			return stmt;
		}
		

		private SqlExpr toSqlExpr(CExpr expr, Cores cs) {
			SqlExpr ret = SqlProducer.toSqlExpr(this.oddl, expr, cs, isOracle);

			return ret;
		}


		/// <summary>
		/// Each import runs on a stack seeded with the current core. The import must leave exactly
		/// one entry on the stack, and that entry is popped back into core, so any change the
		/// import makes carries over to later imports on the same level.
		/// </summary>
		private CExprOpt useExpr(CoreObj core, Env env, ValueExpr expr) {
			CoreStack stack = CoreStack.create(core);

			CExprOpt res = VExprProcessor.importExpr(this.vpArgs, sqlSpecials, aggrMode, oddl, stack, env, expr);

			ODLSqlErr.ensure(stack.unwrap().size() == 1);

			stack.popInto(core);

			return res;
		}

		private IdentCExpr useExpr(CoreObj core, Env env, IdentExpr expr) {
			CoreStack stack = CoreStack.create(core);

			IdentCExpr res = VExprProcessor.importExpr(stack, env, expr);

			ODLSqlErr.ensure(stack.unwrap().size() == 1);

			stack.popInto(core);

			return res;
		}

		private CExprVal useExpr(CoreObj core, Env env, QueryVarExpr expr) {
			CExprVal res;

			if (expr.isValueExpr()) {				
				CExprOpt val = this.useExpr(core, env, expr.asValueExpr());

				if (val.isError()) {
					// A SQL-side import error is wrapped as a data error and returned at once, so
					// the variable still appears in the plan, but as an error.
					SqlErrorInfo val2 = val.asError().getErr();

					return CExprVal.createError(DataErrorInfo.createSql(val2));
				} else if (val.isExpr()) {
					res = CExprVal.createValueExpr(val.asExpr());
				} else {
					throw Err.errM(val);
				}
			} else if (expr.isIdentExpr()) {
				res = CExprVal.createIdentExpr(this.useExpr(core, env, expr.asIdentExpr()));
			} else {
				throw Err.errM(expr);
			}

			return res;
		}

		/// <summary>
		/// Each extension starts from an empty stack but reuses the core's ODDL and its alias
		/// generator.
		/// </summary>
		private Env extendCore(CoreObj core, Env env, ForExpr iter) {
			Env res = coreProcessing.extendCore(CoreStack.createEmpty(core.getODDL(), core.getAliasGen()), core, env, iter);
			
			return res;
		}
		
	}
}
