/*
 * Converts between typed argument lists and plain expression lists, so expressions can be checked
 * and rewritten without their types. fromSqlExprs pairs the i-th expression with the type at the
 * same index in baseArgs, so args must not be longer than baseArgs.
 */
using com.ms.vjsharp.util;


using elmevio.odl_sql.sql.types;

using JavaExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	public class FunctionArgsHelper {
		public static SqlExprs toSqlExprs(TypedSqlExprs args) {
			int i;
			SqlExprs list;
			list = SqlExprs.EMPTY;

			for (i = 0; i < args.size(); i++) {
				list = list.add(args.get(i).getExpr());
			}

			return list;
		}

		public static TypedSqlExprs fromSqlExprs(SqlExprs args, TypedSqlExprs baseArgs) {
			int i;
			TypedSqlExprs list;
			list = TypedSqlExprs.EMPTY;

			for (i = 0; i < args.size(); i++) {
				list = list.add(TypedSqlExpr.create(args.get(i), baseArgs.get(i).getType()));
			}

			return list;
		}
	}
}
