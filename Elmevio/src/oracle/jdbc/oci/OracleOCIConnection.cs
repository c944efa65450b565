/*
 * Adds OCI-specific behaviour to a driver connection that may belong to an OCI connection pool.
 * Handing out the native connection id through getConnectionId marks the connection as aliased,
 * and from then on close does nothing. A normal close runs the base close and then reports the
 * connection to the pool set by setConnectionPool. passwordChange logs on again through the same
 * DBAccess and passes the new password in a property. Every public method shown is synchronized on
 * the instance.
 */
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;

using oracle.jdbc.driver;

namespace oracle.jdbc.oci
{
    public class OracleOCIConnection : oracle.jdbc.driver.OracleConnection
	{
		public static readonly string NEW_PASSWORD;
		private oracle.jdbc.pool.OracleOCIConnectionPool m_connection_pool;
		private bool m_is_pool;
		/// <summary>
		/// Set once the connection id has been handed out; it is never cleared, so close becomes a
		/// no-op for good.
		/// </summary>
		private bool m_aliasing;
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public OracleOCIConnection(oracle.jdbc.dbaccess.DBAccess access, string url, string user, string password, string databaseName, java.util.Properties info) : base(access, url, user, password, databaseName, info)
		{
		  this.m_is_pool = false;
		  this.m_aliasing = false;
		}
	  
		[MethodImpl(MethodImplOptions.Synchronized)]
	  [JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual sbyte[] getConnectionId()
		{
		  // db_access is assumed to be the OCI implementation; any other DBAccess makes this cast
		  // fail.
		  sbyte[] connectionId = ((oracle.jdbc.oci8.OCIDBAccess)(object)this.db_access).getConnectionId();
		  this.m_aliasing = true;
		  return connectionId;
		}
	  
		[MethodImpl(MethodImplOptions.Synchronized)]
	  [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
	  public virtual void passwordChange(string user, string oldPassword, string newPassword)
		{
		  java.util.Properties properties = new java.util.Properties();
		  ((java.util.Hashtable)properties).put("OCINewPassword", newPassword);
		  this.db_access.logon(user, oldPassword, this.database, properties);
		}
	  
		[MethodImpl(MethodImplOptions.Synchronized)]
	  [JavaThrownExceptions("1;java/sql/SQLException;")]
	  public override void close()
		{
		  // An already closed or aliased connection returns early, so the pool is not told twice
		  // and an aliased id stays usable.
		  if (this.closed || this.m_aliasing) {
			return;
		  }
		  base.close();
		  // The pool is dereferenced unconditionally, so setConnectionPool must have run before a
		  // non-aliased close.
		  this.m_connection_pool.connectionClosed(this);
		}
	  
		[MethodImpl(MethodImplOptions.Synchronized)]
	  public virtual void setConnectionPool(oracle.jdbc.pool.OracleOCIConnectionPool pool)
		{
		  this.m_connection_pool = pool;
		}
	  
		[MethodImpl(MethodImplOptions.Synchronized)]
	  [JavaThrownExceptions("1;java/sql/SQLException;")]
	  public override void setStmtCacheSize(int size, bool clearMetaData)
		{
		  base.setStmtCacheSize(size, clearMetaData);
		}

        #region Static initialiser
        static OracleOCIConnection()
        {
            // Forces the base connection class's static initialiser to run before this class's
            // static state is set.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OracleConnection).TypeHandle);
            OracleOCIConnection.NEW_PASSWORD = "OCINewPassword";
        }
        #endregion
    }
}
