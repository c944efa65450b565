using System;
using System.Runtime.CompilerServices;

using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using com.ms.vjsharp.util;
namespace oracle.jdbc.xa.client
{
	/// <summary>
	/// -------------------------
	/// * OracleXAHeteroCloseCallback
	/// -------------------------
	/// 
	/// A clone of OracleCloseCallback.
	/// 
	///		This is the callback object for closing a XA connection.
	///		When you want to provide a close callback with a connection, you
	///		should implement this interface and set the OracleConnection.CloseCallback
	///		to an object of this type.
	/// -------------------------
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/driver/OracleCloseCallback;")]
	public class OracleXAHeteroCloseCallback : oracle.jdbc.driver.OracleCloseCallback
	{

		/// <summary>
		/// ------------------------
		/// * beforeClose * 
		/// ------------------------
		///
		///		This function is called right before a connection is closed.
		///
		///		Parameters
		///			cc - The connection object that's closing
		///			cb_arg - The callback arg that you registered with the method if any
		///
		///		Returns
		///			Nothing.
		///
		///		Errors
		///			A SQLException should be thrown if there is an error.
		///
		/// ------------------------
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  beforeClose(oracle.jdbc.driver.OracleConnection cc, System.Object cb_arg)
		{
		}

		/* NATIVE methods */

		[com.ms.vjsharp.cor.JavaFlags(258)]
		private  int do_xa_close(string str_xaCloseString, int rmid, int flags, int x_session)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static") ;
		}

		/// <summary>
		/// ------------------------
		/// * afterClose * 
		/// ------------------------
		/// 
		///		This function is called right after a connection is closed.
		/// 
		///		Parameters
		///			cb_arg - The callback arg that you registered with the method if any
		/// 
		///		Returns
		///			Nothing.
		///
		///		Errors
		///			A SQLException should be thrown if there is an error.
		///
		/// ------------------------
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  afterClose(System.Object cb_arg)
		{
			// cb_arg must be the OracleXAHeteroConnection that was registered; any other type
			// throws an InvalidCastException that the catch below does not handle.
			int rmid = ((OracleXAHeteroConnection) cb_arg).getRmid();
			String xaCloseString = ((OracleXAHeteroConnection) cb_arg).getXaCloseString();
			try
			{
				int rc = do_xa_close(xaCloseString, rmid, 0, 0);
				if (rc != 0)
				{
					// A nonzero native result is negated before it is reported. Example: -1234 is
					// reported as SQL error 1234.
					int errorNum = -1 * rc;
					DBError.throwSqlException(errorNum, null);
				}

			}
			catch (java.sql.SQLException e)
			{
				/* we'll just ignore this, since this is being close,                */
				/* no need to throw any error if this fails */
			}
			return;
		}
	}
}
