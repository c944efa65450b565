/*
 * Declares what a statement exposes to a scrollable result set: its connection, binds, SQL text,
 * result cache, auto-refetch flag and maximum field size, plus a call for when the result set
 * closes.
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
namespace oracle.jdbc.driver
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaFlags(512)]
	public interface ScrollRsetStatement
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection();
		
		/// <summary>
		/// The result set calls this on its statement to report that it has closed, and like every
		/// member here it may throw SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  notify_close_rset();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc.dbaccess.DBDataSet getBinds();
		
		/// <summary>
		/// The revised SQL text and the original SQL text are exposed separately, so an implementer
		/// has to keep both.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getRevisedSql();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getOriginalSql();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		OracleResultSetCache getResultSetCache();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  setAutoRefetch(bool autoRefetch);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool getAutoRefetch();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getMaxFieldSize();
	}
}
