/*
 * Walks a statement and records, per table alias, each referenced column name; aliases the
 * statement environment covers are skipped. getResult returns the accumulated map used to build
 * select lists.
 */
using System;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{

	public class UsedColsVisitor : StatementVisitor
	{
		private UsedCols usedCols;

		public UsedColsVisitor():base()
		{
			usedCols = UsedCols.EMPTY;

		}

		/// <summary>
		/// Each name is stored as both key and value, so repeated references collapse.
		/// </summary>
		public virtual SqlExpr visit(String tableAlias, String colName, StmtEnv env)
		{
			if(StmtEnvUtil.isNotCovered(env,tableAlias)){
				StringMap tmpUsedCols = usedCols.tryGet(tableAlias);
				if(tmpUsedCols==null){
					tmpUsedCols = StringMap.EMPTY;
				}
				tmpUsedCols = tmpUsedCols.put(colName, colName);
				usedCols = usedCols.put(tableAlias, tmpUsedCols);
			}

			SqlExpr ret = SqlExpr.createColumn(ColumnExpr.create(colName, tableAlias));

			return ret;
		} // end of visit

		public virtual UsedCols getResult()
		{
			UsedCols tmp = this.usedCols;

			return tmp;
		} // end of getResult


	}
}
