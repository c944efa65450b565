/*
 * Rewrites a SELECT statement by rebuilding every node of its tree and handing each
 * table-qualified column reference to a StatementVisitor, whose returned expression takes that
 * column's place. A StmtEnv scope stack travels down the recursion. Each query expression pushes a
 * fresh scope, and the FROM clause adds table names or aliases to it from left to right, so WHERE,
 * the hierarchy clause and the select list see every source of their query plus the scopes of
 * enclosing queries. Nested queries are walked with the env of the point where they occur. Nodes
 * are rebuilt by reassigning what each set or put call returns, and unknown node kinds throw
 * through Err.errM.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
   using elmevio.odl_sql.engine.impl.virtualdriver.types;
   using elmevio.odl_sql.sql.types;
   using ocean.common;
   
   public class StatementWalker {
      /// <summary>
      /// The rewrite callback; only column expressions that carry a table alias ever reach it.
      /// </summary>
      private readonly StatementVisitor visitor;
      
      /// <summary>
      /// Instances exist only inside the static entry points and the nested-query walks, each bound
      /// to one visitor.
      /// </summary>
      private StatementWalker(StatementVisitor visitor) {
         this.visitor = visitor;
      }
      
      /// <summary>
      /// Entry point for a whole statement: walking starts from an empty env, so the top query
      /// begins with a single empty scope of its own.
      /// </summary>
      public static SelectStmt walk(SelectStmt stmt, StatementVisitor visitor) {
         QueryExpr queryExpr = stmt.getQueryExpr();
         SelectStmt newStmt = stmt.setQueryExpr(new StatementWalker(visitor).walk(queryExpr, StmtEnvUtil.createEmpty()));
         return newStmt;
      }
      
      /// <summary>
      /// Entry point for a lone expression, with a caller-supplied env that decides which aliases
      /// the visitor can resolve.
      /// </summary>
      public static SqlExpr walk(SqlExpr expr, StatementVisitor visitor, StmtEnv env) {
         StatementWalker walker = new StatementWalker(visitor);
         SqlExpr newExpr = walker.walk(expr, env);
         return newExpr;
      }
      
      /// <summary>
      /// Pushing a new scope here gives each query, including every nested one, its own alias set
      /// on top of the enclosing ones.
      /// </summary>
      private QueryExpr walk(QueryExpr queryExpr, StmtEnv env) {
         env = StmtEnvUtil.push(env);
         QueryExpr newQueryExpr;
         if (queryExpr.isSelect()) {
            newQueryExpr = QueryExpr.createSelect(this.walk(queryExpr.asSelect(), env));
         }
         else if (queryExpr.isUnion()) {
            throw Err.err("not implemented");
         }
         else {
            throw Err.errM(queryExpr);
         }
         
         return newQueryExpr;
      }
      
      /// <summary>
      /// Order matters: FROM is walked first because it returns the env extended with this query's
      /// table names, and only that extended env is passed to WHERE, START WITH, CONNECT BY and the
      /// select list. Without a FROM clause those parts see the incoming env unchanged.
      /// </summary>
      private QuerySpec walk(QuerySpec spec, StmtEnv env) {
         FromClause from = spec.tryGetFrom();
         if (from != null) {
            FromClauseWithEnv fromWithEnv = this.walk(from, env);
            spec = spec.setFrom(fromWithEnv.getFromClause());
            env = fromWithEnv.getEnv();
         }
         
         Predicate where = spec.tryGetWhere();
         if (where != null) {
            spec = spec.setWhere(this.walk(where, env));
         }
         
         HierarchyClause hierarchy = spec.tryGetHierarchy();
         if (hierarchy != null) {
            // START WITH is optional and walked only when present, while CONNECT BY is walked
            // unconditionally.
            Predicate startWith = hierarchy.tryGetStartWith();
            if (startWith != null) {
               hierarchy = hierarchy.setStartWith(this.walk(startWith, env));
            }
            
            hierarchy = hierarchy.setConnectBy(this.walk(hierarchy.getConnectBy(), env));
            spec = spec.setHierarchy(hierarchy);
         }
         
         spec = spec.setSelectList(this.walk(spec.getSelectList(), env));
         return spec;
      }
      
      /// <summary>
      /// Threads the env through the sources left to right: for FROM a, b the source b is walked
      /// with a already in scope, and the returned env holds both.
      /// </summary>
      private FromClauseWithEnv walk(FromClause from, StmtEnv env) {
         for (int size = from.size(), i = 0; i < size; i++) {
            TableSourceWithEnv tableSource = this.walk(from.get(i), env);
            from = from.put(i, tableSource.getTableSource());
            env = tableSource.getEnv();
         }
         
         FromClauseWithEnv newFromWithEnv = FromClauseWithEnv.create(from, env);
         return newFromWithEnv;
      }
      
      /// <summary>
      /// Walks one source and returns it together with the env it leaves behind, which the caller
      /// must carry forward to later sources and clauses.
      /// </summary>
      private TableSourceWithEnv walk(TableSource source, StmtEnv env) {
         TableSourceWithEnv newSourceWithEnv;
         if (source.isTable()) {
            TableAliasExpr t = source.asTable();
            // The name is added before the table expression is walked, so a where-table condition
            // or function arguments can already refer to it.
            string tableAlias = this.tryGetName(t);
            if (tableAlias != null) {
               env = StmtEnvUtil.set(env, tableAlias);
            }
            
            newSourceWithEnv = TableSourceWithEnv.create(TableSource.createTable(t.setTable(this.walk(source.asTable().getTable(), env))), env);
         }
         else if (source.isJoinedTable()) {
            JoinedTable joinedTable = source.asJoinedTable();
            // For a JOIN b ON a.x = b.y the right side is walked with a in scope and the ON
            // condition with both a and b; the env after the right side is what gets returned.
            TableSourceWithEnv leftWithEnv = this.walk(joinedTable.getLeft(), env);
            joinedTable = joinedTable.setLeft(leftWithEnv.getTableSource());
            TableSourceWithEnv rightWithEnv = this.walk(joinedTable.getRight(), leftWithEnv.getEnv());
            joinedTable = joinedTable.setRight(rightWithEnv.getTableSource());
            joinedTable = joinedTable.setSearchCondition(this.walk(joinedTable.getSearchCondition(), rightWithEnv.getEnv()));
            newSourceWithEnv = TableSourceWithEnv.create(TableSource.createJoinedTable(joinedTable), rightWithEnv.getEnv());
         }
         else if (source.isCrossJoin()) {
            // Cross joins follow the same left-then-right threading but have no condition to walk.
            CrossJoinedTable crossJoinedTable = source.asCrossJoin();
            TableSourceWithEnv leftWithEnv = this.walk(crossJoinedTable.getLeft(), env);
            crossJoinedTable = crossJoinedTable.setLeft(leftWithEnv.getTableSource());
            TableSourceWithEnv rightWithEnv = this.walk(crossJoinedTable.getRight(), leftWithEnv.getEnv());
            crossJoinedTable = crossJoinedTable.setRight(rightWithEnv.getTableSource());
            newSourceWithEnv = TableSourceWithEnv.create(TableSource.createCrossJoin(crossJoinedTable), rightWithEnv.getEnv());
         }
         else {
            throw Err.errM(source);
         }
         
         return newSourceWithEnv;
      }
      
      /// <summary>
      /// An explicit alias wins; otherwise a plain table name or a where-table's table name is
      /// used. Derived tables and user functions without an alias yield null, so they add nothing
      /// to the env.
      /// </summary>
      private string tryGetName(TableAliasExpr table) {
         string alias = table.tryGetAlias();
         string newName;
         if (alias != null) {
            newName = alias;
         }
         else {
            TableExpr t = table.getTable();
            if (t.isTableName()) {
               newName = t.asTableName();
            }
            else if (t.isWhereTable()) {
               newName = t.asWhereTable().getTableName();
            }
            else if (t.isDerivedTable()) {
               newName = null;
            }
            else if (t.isUserFunction()) {
               newName = null;
            }
            else {
               throw Err.errM(t);
            }
         }
         
         return newName;
      }
      
      private TableExpr walk(TableExpr table, StmtEnv env) {
         TableExpr newTable;
         // Plain table names have nothing inside to rewrite and are returned as they are.
         if (table.isTableName()) {
            newTable = table;
         }
         else if (table.isWhereTable()) {
            // A where-table keeps its table and has only its condition rewritten, in an env that
            // already holds its own name.
            WhereTable whereTable = table.asWhereTable();
            newTable = TableExpr.createWhereTable(whereTable.setCondition(this.walk(whereTable.getCondition(), env)));
         }
         else if (table.isDerivedTable()) {
            newTable = TableExpr.createDerivedTable(this.walk(table.asDerivedTable(), env));
         }
         else if (table.isUserFunction()) {
            // Function arguments are walked in the same env as the table source, which includes
            // the function's alias when one was given.
            UserFunction function = table.asUserFunction();
            newTable = TableExpr.createUserFunction(function.setArgs(this.walk(function.getArgs(), env)));
         }
         else {
            throw Err.errM(table);
         }
         
         return newTable;
      }
      
      /// <summary>
      /// Walks each argument's inner expression while keeping the rest of the typed wrapper; an
      /// empty list comes back unchanged.
      /// </summary>
      private TypedSqlExprs walk(TypedSqlExprs args, StmtEnv env) {
         for (int size = args.size(), i = 0; i < size; i++) {
            args = args.put(i, this.walk(args.get(i), env));
         }
         
         return args;
      }
      
      private TypedSqlExpr walk(TypedSqlExpr expr, StmtEnv env) {
         TypedSqlExpr newExpr = expr.setExpr(this.walk(expr.getExpr(), env));
         return newExpr;
      }
      
      /// <summary>
      /// Used for derived tables: a fresh walker shares the same visitor, and the nested query
      /// pushes its own scope on top of env.
      /// </summary>
      private SelectStmt walk(SelectStmt stmt, StmtEnv env) {
         QueryExpr queryExpr = stmt.getQueryExpr();
         SelectStmt newStmt = stmt.setQueryExpr(new StatementWalker(visitor).walk(queryExpr, env));
         return newStmt;
      }
      
      private SelectList walk(SelectList selectList, StmtEnv env) {
         for (int size = selectList.size(), i = 0; i < size; i++) {
            selectList = selectList.put(i, this.walk(selectList.get(i), env));
         }
         
         return selectList;
      }
      
      private SelectItem walk(SelectItem item, StmtEnv env) {
         SelectItem newItem;
         if (item.isColumn()) {
            newItem = SelectItem.createColumn(this.walk(item.asColumn(), env));
         }
         else if (item.isColAlias()) {
            ColumnAliasItem colAlias = item.asColAlias();
            newItem = SelectItem.createColAlias(colAlias.setExpr(this.walk(colAlias.getExpr(), env)));
         }
         else if (item.isMatchAllStar()) {
            newItem = item;
         }
         else {
            throw Err.errM(item);
         }
         
         return newItem;
      }
      
      /// <summary>
      /// Count-rows items carry no expression and are kept as they are; aggregate items keep their
      /// aggregate and have only the inner expression rewritten.
      /// </summary>
      private ColumnItem walk(ColumnItem item, StmtEnv env) {
         ColumnItem newItem;
         if (item.isExpr()) {
            newItem = ColumnItem.createExpr(this.walk(item.asExpr(), env));
         }
         else if (item.isCountRows()) {
            newItem = item;
         }
         else if (item.isAggrExpr()) {
            SqlAggrExpr expr = item.asAggrExpr();
            newItem = ColumnItem.createAggrExpr(expr.setExpr(this.walk(item.asAggrExpr().getExpr(), env)));
         }
         else {
            throw Err.errM(item);
         }
         
         return newItem;
      }
      
      /// <summary>
      /// Central expression dispatch. Constants, parameters, keywords and LEVEL are returned
      /// unchanged, and composite forms are rebuilt with their children walked in the same env.
      /// </summary>
      private SqlExpr walk(SqlExpr expr, StmtEnv env) {
         SqlExpr newExpr;
         if (expr.isConstant()) {
            newExpr = expr;
         }
         else if (expr.isParam()) {
            newExpr = expr;
         }
         else if (expr.isKeyword()) {
            newExpr = expr;
         }
         else if (expr.isColumn()) {
            ColumnExpr colExpr = expr.asColumn();
            // Only a column qualified with a table alias goes to the visitor, along with its name
            // and the current env. The visitor's result replaces the column and is not walked
            // again, while unqualified columns stay as they are.
            if (colExpr.tryGetTableAlias() != null) {
               expr = this.visitor.visit(colExpr.tryGetTableAlias(), colExpr.getName(), env);
            }
            
            newExpr = expr;
         }
         else if (expr.isScalarFunc()) {
            ScalarFunction function = expr.asScalarFunc();
            newExpr = SqlExpr.createScalarFunc(function.setArgs(this.walk(expr.asScalarFunc().getArgs(), env)));
         }
         else if (expr.isCast()) {
            CastExpr castExpr = expr.asCast();
            newExpr = SqlExpr.createCast(castExpr.setExpr(this.walk(expr.asCast().getExpr(), env)));
         }
         else if (expr.isConvert()) {
            ConvertExpr convertExpr = expr.asConvert();
            newExpr = SqlExpr.createConvert(convertExpr.setExpr(this.walk(expr.asConvert().getExpr(), env)));
         }
         else if (expr.isScalarSubquery()) {
            newExpr = SqlExpr.createScalarSubquery(this.walk(expr.asScalarSubquery(), env));
         }
         else if (expr.isUnaryExpr()) {
            SqlUnaryOpExpr unaryExpr = expr.asUnaryExpr();
            newExpr = SqlExpr.createUnaryExpr(unaryExpr.setExpr(this.walk(expr.asUnaryExpr().getExpr(), env)));
         }
         else if (expr.isBinaryExpr()) {
            SqlBinaryOpExpr binaryExpr = expr.asBinaryExpr();
            binaryExpr = binaryExpr.setExpr1(this.walk(expr.asBinaryExpr().getExpr1(), env));
            binaryExpr = binaryExpr.setExpr2(this.walk(expr.asBinaryExpr().getExpr2(), env));
            newExpr = SqlExpr.createBinaryExpr(binaryExpr);
         }
         else if (expr.isPredicate()) {
            newExpr = SqlExpr.createPredicate(this.walk(expr.asPredicate(), env));
         }
         else if (expr.isCaseSimple()) {
            newExpr = SqlExpr.createCaseSimple(this.walk(expr.asCaseSimple(), env));
         }
         else if (expr.isCaseSearched()) {
            newExpr = SqlExpr.createCaseSearched(this.walk(expr.asCaseSearched(), env));
         }
         else if (expr.isPrior()) {
            newExpr = SqlExpr.createPrior(this.walk(expr.asPrior(), env));
         }
         else if (expr.isLevel()) {
            newExpr = expr;
         }
         else if (expr.isPath()) {
            // Only the inner expression of a path is walked; the rest of the path node is kept.
            SqlPathExpr pathExpr = expr.asPath();
            pathExpr = pathExpr.setExpr(this.walk(pathExpr.getExpr(), env));
            newExpr = SqlExpr.createPath(pathExpr);
         }
         else {
            throw Err.errM(expr);
         }
         
         return newExpr;
      }
      
      /// <summary>
      /// Each rule's result and condition are walked and put back at the same index. The ELSE
      /// branch is optional and walked only when present.
      /// </summary>
      private CaseSearchedExpr walk(CaseSearchedExpr expr, StmtEnv env) {
         CaseSearchedRules rules = expr.getRules();
         for (int size = rules.size(), i = 0; i < size; i++) {
            CaseSearchedRule caseRule = rules.get(i);
            caseRule = caseRule.setResult(this.walk(caseRule.getResult(), env));
            caseRule = caseRule.setWhen(this.walk(caseRule.getWhen(), env));
            rules = rules.put(i, caseRule);
         }
         
         expr = expr.setRules(rules);
         SqlExpr elseResult = expr.tryGetElseResult();
         if (elseResult != null) {
            expr = expr.setElseResult(this.walk(elseResult, env));
         }
         
         return expr;
      }
      
      /// <summary>
      /// Same as the searched form, except that the input expression is walked first.
      /// </summary>
      private CaseSimpleExpr walk(CaseSimpleExpr expr, StmtEnv env) {
         expr = expr.setInput(this.walk(expr.getInput(), env));
         CaseSimpleRules rules = expr.getRules();
         for (int size = rules.size(), i = 0; i < size; i++) {
            CaseSimpleRule caseRule = rules.get(i);
            caseRule = caseRule.setWhen(this.walk(caseRule.getWhen(), env));
            caseRule = caseRule.setResult(this.walk(caseRule.getResult(), env));
            rules = rules.put(i, caseRule);
         }
         
         expr = expr.setRules(rules);
         SqlExpr elseResult = expr.tryGetElseResult();
         if (elseResult != null) {
            expr = expr.setElseResult(this.walk(elseResult, env));
         }
         
         return expr;
      }
      
      /// <summary>
      /// Scalar subqueries get a fresh walker over the current env, so their columns can resolve
      /// against the outer query's aliases as well as their own.
      /// </summary>
      private ScalarQuery walk(ScalarQuery query, StmtEnv env) {
         ScalarQuery newScalarQuery = query.setQueryExpr(new StatementWalker(visitor).walk(query.getQueryExpr(), env));
         return newScalarQuery;
      }
      
      private SqlExprs walk(SqlExprs exprs, StmtEnv env) {
         for (int size = exprs.size(), i = 0; i < size; i++) {
            exprs = exprs.put(i, this.walk(exprs.get(i), env));
         }
         
         return exprs;
      }
      
      /// <summary>
      /// Each predicate form has its operand expressions walked in the current env; negations,
      /// conjunctions and alternatives recurse through their own overloads.
      /// </summary>
      private Predicate walk(Predicate pred, StmtEnv env) {
         Predicate newPred;
         if (pred.isExpr()) {
            newPred = Predicate.createExpr(this.walk(pred.asExpr(), env));
         }
         else if (pred.isNegation()) {
            newPred = Predicate.createNegation(this.walk(pred.asNegation(), env));
         }
         else if (pred.isConjunction()) {
            newPred = Predicate.createConjunction(this.walk(pred.asConjunction(), env));
         }
         else if (pred.isAlternative()) {
            newPred = Predicate.createAlternative(this.walk(pred.asAlternative(), env));
         }
         else if (pred.isComparision()) {
            // Comparisons walk the left operand before the right.
            CmpPredicate cmpPred = pred.asComparision();
            cmpPred = cmpPred.setExpr1(this.walk(cmpPred.getExpr1(), env));
            cmpPred = cmpPred.setExpr2(this.walk(cmpPred.getExpr2(), env));
            newPred = Predicate.createComparision(cmpPred);
         }
         else if (pred.isStringLike()) {
            // Only the string side of LIKE is walked; the pattern is kept as it is.
            LikePredicate likePred = pred.asStringLike();
            newPred = Predicate.createStringLike(likePred.setStringExpr(this.walk(likePred.getStringExpr(), env)));
         }
         else if (pred.isBetween()) {
            // All three parts of BETWEEN are walked in the same env.
            BetweenPredicate betweenPred = pred.asBetween();
            betweenPred = betweenPred.setExpr(this.walk(betweenPred.getExpr(), env));
            betweenPred = betweenPred.setLowBound(this.walk(betweenPred.getLowBound(), env));
            betweenPred = betweenPred.setHighBound(this.walk(betweenPred.getHighBound(), env));
            newPred = Predicate.createBetween(betweenPred);
         }
         else if (pred.isCheckNull()) {
            CheckNullPredicate checkNullPred = pred.asCheckNull();
            newPred = Predicate.createCheckNull(checkNullPred.setExpr(this.walk(checkNullPred.getExpr(), env)));
         }
         else if (pred.isBelongsTo()) {
            // The tested expression is walked first, then the target set, which is either a
            // subquery or an expression list.
            InPredicate inPred = pred.asBelongsTo();
            inPred = inPred.setExpr(this.walk(inPred.getExpr(), env));
            inPred = inPred.setTargetSet(this.walk(inPred.getTargetSet(), env));
            newPred = Predicate.createBelongsTo(inPred);
         }
         else if (pred.isExists()) {
            newPred = Predicate.createExists(this.walk(pred.asExists(), env));
         }
         else if (pred.isCmpMany()) {
            // A multi-row comparison walks its left expression, then its subquery.
            CmpManyPredicate cmpPred = pred.asCmpMany();
            cmpPred = cmpPred.setExpr(this.walk(cmpPred.getExpr(), env));
            cmpPred = cmpPred.setSubQuery(this.walk(cmpPred.getSubQuery(), env));
            newPred = Predicate.createCmpMany(cmpPred);
         }
         else {
            throw Err.errM(pred);
         }
         
         return newPred;
      }
      
      /// <summary>
      /// Walks a restricted subquery with a fresh walker over the current env, so it sees the outer
      /// aliases beneath its own new scope.
      /// </summary>
      private RestrictedSelectStmt walk(RestrictedSelectStmt query, StmtEnv env) {
         RestrictedSelectStmt newRestrictedSelect = query.setQueryExpr(new StatementWalker(visitor).walk(query.getQueryExpr(), env));
         return newRestrictedSelect;
      }
      
      private InPredicateSetExpr walk(InPredicateSetExpr targetSet, StmtEnv env) {
         InPredicateSetExpr newTarSet;
         if (targetSet.isSubQuery()) {
            // A subquery target goes through the restricted-subquery walk, and an expression list
            // is walked item by item.
            newTarSet = InPredicateSetExpr.createSubQuery(this.walk(targetSet.asSubQuery(), env));
         }
         else if (targetSet.isExprList()) {
            newTarSet = InPredicateSetExpr.createExprList(this.walk(targetSet.asExprList(), env));
         }
         else {
            throw Err.errM(targetSet);
         }
         
         return newTarSet;
      }
      
      private SqlExprList walk(SqlExprList list, StmtEnv env) {
         for (int size = list.size(), i = 0; i < size; i++) {
            list = list.put(i, this.walk(list.get(i), env));
         }
         
         return list;
      }
      
      private PredicateList walk(PredicateList list, StmtEnv env) {
         for (int size = list.size(), i = 0; i < size; i++) {
            list = list.put(i, this.walk(list.get(i), env));
         }
         
         return list;
      }
   }
}
