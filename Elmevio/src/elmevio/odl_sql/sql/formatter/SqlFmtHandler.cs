/*
 * Writer with one method per SQL node kind, from predicates and expressions up to whole queries
 * and statements, plus a parameter given as a string.
 */
namespace elmevio.odl_sql.sql.formatter
{
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.odl_sql.sql.types;
	
	[JavaInterface()]
	[JavaFlags(0x608)]
	public interface SqlFmtHandler
	{
		void writePredicate(Predicate predicate);
		
		void writeExpr(SqlExpr expr);
		
		void writeQuery(QueryExpr query);
		
		void writeParam(string param);
		
		void writeStmt(SelectStmt stmt);
	}
}
