using System;
using com.ms.vjsharp.util;
using javax.transaction.xa;

namespace oracle.jdbc.xa.client
{
	/// <summary>
	/// 
	/// * OracleXAResource
	/// 
	/// Refer to javax.transaction.xa.XAResource.java
	/// 
	/// </summary>
	public class OracleXAResource : oracle.jdbc.xa.OracleXAResource
	{
		private short m_version;



  		/// <summary>
		/// 
		/// -----------------------------------------------
		/// ** getSerializedBytes 
		/// -----------------------------------------------
		/// </summary>
		private static sbyte[] getSerializedBytes(Xid xid)
		{
			try
			{
				// A serialization failure returns null instead of throwing, so callers must check
				// for null.
				return oracle.jdbc.oracore.Util.serializeObject(xid);
					
			}
			catch (java.io.IOException io_ex)
			{
				return null;
			}
		}

		/// <summary>
		/// 
		/// -----------------------------------------------
		/// *** constructors ***
		/// ----------------------------------------------- 
		/// </summary>
		
		public OracleXAResource() : base()
		{
		}


		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAResource(java.sql.Connection conn) : base(conn)
		{
			try
			{
				// If getting the version fails, m_version stays 0, and the version check below
				// then rejects the connection.
				this.m_version = ((oracle.jdbc.driver.OracleConnection) conn).getVersionNumber();
			}
			catch (java.sql.SQLException ec)
			{
				
			}
			
			// Only database versions of 8160 or higher are accepted; lower versions fail with
			// XAER_PROTO.
			if (this.m_version < 8160)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_PROTO);
				throw obj;
			}
		}
		
		/// <summary>
		/// The _816 statements take the Xid as three parts plus flags; each has a _post_816
		/// companion that takes a single argument.
		/// </summary>
		private static String xa_start_816 = 
							"begin " +
							" dbms_xa.xa_start_816(DBMS_XA_XID_816(?,?,?),?);" + 
							" sys.dbms_system.read_ev('KXA', ?);" + 
							" end;";
		private static String xa_start_post_816 = 
							"begin " +
							" dbms_xa.xa_start_post_816(?);" + 
							" end;";

		private static String xa_end_816 = 
							"begin " +
							" dbms_xa.xa_end_816(DBMS_XA_XID_816(?,?,?),?);" + 
							" sys.dbms_system.read_ev('KXA', ?);" + 
			"end;";
		private static String xa_end_post_816 = 
							"begin " +
							" dbms_xa.xa_end_post_816(?);" + 
							" end;";

		private static String xa_commit_816 = 
							"begin " +
							" dbms_xa.xa_commit_816(DBMS_XA_XID_816(?,?,?),?);" + 
							" sys.dbms_system.read_ev('KXA', ?);" + 
							" end;";
		private static String xa_commit_post_816 = 
							"begin " +
							" dbms_xa.xa_commit_post_816(?);" + 
							" end;";

		private static String xa_prepare_816 = 
							"begin " +
							" dbms_xa.xa_prepare_816(DBMS_XA_XID_816(?,?,?),?);" +
							" sys.dbms_system.read_ev('KXA', ?);" + 
							" end;";
		private static String xa_prepare_post_816 = 
							"begin " +
							" dbms_xa.xa_prepare_post_816;" + 
							" :1 := dbms_xa_t.XA_OK;" + 
							" end;";

		private static String xa_rollback_816 = 
							"begin " +
							" dbms_xa.xa_rollback_816(DBMS_XA_XID_816(?,?,?),?);" + 
							" sys.dbms_system.read_ev('KXA', ?);" + 
			" end;";

		private static String xa_rollback_post_816 = 
							"begin " +
							" dbms_xa.xa_rollback_post_816(?);" +
							" end;";

		private static String xa_forget_816 = 
							"begin " +
							" dbms_xa.xa_forget_816(DBMS_XA_XID_816(?,?,?));" +
							" end;";

		private static String xa_forget_post_816 = 
							"begin " +
							" dbms_xa.xa_forget_post_816(?);" + 
							" end;";

	}
}
