/*
 * A statement visitor that rewrites column references. When a reference's table alias is not
 * covered by the current statement environment and the change map has an entry for that alias and
 * column, the visitor returns the mapped column under the new alias. Every other reference is
 * rebuilt with its original alias and name.
 */
using com.ms.vjsharp.cor;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
    [JavaInterfaces("1;elmevio/odl_sql/engine/impl/virtualdriver/helpers/StatementVisitor;")]
    public class ColNamesSubstituteVisitor: StatementVisitor
    {
        private readonly ColsChangeMap colsChangeMap;
        
        private readonly string newTableAlias;
        
        public ColNamesSubstituteVisitor(ColsChangeMap colsChangeMap, string newTableAlias)
        {
            this.colsChangeMap = colsChangeMap;
            this.newTableAlias = newTableAlias;
        }
        
        public virtual SqlExpr visit(string tableAlias, string colName, StmtEnv env)
        {
            // Example: with map {t: {a -> x}} and new alias n, reference t.a becomes n.x, and t.b
            // stays t.b. When isNotCovered is false, the reference is left untouched.
            if (StmtEnvUtil.isNotCovered(env, tableAlias))
            {
                StringMap cols = this.colsChangeMap.tryGet(tableAlias);
                if (cols != null)
                {
                    string newColName = cols.tryGet(colName);
                    if (newColName != null)
                    {
                        tableAlias = this.newTableAlias;
                        colName = newColName;
                    }
                }
            }
            // Reached in every case, so the visitor always returns a freshly built column
            // expression, whether or not it was rewritten.
            SqlExpr result = SqlExpr.mkColumn(colName, tableAlias);
            return result;
        }
    }
}
