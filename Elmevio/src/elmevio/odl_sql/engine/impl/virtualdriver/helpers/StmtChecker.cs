/*
 * Decides whether all of a SELECT statement's FROM sources can be handled, and how many leading
 * table slots a FROM clause needs to cover its unsupported sources. Plain table names pass, and
 * joins pass when both sides pass. Derived tables are checked recursively, and user functions pass
 * only when they are functions, not procedures, whose arguments all pass. An expression passes
 * only when it is a constant. Only FROM is examined, so WHERE and the select list never affect the
 * result.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
   using elmevio.odl_sql.sql.types;
   using ocean.common;
   
   public class StmtChecker {
      public static bool isSupportedStmt(SelectStmt stmt) {
         bool valid = checkStandardStmt(stmt);
         return valid;
      }
      
      private static bool checkStandardStmt(SelectStmt stmt) {
         bool valid = checkQueryExpr(stmt.getQueryExpr());
         return valid;
      }
      
      private static bool checkQueryExpr(QueryExpr queryExpr) {
         bool valid;
         if (queryExpr.isSelect()) {
            valid = isSupportedStmt(queryExpr.asSelect());
         }
         else if (queryExpr.isUnion()) {
            throw Err.err("not implemented");
         }
         else {
            throw Err.errM(queryExpr);
         }
         
         return valid;
      }
      
      /// <summary>
      /// A query with no FROM is supported; otherwise the loop stops at the first unsupported
      /// source.
      /// </summary>
      private static bool isSupportedStmt(QuerySpec spec) {
         FromClause from = spec.tryGetFrom();
         bool valid;
         if (from == null) {
            valid = true;
         }
         else {
            valid = true;
            for (int size = from.size(), i = 0; i < size && valid; i++) {
               TableSource source = from.get(i);
               if (!isSupported(source)) {
                  valid = false;
               }
            }
         }
         
         return valid;
      }
      
      private static bool isSupported(TableSource ts) {
         bool valid;
         if (ts.isTable()) {
            valid = isSupported(ts.asTable().getTable());
         }
         else if (ts.isJoinedTable()) {
            bool flag = isSupported(ts.asJoinedTable().getLeft()) && isSupported(ts.asJoinedTable().getRight());
            valid = flag;
         }
         else if (ts.isCrossJoin()) {
            bool flag = isSupported(ts.asCrossJoin().getLeft()) && isSupported(ts.asCrossJoin().getRight());
            valid = flag;
         }
         else {
            throw Err.errM(ts);
         }
         
         return valid;
      }
      
      /// <summary>
      /// A where-table is judged by its condition alone.
      /// </summary>
      public static bool isSupported(TableExpr tExpr) {
         bool valid;
         if (tExpr.isTableName()) {
            valid = true;
         }
         else if (tExpr.isWhereTable()) {
            valid = isSupported(tExpr.asWhereTable().getCondition());
         }
         else if (tExpr.isDerivedTable()) {
            valid = checkStandardStmt(tExpr.asDerivedTable());
         }
         else if (tExpr.isUserFunction()) {
            valid = isSupported(tExpr.asUserFunction());
         }
         else {
            throw Err.errM(tExpr);
         }
         
         return valid;
      }
      
      /// <summary>
      /// Procedures are never supported. A function passes only if every argument's expression
      /// does, so any non-constant argument makes it fail, while a function with no arguments
      /// passes.
      /// </summary>
      private static bool isSupported(UserFunction function) {
         SQLFunctKind kind = function.getKind();
         bool valid;
         if (kind.isFunc()) {
            valid = true;
            TypedSqlExprs args = function.getArgs();
            for (int size = args.size(), i = 0; i < size && valid; i++) {
               if (!isSupported(args.get(i).getExpr())) {
                  valid = false;
               }
            }
         }
         else if (kind.isProc()) {
            valid = false;
         }
         else {
            throw Err.errM(kind);
         }
         
         return valid;
      }
      
      /// <summary>
      /// Only constants pass; every other known expression kind, including parameters and columns,
      /// returns false, and an unknown kind throws.
      /// </summary>
      public static bool isSupported(SqlExpr expr) {
         bool valid;
         if (expr.isConstant()) {
            valid = true;
         }
         else if (expr.isParam() || expr.isKeyword() || expr.isColumn() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isPredicate() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isPrior() || expr.isLevel() || expr.isPath()) {
            valid = false;
         }
         else {
            throw Err.errM(expr);
         }
         
         return valid;
      }
      
      /// <summary>
      /// Returns the combined size of all sources up to and including the last unsupported one, or
      /// 0 when every source is supported. Example: sources of size 2, 1 and 3 with only the second
      /// unsupported give 2 + 1 = 3.
      /// </summary>
      public static int getNeededSize(FromClause from) {
         int size = from.size();
         int remainingTableSpace = 0;
         int lastNotSupported = -1;
         int lastNotSupportedSpace = 0;
         for (int i = 0; i < size; i++) {
            TableSource ts = from.get(i);
            if (!isSupported(ts)) {
               lastNotSupported = i;
               // Records the size of the sources before this one; the running sum continues, so a
               // later unsupported source overwrites this value.
               lastNotSupportedSpace = remainingTableSpace;
            }
            
            remainingTableSpace += FromClauseHelper.getSize(ts);
         }
         
         if (lastNotSupported != -1) {
            TableSource ts = from.get(lastNotSupported);
            lastNotSupportedSpace += FromClauseHelper.getSize(ts);
         }
         
         int res = lastNotSupportedSpace;
         return res;
      }
   }
}
