/*
 * Rewrites column references of one table alias into constants taken from a single row, so the
 * statement carries known values. Other aliases, aliases that the environment reports as covered,
 * and columns absent from the row all stay column references.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	using System;

	using elmevio.odl_sql.sql.types;
	using elmevio.odl_sql.engine.impl.virtualdriver.types;

public class SubsitutorVisitor : StatementVisitor
	{
		private readonly System.String table;
		private readonly RowDict row;
		
		public SubsitutorVisitor(System.String table, RowDict row)
{
			
			this.table = table;
			this.row = row;
		}
		
		public virtual SqlExpr visit(System.String tableAlias, System.String colName, StmtEnv env)
{
			
			SqlExpr result = SqlExpr.mkColumn(colName, tableAlias);
			if (StmtEnvUtil.isNotCovered(env, tableAlias) && tableAlias.Equals(table))
			{
				
				SqlScalar valueOrNull = row.tryGet(colName);
				if (valueOrNull != null)
{
					
					System.String value = valueOrNull.tryGetValue();
					// A missing value is emitted as the text null, as a string or other constant
					// depending on the value's string flag.
					if (value == null)
{
						
						value = "null";
					}
					result = this.getConst(value, valueOrNull.getIsString());
				}
			}
			return result;
		}
		
		private SqlExpr getConst(System.String value, System.Boolean isString)
{
			
			SqlExpr result;
			if (isString)
{
				
				result = SqlExpr.createConstant(SqlConstant.createStringValue(value));
			}
			else
			{
				
				result = SqlExpr.createConstant(SqlConstant.createOtherValue(value));
			}
			return result;
		}
	}
}
