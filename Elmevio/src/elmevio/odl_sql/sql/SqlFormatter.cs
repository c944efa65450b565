/*
 * Static facade whose methods each pass a select or procedure-execution statement straight to the
 * matching SqlStmtFormatter method. The results are plain SQL text, a JDBC query, an
 * Oracle-specific JDBC query, or an exec string.
 */
using elmevio.odl_sql.sql.formatter;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql {
    public class SqlFormatter {
        public static string getSqlString(SelectStmt stmt) {
            string ret = SqlStmtFormatter.getSqlString(stmt);
            return ret;
        }

        public static JDBCQuery getJDBCQuery(SelectStmt stmt) {
            JDBCQuery ret = SqlStmtFormatter.getJDBCQuery(stmt);
            return ret;
        }

        public static JDBCQuery getOracleJDBCQuery(SelectStmt stmt) {
            JDBCQuery ret = SqlStmtFormatter.getOracleJDBCQuery(stmt);
            return ret;
        }

        public static string getExecString(ProcExecStmt stmt) {
            string ret = SqlStmtFormatter.getExecString(stmt);
            return ret;
        }
    }
}
