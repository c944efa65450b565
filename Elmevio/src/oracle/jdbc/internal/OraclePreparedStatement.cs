/*
 * Combines the public Oracle prepared statement and the internal statement interface into one
 * type, and adds a single switch for checking bind types.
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
	
	[com.ms.vjsharp.cor.JavaInterfaces("2;oracle/jdbc/OraclePreparedStatement;oracle/jdb" +
		"c/internal/OracleStatement;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OraclePreparedStatement : oracle.jdbc.OraclePreparedStatement, OracleStatement
	{
		void  setCheckBindTypes(bool flag);
	}
}
