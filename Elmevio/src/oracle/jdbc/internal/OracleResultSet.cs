/*
 * Extends the public Oracle result set with two internal calls: one ties closing the statement to
 * closing the result set, and one reports the index of the first user column.
 */
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.jdbc.@internal
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleResultSet;")]
	public interface OracleResultSet : oracle.jdbc.OracleResultSet
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  closeStatementOnClose();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFirstUserColumnIndex();
	}
}
