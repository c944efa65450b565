using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql.engine.impl.virtualdriver;
using elmevio.odl_sql.engine.planner;
using elmevio.odl_sql.engine.planner.types;
using elmevio.odl_sql.engine.sqlplan;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;
using ocean.common;

namespace elmevio.odl_sql.engine.impl
{

	/** Calculates a subtree of an ODL tree as a labeled table/rowset using the given parameter values.
	*/
	public class SqlODLEngine
	{
		/** The DBMS driver used by the engine.
		*/
		private readonly SimpleSQLDriver driver;

		private readonly ERSchema erSchema;

		private readonly SQLMapping sqlMapping;

		private readonly bool isOracle;

		private SqlODLEngine(ERSchema erSchema, SQLMapping sqlMapping, SQLDriver driver, bool isOracle)
		{
			this.erSchema = erSchema;
			this.sqlMapping = sqlMapping;
			// Oracle goes through SimpleDriver. Every other DBMS goes through the virtual driver.
			if (isOracle)
				this.driver = new SimpleDriver(driver);
			else
				this.driver = VirtualDBDriver.create(driver);	// all other DBMSs
			this.isOracle = isOracle;
		}

		/** Calculates the data associated with the specified query in the specified environment.
		The query is represented by the query itself and its arguments.
		Variable parameter identifiers are substituted by their values specified in the arguments.
		 @param driver [in] the DBMS driver
		 @param query [in] the ODL query with actual arguments; the arguments are substituted to the query
		 @return the data associated with the query
		 @since base.odl_sql 1.0
		*/
		public static LimitedTreeData tryFetchData(ERSchema erSchema, SQLMapping sqlMapping, SQLDriver driver, RSQuery query, RSQueryArgs args, DataLimit limit, bool isOracle)
		{
			SqlODLEngine engine = new SqlODLEngine(erSchema, sqlMapping, driver, isOracle);
			return engine.tryFetchData(query, args, limit);
		}

		/** Fetches the data associated with the query
		 @param query [in] the query to use
		 @return the data associated with the query
		*/
		private LimitedTreeData tryFetchData(RSQuery query, RSQueryArgs args, DataLimit limit)
		{
			return this.tryDoFetchData(query, args, limit);
		}

		private LimitedTreeData tryDoFetchData(RSQuery query, RSQueryArgs args, DataLimit limit)
		{
			ODDLSchema oddl = ODDLSchema.create(erSchema, Mapping.createSql(sqlMapping));
			args = ValueParamsHelper.setDefaultArgs(args, query.getValueParams());
			ODLFactory.createValidator().validateArgs(args, query.getParams(), query.getValueParams(), oddl);

			// Default arguments are filled in and checked first, so every parameter here comes
			// from a complete argument list.
			NamedParamsWithMap nwm = getNamedParams(args, oddl, query);
			// SqlSpecialExprs run against the driver before planning, and their results go into
			// the plan.
			SqlSpecialResults srs = SqlSpecialExpr.executeSqlSpecialExprs(query, driver, isOracle);
			// SqlSpecialExprs are executed before QueryPlanner.prepareSqlPlan because they generate
			// additional ODL query args that are actual args too
			bool useLimits = getUseLimits(limit);
			SqlStmtsPlan stmtsPlan = QueryPlanner.prepareSqlPlan(oddl, query, nwm.getMap(), args, useLimits, srs, isOracle);
			RowsetWithPlanNode dataWithPlan = this.tryFetchRootData(stmtsPlan.getStmts(), nwm.getParams(), stmtsPlan.getPlan(), limit);
			// A null result comes only from a connection error.
			if (dataWithPlan == null)
				return null;
			SqlRowsetDict rowsets = dataWithPlan.getRowset();
			// The root node replaces the plan's root because errors and the list of fetched
			// iterations change during fetching.
			QuerySqlPlan plan = stmtsPlan.getPlan().setRoot(dataWithPlan.getPlanNode());
			return RowsetMerger.mergeSqlResults(plan, rowsets);
		}

		private static bool getUseLimits(DataLimit limit)
		{
			bool useLimits;
			// Fetch-all turns off row limits. Any other kind of DataLimit besides a row limit is
			// rejected with an error.
			if (limit.isFetchAll())
			{
				useLimits = false;
			}
			else if (limit.isRowLimit())
			{
				useLimits = true;
			}
			else
			{
				throw Err.errM(limit);
			}
			return useLimits;
		}

		/** Fetches the data produced by the root node of the specified plan and all its nested nodes.
		 @param stmts [in] maps node refs (PlanNode.getDictRef()) to SQL select statements
		 @param plan [in] the plan whose root node is used to fetch data
		 @return the data produced by the root node and all its nested nodes
		  (nested data are added to iters); null if connection error
		*/
		private RowsetWithPlanNode tryFetchRootData(SqlStmtsDict stmts, NamedParams @params, QuerySqlPlan plan, DataLimit limit)
		{
			PlanNode rootNode = plan.getRoot();
			PlanNodeExecRes res = this.fetchData(stmts, @params, rootNode, SqlRowsetDict.EMPTY, limit);
			if (res.isConnectionError())
			{
				return null;
			}
			else if (res.isSqlError())
			{
				rootNode = fillErrorNode(rootNode, res.asSqlError());
				// The failed root gets an empty, unrestricted rowset so the merge can still build
				// a tree that holds the errors.
				LimitedSqlRowset rootRowset = LimitedSqlRowset.create(SqlRowset.EMPTY, false);
				SqlRowsetDict rowsets = SqlRowsetDict.EMPTY.put(rootNode.getDictRef(), rootRowset);
				return RowsetWithPlanNode.create(rowsets, rootNode);
			}
			else if (res.isData())
			{
				return res.asData();
			}
			else
			{
				throw Err.errM(res);
			}
		}

		/**
		 @param rootNode [in] the root node where to place the error
		 @param info [in] the data fetching error that stemmed from executing a submission for the specified node
		 @return the node with the error placed
		*/
		private static PlanNode fillErrorNode(PlanNode rootNode, SqlErrorInfo info)
		{
			DataErrorInfo err = DataErrorInfo.createSql(info);
			PlanErrors errors = rootNode.getErrors();
			PlanIdentVars vars = rootNode.getIdentVars();
			PlanIters iters = rootNode.getIters();
			PlanVars _vars = rootNode.getVars();
			int size = vars.size();
			// Every identity variable, iteration and variable of the root gets the same SQL error
			// under its own key. The lists are then emptied so the merger finds no columns or
			// nested nodes to read from the empty root rowset.
			for (int i = 0; i < size; ++i)
			{
				PlanIdentVar var = vars.get(i);
				errors = errors.add(PlanError.create(var.getKey(), err));
			}
			size = iters.size();
			for (int i = 0; i < size; ++i)
			{
				PlanIter iter = iters.get(i);
				errors = errors.add(PlanError.create(iter.getKey(), err));
			}
			size = _vars.size();
			for (int i = 0; i < size; ++i)
			{
				PlanVar var = _vars.get(i);
				errors = errors.add(PlanError.create(var.getKey(), err));
			}
			PlanNode node = rootNode.setErrors(errors).setIdentVars(PlanIdentVars.EMPTY).setIters(PlanIters.EMPTY).setSortOrder(PlanSortOrder.EMPTY).setVars(PlanVars.EMPTY);
			return node;
		}

		/** Fetches the data produced by the specified query/node
		 @param stmts [in] maps node refs (PlanNode.getDictRef()) to SQL select statements
		 @param node [in] a query tree node to fetch data with
		 @param curRes [in] current fetched data to merge with current node data (can contain rowsets not associated
		 	with the specified node)
		 @return the data fetched with the specified node and its nested nodes (with nested data present in iters
		  of returned node); a connection error result if connection error
		*/
		private PlanNodeExecRes fetchData(SqlStmtsDict stmts, NamedParams @params, PlanNode node, SqlRowsetDict curRes, DataLimit limit)
		{
			// The dictionary ref is the key for both the SQL statement in stmts and the resulting
			// rowset in curRes.
			string @ref = node.getDictRef();
			PlanErrors errors = node.getErrors();
			PlanIters iters = node.getIters();
			PlanIters iterFetchers = PlanIters.EMPTY;
			LimitedSqlRowsetRes res = this.executeNodeQuery(stmts, @params, limit, @ref);
			if (res.isConnectionError())
			{
				return PlanNodeExecRes.createConnectionError();
			}
			else if (res.isSqlError())
			{
				return PlanNodeExecRes.createSqlError(res.asSqlError());
			}
			else if (res.isData())
			{
				LimitedSqlRowset rowsetWithLimit = res.asData();
				// The rowset is stored under this node's dictionary ref before the nested
				// iterations run. Each nested call gets the growing dictionary and returns it
				// extended, so rowsets from earlier siblings are kept.
				curRes = curRes.put(@ref, rowsetWithLimit);
				int size = iters.size();
				for (int i = 0; i < size; ++i)
				{
					PlanIter iter = iters.get(i);
					PlanNodeExecRes fetcherNodeRes = this.fetchData(stmts, @params, iter.getNode(), curRes, limit);
					// A connection error anywhere in the subtree stops the whole fetch. The caller
					// then returns null instead of a partial tree.
					if (fetcherNodeRes.isConnectionError())
					{
						return PlanNodeExecRes.createConnectionError();
					}
					if (fetcherNodeRes.isSqlError())
					{
						// An SQL error in a nested node is recorded on this node against the
						// iteration key. That iteration is left out of iterFetchers, so the merger
						// skips it while its siblings still return data.
						errors = errors.add(PlanError.create(iter.getKey(), DataErrorInfo.createSql(fetcherNodeRes.asSqlError())));
					}
					else if (fetcherNodeRes.isData())
					{
						RowsetWithPlanNode rowsetAndPlanNode = fetcherNodeRes.asData();
						iterFetchers = iterFetchers.add(iter.setNode(rowsetAndPlanNode.getPlanNode()));
						curRes = rowsetAndPlanNode.getRowset();
					}
					else
					{
						throw Err.errM(fetcherNodeRes);
					}
				}
				node = node.setErrors(errors);
				// Only the iterations that fetched successfully replace the original list.
				node = node.setIters(iterFetchers);
				return PlanNodeExecRes.createData(RowsetWithPlanNode.create(curRes, node));
			}
			else
			{
				throw Err.errM(res);
			}
		}

		/** Executes the specified node query. Returns the result of query execution which must be an
		SQL rowset with <=(maxRecCnt+1) rows 
		 @param limit [in] the row limit (limit+1 rows are requested to get the restriction flag)
		*/
		private LimitedSqlRowsetRes executeNodeQuery(SqlStmtsDict stmts, NamedParams @params, DataLimit limit, string @ref)
		{
			int rowLimit = this.getRowLimit(limit);
			PlanSelectStmt query = stmts.tryGet(@ref);
			// A node without a statement is reported as an SQL error on that node, not as an
			// exception.
			if (query == null)
				return LimitedSqlRowsetRes.createSqlError(SqlErrorInfo.createNoSqlQueryProduced());
			if (getUseLimits(limit))
				return this.executeQuery(query, @params, rowLimit);
			else
			{
				SQLQueryResult res = this.executeQuery(query, @params);
				if (res.isConnectionError())
				{
					return LimitedSqlRowsetRes.createConnectionError();
				}
				else if (res.isSqlError())
				{
					return LimitedSqlRowsetRes.createSqlError(res.asSqlError());
				}
				else if (res.isData())
				{
					// Without limits the rowset is never flagged as restricted.
					return LimitedSqlRowsetRes.createData(LimitedSqlRowset.create(res.asData(), false));
				}
				else
				{
					throw Err.errM(res);
				}
			}
		}

		/** Returns the number of rows specified by the data limit.
		 @return the row limit; -1 if all rows are fetched
		*/
		private int getRowLimit(DataLimit limit)
		{
			int rowLimit;
			if (limit.isFetchAll())
			{
				// -1 stands for no limit. It is only returned in fetch-all mode.
				rowLimit = -1;
			}
			else if (limit.isRowLimit())
			{
				rowLimit = limit.asRowLimit();
			}
			else
			{
				throw Err.errM(limit);
			}
			return rowLimit;
		}

		/** Executes the specified query and returns the resulting rowset
		 @param query [in] The query to execute
		 @param rowLimit [in] The number of rows to return
		 @return the rowset that has <=(rowLimit+1) rows 
		  (which will be truncated in truncateRows)
		*/
		private LimitedSqlRowsetRes executeQuery(PlanSelectStmt query, NamedParams @params, int rowLimit)
		{
			if (rowLimit < 0)
			{
				return LimitedSqlRowsetRes.createData(LimitedSqlRowset.create(SqlRowset.EMPTY, false));
			}
			// The statement asks for one row more than rowLimit, so a result longer than rowLimit
			// shows that the data was cut off. That row is dropped below and the rowset is flagged
			// as restricted.
			query = setLimit(query, rowLimit + 1);
			SQLQueryResult res = this.executeQuery(query, @params);
			if (res.isConnectionError())
			{
				return LimitedSqlRowsetRes.createConnectionError();
			}
			else if (res.isSqlError())
			{
				return LimitedSqlRowsetRes.createSqlError(res.asSqlError());
			}
			else if (res.isData())
			{
				SqlRowset rowset = res.asData();
				// More than rowLimit rows means the source held more data than allowed. The rowset
				// is cut to rowLimit rows and flagged true. Otherwise every row is kept and the
				// flag is false.
				if (rowset.size() > rowLimit)
				{
					rowset = truncateRows(rowset, rowLimit);
					return LimitedSqlRowsetRes.createData(LimitedSqlRowset.create(rowset, true));
				}
				else
				{
					return LimitedSqlRowsetRes.createData(LimitedSqlRowset.create(rowset, false));
				}
			}
			else
			{
				throw Err.errM(res);
			}
		}

		private static PlanSelectStmt setLimit(PlanSelectStmt query, int limit)
		{
			if (query.isStmt())
			{
				return PlanSelectStmt.createStmt(setLimit(query.asStmt(), limit));
			}
			else if (query.isEmpty())
			{
				return query;
			}
			else
				throw Err.errM(query);
		}

		private static SelectStmt setLimit(SelectStmt stmt, int limit)
		{
			QueryExpr expr = stmt.getQueryExpr();
			if (expr.isSelect())
			{
				QuerySpec sel = expr.asSelect();
				sel = sel.setLimit(new java.lang.Integer(limit));
				expr = QueryExpr.createSelect(sel);
				stmt = stmt.setQueryExpr(expr);
				return stmt;
			}
			else if (expr.isUnion())
			{
				// A union gets no LIMIT clause, so the DBMS returns every row. The row count is
				// still checked and the rows truncated in the caller.
				return stmt;
			}
			else
				throw Err.errM(expr);
		}

		/** Returns the rowset consisting of the specified number of first rows of the original rowset
		 @param rowset [in] Original rowset
		 @param n [in] Number of rows to truncate to
		 @return the truncated rowset
		*/
		private static SqlRowset truncateRows(SqlRowset rowset, int n)
		{
			// Rows are removed from the end, so the first n rows keep their order.
			while (rowset.size() > n)
			{
				rowset = rowset.remove(rowset.size() - 1);
			}
			return rowset;
		}

		/** Execute the specified query
		 @param stmt [in] The query to execute
		 @return the SQL rowset resulting from query execution
		 @since base.odl_sql 1.0
		*/
		private SQLQueryResult executeQuery(PlanSelectStmt stmt, NamedParams @params)
		{
			if (stmt.isStmt())
			{
				return driver.executeQuery(stmt.asStmt(), @params);
			}
			else if (stmt.isEmpty())
			{
				// An empty statement yields exactly one row with no columns, not an empty rowset,
				// so the nested iterations under this node still run once.
				SqlRow row = SqlRow.EMPTY;
				return SQLQueryResult.createData(SqlRowset.EMPTY.add(row));
			}
			else
			{
				throw ODLSqlErr.err();
			}
		}

		/** Converts the specified arguments into named SQL parameters.
		 @param args [in] The list of arguments to use
		 @param oddl [in] the schema used to determine entity argument types
		 @param query [in] the query whose parameters describe the arguments
		 @return the named parameters together with the map of argument names to parameter names
		*/
		private static NamedParamsWithMap getNamedParams(RSQueryArgs args, ODDLSchema oddl, RSQuery query)
		{
			NamedParams @params = NamedParams.EMPTY;
			ParamNamesMap map = ParamNamesMap.EMPTY;
			int size = args.size();
			for (int i = 0; i < size; ++i)
			{
				RSQueryArg arg = args.get(i);
				// Parameter names follow the argument position: the third argument becomes
				// "param2". The map from argument name to parameter name is what the planner uses
				// to refer to it in SQL.
				string name = "param" + i;
				map = map.put(RSQueryArgHelper.getArgName(arg), name);
				RSQueryArgValue value = getArgValue(arg, oddl, query);
				if (value.isNone())
				{
					// An argument with no value is bound as an SQL NULL under its name.
					@params = @params.add(NamedParam.create(name, (string)null));
				}
				else if (value.isValue())
				{
					DataValueArray values = value.asValue();
					int valueCount = values.size();
					// A single value keeps the plain name. A list of three values becomes
					// "paramN_0", "paramN_1" and "paramN_2". An empty list adds no parameter at
					// all.
					if (valueCount == 1)
					{
						@params = @params.add(NamedParam.create(name, values.get(0)));
					}
					else
					{
						for (int j = 0; j < valueCount; ++j)
						{
							@params = @params.add(NamedParam.create(name + "_" + j, values.get(j)));
						}
					}
				}
				else
				{
					throw Err.errM(value);
				}
			}
			NamedParamsWithMap nwm = NamedParamsWithMap.create(@params, map);
			return nwm;
		}

		private static RSQueryArgValue getArgValue(RSQueryArg arg, ODDLSchema oddl, RSQuery query)
		{
			RSQueryParams entityParams = query.getParams();
			RSQueryValueParams valueParams = query.getValueParams();
			string name = RSQueryArgHelper.getArgName(arg);
			RSQueryArgValue value;
			// Entity parameters are checked before value parameters, so a name found in both is
			// treated as an entity. A name found in neither gets no value and is bound as NULL.
			if (entityParams.hasKey(name))
			{
				EntityRef entityRef = entityParams.tryGet(name);
				Err.errN(entityRef);
				// The entity argument's type comes from the schema entity the parameter refers to.
				DataTypeArray type = RSQueryArgHelper.extractEntityArgType(oddl, entityRef.getEntityName());
				value = RSQueryArgHelper.getEntityArgValue(arg, type);
			}
			else if (valueParams.hasKey(name))
			{
				ParamDataType type = valueParams.tryGet(name);
				Err.errN(type);
				value = RSQueryArgHelper.getValueArgValue(arg, type);
			}
			else
			{
				value = RSQueryArgValue.createNone();
			}
			return value;
		}
	} //SqlODLEngine
} //elmevio.odl_sql.engine.impl
