/*
 * Declares a value that maps itself to a SQL type: it names that type, fills itself from an
 * SQLInput given a string, and writes itself to an SQLOutput.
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
namespace oracle.jdbc2
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SQLData
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getSQLTypeName();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  readSQL(SQLInput param0, System.String param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeSQL(SQLOutput param0);
	}
}
