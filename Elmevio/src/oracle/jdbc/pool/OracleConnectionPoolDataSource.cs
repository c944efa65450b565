namespace oracle.jdbc.pool
{
	using System;
	using System.Windows.Forms;
	using oracle.jdbc.dbaccess;
	using oracle.jdbc.driver;
	using java.sql;
	using javax.sql;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	/// <summary>
	/// <P>OracleConnectionPoolDataSource is a factory for creating PooledConnection
	/// objects. An object that implements this interface will typically
	/// be registered with a JNDI naming service directory. When requesting
	/// a connection, the application will need to use an objects that
	/// implements the ConnectionPoolDataSource  interface.</P>
	///</summary>
	[JavaInterfaces("1;javax/sql/ConnectionPoolDataSource;")]
	public class OracleConnectionPoolDataSource : OracleDataSource, ConnectionPoolDataSource
	{
		/// <summary>
		/// <P>Create an Oracle specific instance of OracleConnectionPoolDataSource.
		/// This datasource can generate connection instances of type
		/// javax.sql.PooledConnection.</P>
		/// </summary>
		public OracleConnectionPoolDataSource() //throws java.sql.SQLException
		{
			// Names this data source kind; subclasses set their own name in the same way.
			m_dataSourceName = "OracleConnectionPoolDataSource";
		}
	
		/// <summary>
		/// <P>Create a PooledConnection object (page 456 in JDBC2.0 Standard Ext.  is
		/// the specification).</P>
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">any exception caused when creating a physical connection</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual PooledConnection getPooledConnection() //throws SQLException
		{
			// Uses the credentials stored on this data source.
			return getPooledConnection(m_user, m_password);
		}

		/// <summary>
		/// <P>Create a PoolConnection object (page 456 in JDBC2.0 Standard Ext. is
		/// the specification).</P>
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">any exception caused when creating a physical connection</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual PooledConnection getPooledConnection(String user, String password) //throws SQLException
		{
			// Passes m_url back in as the url argument; the overload that takes a url stores it
			// into m_url before connecting.
			Connection conn = getPhysicalConnection(m_url, user, password);
			// Each call opens a new physical connection and wraps it; no connection is reused
			// here.
			OraclePooledConnection opc = new OraclePooledConnection(conn);

			return opc;
		}

		/// <summary>
		/// Gets a physical connection with the information in the datasource.
		/// No connection bookkeeping is done (i.e.: this connection is not
		/// reused or related to other connections).
		/// Useful for objects that connect to the database outside the bounds of a
		/// connection cache.
		/// </summary>
		/// <returns> the physical connection</returns>
		/// <exception cref="java.sql.SQLException">if a database or datasource error occurs</exception>
		public virtual Connection getPhysicalConnection() //throws SQLException
		{
			return base.getConnection(m_user, m_password);
		}

		/// <summary>
		/// Gets a physical connection with the information in the datasource.
		/// No connection bookkeeping is done (i.e.: this connection is not
		/// reused or related to other connections).
		/// Useful for objects that connect to the database outside the bounds of a
		/// connection cache.
		/// </summary>
		/// <returns> the physical connection</returns>
		/// <exception cref="java.sql.SQLException">if a database or datasource error occurs</exception>
		public virtual Connection getPhysicalConnection(String url, String user, String password) //throws SQLException
		{
			// The url is stored on this data source before connecting, so it persists and is used
			// by every later connection made through this instance.
			m_url = url;
			return base.getConnection(user, password);
		}

		/// <summary>
		/// Gets a physical connection with the information in the datasource.
		/// No connection bookkeeping is done (i.e.: this connection is not
		/// reused or related to other connections).
		/// Useful for objects that connect to the database outside the bounds of a
		/// connection cache.
		/// </summary>
		/// <returns>the physical connection</returns>
		/// <exception cref="java.sql.SQLException">if a datasource or database error occurs</exception>
		public virtual Connection getPhysicalConnection(String user, String password) //throws SQLException
		{
			// Connects with the url already stored on this data source.
			return base.getConnection(user, password);
		}
	}
}
