/*
 * Declares extra per-column metadata for the attributes of a structured type, on top of the Oracle
 * result-set metadata, and every member may throw SQLException.
 */
using System;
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
namespace oracle.jdbc
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleResultSetMetaData;")]
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StructMetaData : OracleResultSetMetaData
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getAttributeJavaName(int column);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getOracleColumnClassName(int column);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isInherited(int column);
		
		/// <summary>
		/// Unlike the other three members, it takes no column index, so it gives one count for the
		/// whole type.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getLocalColumnCount();
	}
}
