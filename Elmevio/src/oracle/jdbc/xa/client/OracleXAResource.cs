/*
 * Drives XA branches through PL/SQL blocks run on the connection. Each operation checks its Xid
 * and flags, then calls callXa, which binds the Xid parts, runs the block and reads back the
 * status it reports. Around that call, start pushes the branch as stacked and end pops it. Commit,
 * prepare, rollback and end first suspend a different stacked branch and resume it afterwards. The
 * transaction mode lives on the OracleConnection and is saved and restored through the base class.
 */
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
		/// <summary>
		/// Server version number from the connection; it stays 0 when reading it fails.
		/// </summary>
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
				return oracle.jdbc.oracore.Util.serializeObject(xid);
					
			}
			catch (java.io.IOException io_ex)
			{
				// A serialization failure gives null, not an exception.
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
				this.m_version = ((oracle.jdbc.driver.OracleConnection) conn).getVersionNumber();
			}
			catch (java.sql.SQLException ec)
			{
				
			}
			
			// A failed getVersionNumber leaves m_version at 0, which this check also rejects, so
			// no instance is returned without a known version of at least 8160.
			if (this.m_version < 8160)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_PROTO);
				throw obj;
			}
		}
		
		/// <summary>
		/// Runs one of the _816 statements on the connection: the Xid's format id, global
		/// transaction id and branch qualifier, then (except for forget) the flags, and the status
		/// that the server's KXA event gives back as an output parameter. Returns that status (0,
		/// XA_OK, for forget). A database error becomes XAException XAER_RMERR.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		private int callXa(String sql, Xid xid, int flags, bool withStatus)
		{
			java.sql.CallableStatement call = null;
			try
			{
				call = this.m_conn.prepareCall(sql);
				call.setInt(1, xid.getFormatId());
				call.setBytes(2, xid.getGlobalTransactionId());
				call.setBytes(3, xid.getBranchQualifier());
				// The forget block has only three placeholders and no status output, so the flags
				// and parameter 5 are not bound.
				if (!withStatus)
				{
					call.execute();
					return 0;
				}
				call.setInt(4, flags);
				call.registerOutParameter(5, java.sql.Types.INTEGER);
				call.execute();
				return call.getInt(5);
			}
			catch (java.sql.SQLException)
			{
				// Any database error, including one from prepareCall, surfaces as XAER_RMERR. The
				// statement is still closed in finally, and a failure to close it is dropped.
				throw new XAException(XAException.XAER_RMERR);
			}
			finally
			{
				try
				{
					if (call != null)
						call.close();
				}
				catch (java.sql.SQLException)
				{
				}
			}
		}

		/// <summary>
		/// Starts work on the branch xid with the same checks of flags and isolation bits as the
		/// heterogeneous resource; the branch is then stacked on this resource.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void start(Xid xid, int flags)
		{
			this.disallowLocalTxnMode(XAException.XAER_PROTO);
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			int isolation = flags & ORAISOLATIONMASK;
			// Isolation bits are split out before the flag checks. For example, TMJOIN |
			// ORATMREADONLY is 0x00200100, giving isolation 0x100 and flags 0x00200000. Both of
			// the next two checks pass, but the third rejects isolation on a join with XAER_INVAL.
			flags &= ~0xFF00;
			// Any flag value with the TMNOMIGRATE bit set passes this check, whatever other bits
			// it carries.
			if (flags != TMNOFLAGS && flags != TMRESUME && flags != TMJOIN && (flags & TMNOMIGRATE) != TMNOMIGRATE)
				throw new XAException(XAException.XAER_INVAL);
			if (isolation != 0 && isolation != ORATMREADONLY && isolation != ORATMREADWRITE && isolation != ORATMSERIALIZABLE)
				throw new XAException(XAException.XAER_INVAL);
			if (isolation != 0 && (flags & (TMRESUME | TMJOIN)) != 0)
				throw new XAException(XAException.XAER_INVAL);
			// The isolation bits are merged back in, so parameter 4 carries them.
			int status = callXa(xa_start_816, xid, flags | isolation, true);
			if (status != XA_OK)
				throw new XAException(status);
			// The branch is stacked, and the connection put in global mode, only after the server
			// reports XA_OK.
			this.push(xid);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void end(Xid xid, int flags)
		{
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			if (flags != TMSUCCESS && flags != TMSUSPEND && flags != TMFAIL && (flags & TMNOMIGRATE) != TMNOMIGRATE)
				throw new XAException(XAException.XAER_INVAL);
			// This requires global mode, else it throws XAER_RMERR. With TMSUCCESS and a different
			// stacked Xid, that branch is suspended and xid is resumed before it is ended. pop
			// then clears the stack and sets no-transaction mode.
			Xid suspended = this.suspendStacked(xid, flags);
			this.pop();
			int status = callXa(xa_end_816, xid, flags, true);
			// resumeStacked sets the saved mode back only when it was no-transaction. It restarts
			// any suspended branch with TMRESUME before the status is checked.
			this.resumeStacked(suspended);
			if (status != XA_OK)
				throw new XAException(status);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void commit(Xid xid, bool onePhase)
		{
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			// This requires local mode to be off, else it throws XAER_RMERR. A different stacked
			// branch is suspended for the call and resumed afterwards, even when the status is an
			// error.
			Xid suspended = this.suspendStacked(xid);
			int status = callXa(xa_commit_816, xid, onePhase ? TMONEPHASE : TMNOFLAGS, true);
			this.resumeStacked(suspended);
			if (status != XA_OK)
				throw new XAException(status);
		}

		/// <summary>
		/// XA_OK or XA_RDONLY; any other status is an XAException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override int prepare(Xid xid)
		{
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			Xid suspended = this.suspendStacked(xid);
			int status = callXa(xa_prepare_816, xid, TMNOFLAGS, true);
			this.resumeStacked(suspended);
			if (status != XA_OK && status != XAException.XA_RDONLY)
				throw new XAException(status);
			// XA_RDONLY is returned rather than thrown, so the caller can tell a read-only branch
			// apart.
			return status;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void forget(Xid xid)
		{
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			// No status comes back, so only a database error reaches the caller.
			callXa(xa_forget_816, xid, TMNOFLAGS, false);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void rollback(Xid xid)
		{
			if (xid == null)
				throw new XAException(XAException.XAER_INVAL);
			Xid suspended = this.suspendStacked(xid);
			int status = callXa(xa_rollback_816, xid, TMNOFLAGS, true);
			this.resumeStacked(suspended);
			if (status != XA_OK)
				throw new XAException(status);
		}

		/// <summary>
		/// Placeholders 1 to 3 take the Xid, 4 takes the flags, and 5 is the status read back as an
		/// integer.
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
