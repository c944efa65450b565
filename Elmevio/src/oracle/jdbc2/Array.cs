/*
 * Declares access to a SQL array value: the name and code of its base type, and its elements
 * either as one object or as a result set.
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
	public interface Array
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getBaseTypeName();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getBaseType();
		
		/// <summary>
		/// getArray and getResultSet each come in four forms: the whole array or a slice given by a
		/// start index and a count, each with or without a Dictionary type map.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.Object getArray();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.Object getArray(Dictionary param0);
		
		/// <summary>
		/// The start index is a long while the count is an int, so a slice can begin far into the
		/// array but its length stays within the int range.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.Object getArray(long param0, int param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.Object getArray(long param0, int param1, Dictionary param2);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getResultSet();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getResultSet(Dictionary param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getResultSet(long param0, int param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getResultSet(long param0, int param1, Dictionary param2);
	}
}
