/*
 * Plans a whole query by walking its node tree depth first from the root. One NodeSqlPreparer is
 * shared by every node and produces each node's level plan. Each statement is registered in
 * SqlStmts, so keys are handed out in pre-order: the root gets s0 and its first child s1. Each
 * child iterator is pushed onto a copy of the iterator stack and passes its own sort order down.
 * Iterators that are errors produce no child node and are added to the parent's error list
 * instead. The finished plan combines the node tree with the dictionary of all registered
 * statements.
 */
using System;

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
	public class QueryPlanner {
		private readonly NodeSqlPreparer sqlPreparer;

		private SqlStmts stmts;


		public static SqlStmtsPlan prepareSqlPlan(ODDLSchema oddl, RSQuery query, ParamNamesMap map, RSQueryArgs args, bool limit, SqlSpecialResults sqlSpecials, bool isOracle) {
			QueryPlanner qp = new QueryPlanner(oddl, query, map, args, limit, sqlSpecials, isOracle);
			SqlStmtsPlan plan = qp.preparePlan(query);
			return plan;
		}
	
		private QueryPlanner(ODDLSchema oddl, RSQuery query, ParamNamesMap paramMap, RSQueryArgs args, bool limitMode, SqlSpecialResults sqlSpecials, bool isOracle) {
			this.sqlPreparer = new NodeSqlPreparer(ODDL.wrap(oddl), limitMode, paramMap, args, getQParams(query), sqlSpecials, isOracle);
			
			this.stmts = new SqlStmts();
		}

		private SqlStmtsPlan preparePlan(RSQuery query) {
			PlanNode node
				= this.prepareNode(query.getRoot(), QIters.EMPTY, null);

			SqlStmtsPlan plan
				= SqlStmtsPlan.create(QuerySqlPlan.create(node), this.stmts.get());

			return plan;
		}

		private PlanNode prepareNode(RSQueryNode node, QIters iterStack, SortOrder order) {
			LevelSqlPlan lp
				= this.sqlPreparer.prepareSql(node.getVars(), iterStack, order);
			
			// The statement is registered before any child, which gives the pre-order numbering.
			// Errors added to lp later in this method only reach the PlanNode, never the stored
			// statement.
			String res = this.stmts.addStmt(this.mkPlan(lp));

			PlanIters piters = PlanIters.EMPTY;

			QueryIters iters = node.getIters();

			for (int i = 0; i < iters.size(); i++) {
				QueryIter iter = iters.get(i);

				DataErrorInfo err = tryGetError(iter);

				if (err != null) {
					lp = lp.setErrors(lp.getErrors().add(PlanError.create(iter.getKey(), err)));
				} else {
					// push returns a new stack, so sibling iterators each start from this node's
					// stack and never see one another.
					PlanNode node2 = this.prepareNode(iter.getNode(), push(iterStack, iter), getOrder(iter));

					piters = piters.add(PlanIter.create(iter.getKey(), node2));
				}
			}

			PlanNode pnode = PlanNode.create(res, lp.getLevelId(), lp.tryGetParentId(), lp.getVars(), lp.getErrors(), lp.getIdentVars(), piters, lp.getSortOrder());

			return pnode;
		}

		private DataErrorInfo tryGetError(QueryIter iter) {
			ForExpr expr = iter.getExpr().getIter();

			DataErrorInfo res;

			// Entity, join, group-by and iterator-group iterators are valid. Error iterators
			// return their error info, and any other kind throws.
			if (expr.isForEntity()			
				|| expr.isForJoin()
				|| expr.isGroupBy()
				|| expr.isIterGroup()
				) {
				res = null;
			} else if (expr.isError()) {
				res = expr.asError();
			} else {
				throw Err.errM(expr);
			}

			return res;
		}

		private PlanSelectStmt mkPlan(LevelSqlPlan lp) {
			SelectStmt stmt = lp.tryGetStmt();

			// A level with no statement, as with an empty root, is stored as an empty statement so
			// it still gets a key.
			PlanSelectStmt plan = (stmt != null) ? PlanSelectStmt.createStmt(stmt) : PlanSelectStmt.createEmpty();

			return plan;
		}
		
		private static SortOrder getOrder(QueryIter iter) {
			SortOrder order = iter.getExpr().getSortOrder();

			return order;
		}

		private static QIters push(QIters iterStack, QueryIter iter) {
			QIters iterStack2 = iterStack.add(iter.getExpr().getIter());

			return iterStack2;
		}

		private static QParams getQParams(RSQuery query) {
			QParams qparams = QParams.create(query.getParams(), query.getValueParams());

			return qparams;
		}



		/// <summary>
		/// Generates statement keys from a running counter and stores each statement under its key.
		/// The dictionary is replaced on every put rather than changed in place.
		/// </summary>
		private sealed class SqlStmts {
			private SqlStmtsDict stmts;

			private int stmtCnt;

			public SqlStmts() {
				this.stmts = SqlStmtsDict.EMPTY;

				this.stmtCnt = 0;
			}

			public String addStmt(PlanSelectStmt stmt) {
				string res;				

				{
					// Post-increment makes the first key "s0", then "s1", and so on.
					String r = "s" + this.stmtCnt++;

					this.stmts = this.stmts.put(r, stmt);

					res = r;
				}

				return res;
			}

			public SqlStmtsDict get() {
				return this.stmts;
			} 
		}
	}
}
