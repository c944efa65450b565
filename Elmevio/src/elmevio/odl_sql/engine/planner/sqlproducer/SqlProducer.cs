/*
 * Translates planner condition expressions (CExpr) into SQL expression trees, and core query
 * blocks into SQL cores, with Oracle-specific branches chosen by a flag. The static entry
 * toSqlExpr builds a producer for each call and dispatches on the expression kind. Leaf kinds
 * delegate to ExprSqlProducer or CoreHelpers. Nested kinds (aggregate, subquery, exists, count,
 * compare-many) turn their nest core into a SqlCore through CoreSqlProducer and then wrap it.
 * Cores is read as a stack from its end: core index 0 is the most recently added core, and nested
 * expressions are translated against the stack extended with their nest core.
 */
namespace elmevio.odl_sql.engine.planner.sqlproducer
{
	using System;
	using com.ms.vjsharp.cor;
	using ocean.common;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.query;
	using elmevio.odl_sql.engine.planner.common;
	using elmevio.odl_sql.engine.planner.types;
	using elmevio.odl_sql.sql.types;

	public class SqlProducer
	{
		// Attributes
		private readonly ODDL oddl; 
		/// <summary>
		/// Selects Oracle-specific SQL forms throughout translation, such as timestamp conversion
		/// of datetime attributes and always treating aggregated expressions as shallow.
		/// </summary>
		private readonly bool isOracle;
		private readonly ExprSqlProducer exprSqlProducer;

		// Constructors
		private SqlProducer(ODDL oddl, bool isOracle)
		{
			this.oddl = oddl;
			this.isOracle = isOracle;
			this.exprSqlProducer = new ExprSqlProducer(oddl);
		}

		// Methods
		public static SqlExpr toSqlExpr(ODDL oddl, CExpr cexpr, Cores cs, bool isOracle)
		{
			// A fresh producer is built for each call; its only state is the schema, the dialect
			// flag and an ExprSqlProducer built from the schema.
			SqlProducer sp = new SqlProducer(oddl, isOracle);
			SqlExpr sqlExpr = sp.toSqlExpr(cexpr, cs); 
			return sqlExpr;
		}
		public static SqlCore toSqlCore(ODDL oddl, SelectList list, Core core, Cores cs, bool isOracle)
		{
			SqlCore sqlCore = CoreSqlProducer.toSql(oddl, list, core, cs, isOracle);
			return sqlCore;
		}
		
		private SqlExpr toSqlExpr(CExpr expr, Cores cs) {
			SqlExpr se;
			// Kinds are tested in order and the first match wins; an unrecognized kind raises an
			// error instead of producing SQL.
			if (expr.isConst()) {
				se = this.exprSqlProducer.toSql(expr.asConst(), isOracle);
			} else if (expr.isSimple()) {
				se = toSqlExpr(expr.asSimple(), cs);
			} else if (expr.isAttr()) {
				se = toSqlExpr(expr.asAttr(), cs);
			} else if (expr.isEntityEq()) {
				se = toSqlExpr(expr.asEntityEq(), cs);
			} else if (expr.isValue()) {
				se = toSqlExpr(expr.asValue(), cs);
			} else if (expr.isAggr()) {
				se = toSqlExpr(expr.asAggr(), cs);
			} else if (expr.isSubquery()) {
				se = toSqlExpr(expr.asSubquery(), cs);
			} else if (expr.isExists()) {
				se = toSqlExpr(expr.asExists(), cs);
			} else if (expr.isCount()) {
				se = toSqlExpr(expr.asCount(), cs);
			} else if (expr.isCmpMany()) {
				se = toSqlExpr(expr.asCmpMany(), cs);
			} else if (expr.isHierarchy()) {
				se = toSqlExpr(expr.asHierarchy(), cs);
			} else {
				throw ocean.common.Err.errM(expr);
			}
			return se;
		}
		
		private SqlExpr toSqlExpr(HierarchyCExpr expr, Cores cs) {
			SqlExpr se;
			PathCExpr path;
			if (expr.isPath()) {
				path = expr.asPath();
				// The path element is translated against the same core stack, and the separator is
				// passed through unchanged.
				se = SqlExpr.mkPath(toSqlExpr(path.getPathElem(), cs), path.getSep());
			} else if (expr.isLevel()) {
				se = SqlExpr.createLevel();
			} else {
				throw ocean.common.Err.errM(expr);
			}
			return se;
		}
		
		
		private SqlExpr toSqlExpr(SimpleCExpr expr, Cores cs) {
  			// Operands are first cast according to the operator, then each is translated in turn
  			// and appended, so argument order in the SQL follows the cast list.
  			CExprs cexprs = CExprTypeCaster.cast(expr.getOp(), expr.getExprs());
  			SqlExprs exprs = SqlExprs.EMPTY;
  			for (int i = 0; i < cexprs.size(); i ++) {
  				exprs = exprs.add(toSqlExpr(cexprs.get(i), cs));
  			}
  			SqlExpr sqlExpr = this.exprSqlProducer.toSql(expr.getOp(), exprs, expr, isOracle);
			return sqlExpr;
		}
		
		private SqlExpr toSqlExpr(AttrCExpr expr, Cores cs) {
			Core core = getCore(cs, expr.getCore());
  			TableInfo table = CoreHelpers.getTableInfo(oddl, core, expr.getTbl());
			SqlExpr e1 = CoreHelpers.getAttrSqlExpr(table, expr.getAttr());
			// Only one conversion applies: the Oracle datetime check wins over binary, and binary
			// wins over bit, so an attribute matching several checks gets only the first
			// applicable cast. On non-Oracle connections, datetime attributes stay plain columns
			// unless they match one of the later checks.
			if (isOracle && oddl.isSqlDatetime(table.getEntity(), expr.getAttr())) {
				e1 = exprSqlProducer.asSqlTimestamp(e1);
			}
			else if (oddl.isBinaryType(table.getEntity(), expr.getAttr(), isOracle)) {
				e1 = exprSqlProducer.asVarcharCast(e1, isOracle);
			}
			else if (oddl.isSqlBit(table.getEntity(), expr.getAttr())) {
				e1 = exprSqlProducer.asIntCast(e1);
			}
			return e1;
		}
		
		private static Core getCore(Cores cs, int ix) {
			// Indexes count back from the end of the stack. With three cores, ix 0 reads element 2
			// (the innermost) and ix 2 reads element 0 (the outermost).
			Core core = cs.get(cs.size() - 1 - ix);
			return core;
		}
		
		private SqlExpr toSqlExpr(EntityEqCExpr expr, Cores cs) {
			CoreTblRef left = expr.getLeft();
			Core coreL = getCore(cs, left.getCore());
			CoreTblRef right = expr.getRight();
  			Core coreR = getCore(cs, right.getCore());
			SqlExpr sqlExpr = CoreHelpers.getEntityEqSqlExpr(oddl, coreL, left.getTbl(), coreR, right.getTbl());
			return sqlExpr;
		}
		
		private SqlExpr toSqlExpr(ValCExpr expr, Cores cs) {
			Core core = getCore(cs, expr.getCore());
  			SqlExpr sqlExpr = CoreHelpers.getValSqlExpr(oddl, core, expr.getVal(), isOracle, cs);
			return sqlExpr;
		}
		
		private SqlExpr toSqlExpr(AggrCExpr expr, Cores cs) {
			// The aggregated expression sees the nest core on the stack, while the nest core
			// itself is built from the outer stack cs.
			SqlExpr sqlExpr = toSqlExpr(expr.getExpr(), cs.add(expr.getNest()));
			String colAlias = "c";
			// The alias "c" matters only when the expression is not shallow; it then names the
			// inner column that the aggregate is applied to.
			bool shallow = isShallow(sqlExpr);
			SelectList list = getAggrList(expr.getOp(), shallow, sqlExpr, colAlias);
			SqlCore sqlCore = this.toSqlCore(list, expr.getNest(), cs);
			SqlExpr sqlAggr = exprSqlProducer.toSqlAggr(expr.getOp(), sqlCore, isOracle);
			return sqlAggr;
		}
		
		/** @return true if sqlExpr is guaranteed to be one level deep. */
		private bool isShallow(SqlExpr sqlExpr) {
			bool res;
			// On Oracle every expression counts as shallow, so aggregates are always applied
			// directly. Elsewhere only constants and columns are shallow, the other listed kinds
			// get the nested alias form, and unknown kinds raise an error.
			if (isOracle) {
				res = true;
			} else if (sqlExpr.isConstant() || sqlExpr.isColumn()) {
				res = true;
			} else if (sqlExpr.isParam() || sqlExpr.isScalarFunc() || sqlExpr.isCast() || sqlExpr.isConvert() || sqlExpr.isScalarSubquery() || sqlExpr.isUnaryExpr() || sqlExpr.isBinaryExpr() || sqlExpr.isPredicate() || sqlExpr.isCaseSimple() || sqlExpr.isCaseSearched() || sqlExpr.isKeyword() || sqlExpr.isPrior() || sqlExpr.isLevel() || sqlExpr.isPath()) {
				res = false;
			} else {
				throw ocean.common.Err.errM(sqlExpr);
			}
			return res;
		}	
		
		/** 
		  * Returns the list specifies an aggregate function over sqlExpr. If 
		  * shallow is true, sqlExpr is guaranteed to be one level deep, so the 
		  * aggregate can specified directly on it. Otherwise aggregate includes a 
		  * nested select list that specifies an alias for sqlExpr (represented as a 
		  * column named colAlias), so that the function can be specified over it. 
		  */
		private SelectList getAggrList(AggrFunction aggrOp, bool shallow, SqlExpr sqlExpr, String colAlias) {
			SqlAggrKind kind = SQLConv.toSQL(aggrOp);
			SelectList list;
			if (shallow) {
				list = SQL.mkAggrItemList(kind, sqlExpr);
			}
			else {
				list = SQL.mkDeplyNestedAggrlist(colAlias, sqlExpr);
			}
			return list;
		}
		
		private SqlExpr toSqlExpr(SubqueryCExpr expr, Cores cs) {
			SqlExpr sqlExpr = toSqlExpr(expr.getExpr(), cs.add(expr.getNest()));
			SqlCore sqlCore = this.toSqlCore(SQL.mkSelectList(sqlExpr), expr.getNest(), cs);
			SqlExpr sqlSubquery = SQL.mkSubqueryExpr(sqlCore);
			return sqlSubquery;
		}
		
		private SqlExpr toSqlExpr(ExistsCExpr expr, Cores cs) {
			// No inner expression is translated here; the nest core is built with a fixed exists
			// select list and wrapped as an EXISTS test.
			SelectList exists = SQL.mkExistsSelectList();
			SqlCore sqlCore = this.toSqlCore(exists, expr.getNest(), cs);
			SqlExpr sqlExists = ExprSqlProducer.toSqlExists(sqlCore);
			return sqlExists;
		}
		
		private SqlExpr toSqlExpr(CountCExpr expr, Cores cs) {
			// As with exists, only the nest core is translated, here with a count select list, and
			// the result becomes a scalar subquery.
			SelectList count = SQL.mkCountSelectList();
			SqlCore sqlCore = this.toSqlCore(count, expr.getNest(), cs);
			SqlExpr sqlCount = SQL.mkSubqueryExpr(sqlCore);
			return sqlCount;
		}
		
		private SqlExpr toSqlExpr(CmpManyCExpr expr, Cores cs) {
			// The left side is evaluated in the outer scope and the right side inside the nest
			// core, whose single-column select feeds the comparison.
			SqlExpr sqlExpr = toSqlExpr(expr.getLeft(), cs);
			SqlExpr rightExpr = toSqlExpr(expr.getRight(), cs.add(expr.getNest()));
			SelectList wrapper = SQL.mkSelectList(rightExpr);
			SqlCore sqlCore = this.toSqlCore(wrapper, expr.getNest(), cs);
			SqlExpr sqlCmpMany = ExprSqlProducer.toSqlCmpMany(expr.getOp(), sqlExpr, sqlCore);
			return sqlCmpMany;
		}
		
		private SqlCore toSqlCore(SelectList items, Core core, Cores cs) {
  		   	SqlCore sqlCore = CoreSqlProducer.toSql(oddl, items, core, cs, isOracle);
			return sqlCore;
		}
		
		/// <summary>
		/// Identity expressions yield the primary key expressions of the referenced table, as a
		/// list rather than a single expression.
		/// </summary>
		public static SqlExprs toSqlExpr(ODDL oddl, IdentCExpr icexpr, Cores cs) {
			Core core = getCore(cs, icexpr.getCore());
			SqlExprs sqlExprs = CoreHelpers.getPkExprs(oddl, core, icexpr.getTbl());
			return sqlExprs;
		}
	}
}
