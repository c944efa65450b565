/*
 * Extends the standard DataSource with management of pooled connections: one call hands a pooled
 * connection back for reuse, one closes a pooled connection, and close shuts the cache down. Each
 * may throw SQLException.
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
namespace oracle.jdbc.pool
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;javax/sql/DataSource;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleConnectionCache : javax.sql.DataSource
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  reusePooledConnection(javax.sql.PooledConnection param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  closePooledConnection(javax.sql.PooledConnection param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  close();
	}
}
