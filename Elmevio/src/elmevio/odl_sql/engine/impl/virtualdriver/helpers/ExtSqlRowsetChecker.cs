/*
 * Formats query results and table references as text. A rowset prints one line per row with cells
 * separated by a tab and a bar, and a table reference prints its alias and then a description
 * chosen by the table kind. check returns the rowset it is given.
 */
using System;

using StringBuffer = java.lang.StringBuffer;

using elmevio.odl_sql.sql;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

using Err = ocean.common.Err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
    public class ExtSqlRowsetChecker
    {
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public static ExtSqlRowsetElem check(ExtSqlRowsetElem rowset)
        {
            return rowset;
        }
        public static void write(ColNames cols)
        {
        }
        /// <summary>
        /// Every row, including the last, is followed by a newline, and an empty rowset gives an
        /// empty string.
        /// </summary>
        public static String print(SqlRowset ret)
        {
            StringBuffer sb = new StringBuffer();
            for (int i = 0, n = ret.size(); i < n; i++)
            {
                print(ret.get(i), sb);
                sb.append("\n");
            }
            return sb.ToString();
        }
        private static void print(SqlRow row, StringBuffer sb)
        {
            for (int i = 0, n = row.size(); i < n; i++)
            {
                sb.append(row.get(i).tryGetValue());
                // The separator goes only between cells. For example, cells 1 and x print as "1
                // \t| x", and a row with no cells prints nothing.
                if ((i + 1) < n)
                {
                    sb.append(" \t| ");
                }
            }
        }
        public static String print(SqlRow row)
        {
            StringBuffer sb = new StringBuffer();
            print(row, sb);
            return sb.ToString();
        }
        public static String print(TableAliasExpr tableExpr)
        {
            StringBuffer sb = new StringBuffer();
            // A missing alias prints as the word null. The table description follows on the next
            // line, and a table kind not handled here raises an error.
            sb.append("Alias: " + (tableExpr.tryGetAlias() ?? "null") + "\n");
            TableExpr table = tableExpr.getTable();
            if (table.isTableName())
            {
                sb.append("Table: " + table.asTableName());
            }
            else if (table.isWhereTable())
            {
                WhereTable wt = table.asWhereTable();
                sb.append("Where table:" + wt.getTableName());
            }
            else if (table.isDerivedTable())
            {
                SelectStmt q = table.asDerivedTable();
                sb.append("Supquery: " + SqlFormatter.getSqlString(q));
            }
            else if (table.isUserFunction())
            {
                sb.append("User function: " + table.asUserFunction().getName());
            }
            else
            {
                throw Err.errM(table);
            }
            return sb.ToString();
        }
        public static void write(TableSource ts)
        {
        }
        public static void printStmt(SelectStmt stmt)
        {
        }
    }
}
