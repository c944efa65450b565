/*
 * Extends the public Oracle statement with access to column descriptions and a fixed-string flag.
 * describe and getDBDescription may throw SQLException, while the flag's setter and getter declare
 * no exceptions.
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
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleStatement;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleStatement : oracle.jdbc.OracleStatement
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc.dbaccess.DBColumn[] getDBDescription();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  describe();
		
		void  setFixedString(bool fixedString);
		
		bool getFixedString();
	}
}
