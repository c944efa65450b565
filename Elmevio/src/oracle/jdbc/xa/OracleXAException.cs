using System;
using System.Runtime.CompilerServices;

namespace oracle.jdbc.xa
{
	public class OracleXAException : javax.transaction.xa.XAException
	{
		private int xa_error;

		private int primary;

		private int secondary;

		public OracleXAException() : base()
		{
  		}

		public OracleXAException(int code) : 
			base(errorConvert(code))
		{
			
			/*
			* translate the error code in the constructor of the super class
			*/
			xa_error = errorConvert(code);

			/* calculate the Oracle error and its SQL code and save it separately */
			primary = (code & 0xFFFF);
			// The arithmetic shift keeps the sign, so a negative code gives a negative secondary
			// value. Example: 0x000260b4 gives primary 0x60b4 and secondary 2.
			secondary = (code >> 16);

			
		}

		public static int errorConvert(int error) 
		{
			// Only the low 16 bits pick the XA code; the upper half is ignored here. Example:
			// 0x000260b4 masks to 0x60b4 and maps to XAER_NOTA.
			switch (error & 0xffff) 
			{
				case 0x60b4:
					return XAER_NOTA;
				case 0x6307:
					return XA_RETRY;
				case 0x60bc:
					return XA_HEURCOM;
				case 0x60bd:
					return XA_HEURRB;
				case 0x60be:
					return XA_HEURMIX;
				case 0x60bf:
					return XA_RDONLY;
				// Each of these codes maps to XAER_RMFAIL.
				case 0x409:
				case 0x40a:
				case 0x411:
				case 0x441:
				case 0x442:
				case 0xc29:
				case 0xc2a:
				case 0x311b:
				case 0x426a:
					return XAER_RMFAIL;
				case 0x60bb:
				case 0x60c1:
				case 0x60c2:
					return XAER_PROTO;
				// Any code not listed, including zero, maps to XAER_RMERR.
				default:
					return XAER_RMERR;

		}
	}

		public virtual int getXAError()
		{
			return xa_error;
		}

		public virtual int getOracleError() 
		{
			return primary;
		}

		public virtual int getOracleSQLError() 
		{
			return secondary;
		}

		/// <summary>
		/// Takes an XA error code, not a raw database code; convert with errorConvert first. Codes
		/// with no case fall back to a generic message.
		/// </summary>
		public static String getXAErrorMessage(int code) 
		{
			switch (code) 
			{
				case XAER_RMERR:
					return "A resource manager error has occured in the transaction branch.";
				case XAER_NOTA:
					return "The XID is not valid.";
				case XAER_INVAL:
					return "Invalid arguments were given.";
				case XAER_PROTO:
					return "Routine was invoked in an inproper context.";
				case XA_RDONLY:
					return "The transaction branch has been read-only and has been committed.";
				case XA_HEURCOM:
					return "The transaction branch has been heuristically committed.";
				case XA_HEURRB:
					return "The transaction branch has been heuristically rolled back.";
				case XA_HEURMIX:
					return "The transaction branch has been heuristically committed and rolled back.";
				case XA_RETRY:
					return "Routine returned with no effect and may be reissued.";
				case XA_RBROLLBACK:
					return "The inclusive lower bound oof the rollback codes.";
				case XA_RBCOMMFAIL:
					return "Rollback was caused by communication failure.";
				case XA_RBDEADLOCK:
					return "A deadlock was detected.";
				case XA_RBINTEGRITY:
					return "A condition that violates the integrity of the resource was detected.";
				case XA_RBOTHER:
					return "The resource manager rolled back the transaction branch for a reason not on this list.";
				case XA_RBPROTO:
					return "A protocol error occured in the resource manager.";
				case XA_RBTIMEOUT:
					return "A transaction branch took too long.";
				case XA_RBEND:
					return "The inclusive upper bound of the rollback error code.";
				case XAER_DUPID:
					return "The XID already exists.";
				case XAER_OUTSIDE:
					return "The resource manager is doing work outside global transaction.";
				case XA_HEURHAZ:
					return "The transaction branch may have been heuristically completed.";
				case XAER_ASYNC:
					return "Asynchronous operation already outstanding.";
				case XAER_RMFAIL:
					return "Resource manager is unavailable.";
				case XA_NOMIGRATE:
					return "Resumption must occur where suspension occured.";
				default:
					return ("Internal XA Error");
		}
	}
}

	/// <summary>
	/// 
	/// -------------------------------------------------------------------
	/// ** OracleXAResource **
	/// 
	/// The XA Resource manager that does XA (branch of global transaction)
	/// transactions
	/// -------------------------------------------------------------------
	///  
	/// </summary> 
	[com.ms.vjsharp.cor.JavaInterfaces("1;javax/transaction/xa/XAResource;")]
	public abstract class OracleXAResource : javax.transaction.xa.XAResource
	{
		/// <summary>
		/// Stores the connection before checking it, so a null argument still replaces the old
		/// connection before the exception is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual   void  setConnection(java.sql.Connection conn)
		{
			m_conn = conn;
			if (m_conn == null)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_RMFAIL);
				throw obj;
			}
		}

		/*
		*  Flag values and return codes for XA
		*/
		public const int XA_OK = 0;

		/// <summary>
		/// Seconds; used as the starting m_timeout until setTransactionTimeout or a join or resume
		/// overload with a timeout replaces it.
		/// </summary>
		public const short DEFAULT_XA_TIMEOUT = 60;

		public const int TMNOFLAGS = 0x00000000;
		public const int TMNOMIGRATE = 0x00000002;
		public const int TMENDRSCAN = 0x00800000;
		public const int TMFAIL = 0x20000000;
		public const int TMJOIN = 0x00200000;
		public const int TMONEPHASE = 0x40000000;
		public const int TMRESUME = 0x08000000;
		public const int TMSTARTRSCAN = 0x01000000;
		public const int TMSUCCESS = 0x04000000;
		public const int TMSUSPEND = 0x02000000;
		public const int ORATMREADONLY = 0x00000100;
		public const int ORATMREADWRITE = 0x00000200;
		public const int ORATMSERIALIZABLE = 0x00000400;
		/// <summary>
		/// Mask covering the isolation bits, which include ORATMREADONLY, ORATMREADWRITE and
		/// ORATMSERIALIZABLE.
		/// </summary>
		public const int ORAISOLATIONMASK = 0x0000FF00; 
		public const int ORATRANSLOOSE = 0x00010000;

		/*
		*  Transaction modes of the connection
		*/
		private const int TXN_MODE_NONE = 0;
		/// <summary>
		/// These values are compared against and written to the connection's m_txn_mode, so they
		/// must match what the driver stores there.
		/// </summary>
		private const int TXN_MODE_LOCAL = 1;
		private const int TXN_MODE_GLOBAL = 2;

		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.sql.Connection m_conn = null;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int m_timeout = DEFAULT_XA_TIMEOUT;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public string m_dblink = null;
		
		private java.sql.Connection l_conn = null;
		
		/// <summary>
		/// Written by saveTxnMode and read by restoreTxnMode; holds a single level only, so nested
		/// suspendStacked calls overwrite it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int m_connSavedTxnMode;
		
		private string m_rcvr_sql_cnt = "SELECT count (*) FROM SYS.DBA_PENDING_TRANSACTIONS";
		private string m_rcvr_sql_rows = "SELECT formatid, globalid, branchid FROM SYS.DBA_PENDING_TRANSACTIONS";
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public javax.transaction.xa.Xid m_stackedXid = null;



		/// <summary>
		/// 
		/// 
		/// ----------------------------------------------------------------------- 
		/// start (abstract)
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract void start(javax.transaction.xa.Xid xid, int flags);

		/// <summary>
		/// 
		/// 
		/// ----------------------------------------------------------------------- 
		/// end (abstract) 
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract void end(javax.transaction.xa.Xid xid, int flags);

		/// <summary>
		/// 
		/// 
		/// ----------------------------------------------------------------------- 
		/// commit (abstract)
		/// ----------------------------------------------------------------------- 
		/// Commits the the global transaction specified by xid.
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract void commit(javax.transaction.xa.Xid xid, bool onePhase);

		/// <summary>
		/// 
		/// 
		/// ----------------------------------------------------------------------- 
		/// prepare (abstract)
		/// ----------------------------------------------------------------------- 
		/// Ask the RM to prepare for a transaction commit of the transaction 
		/// specified in xid
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract int prepare(javax.transaction.xa.Xid xid);

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// * forget (abstract) * 
		/// ----------------------------------------------------------------------- 
		/// Tell the RM to forget about a heuristically terminated transaction 
		/// branch. 
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract void forget(javax.transaction.xa.Xid xid);

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// * rollback (abstract) *
		/// ----------------------------------------------------------------------- 
		///  Tell the RM to roll back the work done on behalf of a transaction 
		/// branch
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public abstract void rollback(javax.transaction.xa.Xid xid);

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** constructors **
		/// ----------------------------------------------------------------------- 
		/// 
		/// </summary>

		public OracleXAResource() 
    {

    }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAResource(java.sql.Connection conn) 
    {
      this.m_conn = conn;
      // A null connection is rejected so that the mode helpers, which cast m_conn and dereference
      // it, cannot fail later.
      if (m_conn == null)
      {    
        javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_RMFAIL);
        throw obj;
      }
    }
		/// <summary>
		/// 
		///  ----------------------------------------------------------------------- 
		/// ** push **
		///  ----------------------------------------------------------------------- 
		/// Set the stackedXid attribute and change transaction mode
		///  ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  push(javax.transaction.xa.Xid stackedXid)
		{
			/*
			* always enter global transaction mode
			*/
			this.m_stackedXid = stackedXid;

			// Entering global mode makes later allowGlobalTxnModeOnly checks pass and later
			// disallowLocalTxnMode checks reject nothing.
			enterGlobalTxnMode();
		}

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** pop **
		/// ----------------------------------------------------------------------- 
		/// Clear the stackedXid attribute and restore non_xa transaction mode.
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void pop()
		{
			/* always enter no-transaction mode */
			m_stackedXid = null;

			// This is no-transaction mode, not local mode.
			enterNoTxnMode();
		}

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** suspendStacked **
		/// ----------------------------------------------------------------------- 
		/// 
		/// non-unified programming model
		/// 
		/// Suspend the stacked Xid if different from the input Xid.
		/// 
		/// Local transaction mode MUST have been disabled to call this.
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual javax.transaction.xa.Xid suspendStacked(javax.transaction.xa.Xid xid)
		{
			javax.transaction.xa.Xid retXid = null;

			/* local transactions MUST be disabled */
			disallowLocalTxnMode(javax.transaction.xa.XAException.XAER_RMERR);
			// The mode is saved before any end call so that resumeStacked can restore it
			// afterwards.
			saveTxnMode();
			
			// The Xids are compared by reference, so an equal but distinct Xid object is still
			// suspended.
			if (m_stackedXid != null && m_stackedXid != xid)
			{
				retXid = m_stackedXid;
				// The returned Xid must be passed to resumeStacked to resume the branch again.
				end(retXid, TMSUSPEND);
			}

			return (retXid);
		}

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** suspendStacked **
		/// ----------------------------------------------------------------------- 
		/// 
		/// unified programming model
		/// 
		/// Suspend the stacked Xid if different from the input Xid and end.
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual javax.transaction.xa.Xid suspendStacked(javax.transaction.xa.Xid xid, int xaflags)
		{
			javax.transaction.xa.Xid retXid = null;


			/* global transactions MUST be enabled */
			allowGlobalTxnModeOnly(javax.transaction.xa.XAException.XAER_RMERR);
			saveTxnMode();
			
			// Only a TMSUCCESS flag triggers the switch; any other flag leaves the stacked branch
			// untouched and returns null.
			if ((xaflags == TMSUCCESS) && (m_stackedXid != null) && (xid != m_stackedXid))   
			{
				retXid = m_stackedXid;
				end(retXid, TMSUSPEND);
				// The incoming Xid is resumed right after the stacked one is suspended, so it must
				// already exist as a suspended branch.
				start(xid,TMRESUME);
			}

			return (retXid);

		}

		/// <summary>
		/// 
		/// 
		/// ------------------------------------------------------------------------
		/// *resumeStacked
		/// ------------------------------------------------------------------------
		/// Resume the stacked Xid if non-null.
		/// ------------------------------------------------------------------------
		/// *unified- and non-unified programming model
		/// ------------------------------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void resumeStacked(javax.transaction.xa.Xid Xid)
		{

			// The mode is restored before start, so start sees the saved mode only when that mode
			// was NONE.
			restoreTxnMode();
			
			if (Xid != null)
			start(Xid, TMRESUME);
		
      
		}


		/// <summary>
		/// 
		/// 
		/// ------------------------------------------------------------------------
		/// *  resume (public) * *
		/// ----------------------------------------------------------------------- 
		///  Resume a suspended transaction branch
		/// ------------------------------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void  resume(javax.transaction.xa.Xid xid)
		{
			start(xid, TMRESUME);
		}

		/// <summary>
		/// 
		/// 
		/// ------------------------------------------------------------------------
		/// * join (public, XA)  * * 
		/// ------------------------------------------------------------------------
		/// Join an existing transaction branch
		/// ------------------------------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void  join(javax.transaction.xa.Xid xid)
		{
			start(xid, TMJOIN);
		}

		/// <summary>
		/// 
		/// 
		/// -----------------------------------------------------------------------
		/// * suspend (public, XA)* *
		/// -----------------------------------------------------------------------
		/// Notifies that the calling thread is stopped using the Xid...  
		/// used when a thread works on more than one Xid simultaneously, or 
		/// when switching from ONE Xid to another
		/// ----------------------------------------------------------------------- 
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void  suspend(javax.transaction.xa.Xid xid)
		{
			end(xid, TMSUSPEND);
		}
		
		/// <summary>
		/// 
		///  ------------------------------------------------------------------------
		/// *  join (public, XA)* *
		/// ------------------------------------------------------------------------ 
		/// Join an existing transaction branch with timeout.  
		///  ------------------------------------------------------------------------
		/// </summary>
		

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void  join(javax.transaction.xa.Xid xid, int timeout)
		{
			// The new timeout is stored even if the following start call fails.
			m_timeout = timeout;
			start(xid, TMJOIN);
		}

		/// <summary>
		/// 
		/// ------------------------------------------------------------------------
		/// * resume (public, XA)*  * * 
		/// ------------------------------------------------------------------------
		///  Resume a suspended transaction branch with timeout
		/// ------------------------------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual void  resume(javax.transaction.xa.Xid xid, int timeout)
		{
			m_timeout = timeout;
			start(xid, TMRESUME);
		}

		/// <summary>
		/// 
		/// -------------------------------------------------------------------------
		/// *  getConnection *
		///  -------------------------------------------------------------------------
		/// Obtains the connection to the database.
		/// </summary>

		public virtual java.sql.Connection getConnection()
		{
			return m_conn;
		}

		/// <summary>
		///  *getTransactionTimeout* 
		/// 
		/// -------------------------------------------------------------------------
		/// Gets the transaction timeout value set on this RM instance
		/// -------------------------------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual int getTransactionTimeout()
		{
			return m_timeout;
		}


		/// <summary>
		/// 
		/// -----------------------------------------------
		/// * isSameRM **
		/// -----------------------------------------------
		/// This method determines whether the database connection
		/// represented by this recource manager is the same as the
		/// ResourceManager object passed as the parameter.
		/// This method is primarily called by a transaction manager.
		/// -----------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual bool isSameRM(javax.transaction.xa.XAResource xares)
		{
			java.sql.Connection rmconn = null;
			
			// Resources of any other type are never treated as the same resource manager.
			if (xares is OracleXAResource)
			{
				rmconn = ((OracleXAResource)xares).getConnection();
			}
			else
				return (false);
			
			/* get the url and protocol types of this connection */
			string rmUrl = ((oracle.jdbc.driver.OracleConnection)m_conn).getURL();
			string rmProtocol = ((oracle.jdbc.driver.OracleConnection)m_conn).getProtocolType();
		
			if (rmconn != null)
			{
				// && binds tighter than ||, so the protocol test applies only when the protocol is
				// "kprb". A matching URL alone is enough.
				return (rmconn.Equals((object) m_conn) || 
					((oracle.jdbc.driver.OracleConnection)rmconn).getURL().Equals(rmUrl) ||
					((oracle.jdbc.driver.OracleConnection)rmconn).getProtocolType().Equals(rmProtocol) && (rmProtocol.Equals("kprb")));
			}

			return false;
			
		}

		/// <summary>
		/// 
		///  -----------------------------------------------
		/// * setTransactionTimeout
		///  -----------------------------------------------
		///  Sets the given timeout value in the Oracle rm object 
		///  -----------------------------------------------
		///  </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual bool setTransactionTimeout(int seconds)
		{
			// Zero is accepted and stored as it is; only negative values are rejected.
			if (seconds < 0)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_INVAL);
				throw obj;
			}

			m_timeout = seconds;
			return true;
		}

		/// <summary>
		/// 
		/// -----------------------------------------------
		/// * getDBLink 
		/// -----------------------------------------------
		/// </summary>
		public virtual string getDBLink() 
		{
			return m_dblink;
		}

		/// <summary>
		/// * setDBLink 
		/// -----------------------------------------------
		/// </summary>
		public virtual  void  setDBLink(string dblink)
		{
			m_dblink = dblink;
		}

		/// <summary>
		///  * setLogicalConnection
		/// ------------------------------------------------
		/// </summary>
		public virtual  void  setLogicalConnection(java.sql.Connection lconn)
		{
			l_conn = lconn;
		}

		/// <summary>
		/// 
		/// ------------------------------------------------
		///  * disallowLocalTxnMode
		///  
		///  ------------------------------------------------
		///  Throw an XAException if local txn mode is enabled.
		///  
		/// ------------------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual  void  disallowLocalTxnMode(int aException)
		{
			if (((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode == TXN_MODE_LOCAL)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					aException);
				throw obj;
			}
		}

		/// <summary>
		/// 
		/// ------------------------------------------------
		/// * allowGlobalTxnModeOnly 
		/// ------------------------------------------------
		///  Throw an XAException if NOT in GLOBAL transaction mode.
		/// ------------------------------------------------
		///  </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual  void  allowGlobalTxnModeOnly(int aException)
		{
			if (((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode != TXN_MODE_GLOBAL)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					aException);
				throw obj;
			}
		}

		/// <summary> 
		/// --------------------
		/// * allowNoTxnModeOnly * 
		/// --------------------
		/// Throw an XAException if NOT in NONE transaction mode.
		/// </summary>
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public virtual  void  allowNoTxnModeOnly(int aException)
		{
			if (((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode != TXN_MODE_NONE)
			{
				javax.transaction.xa.XAException obj = new javax.transaction.xa.XAException(
					aException);
				throw obj;
			}
		}

		/// <summary>
		/// ---------------------
		/// * enterNoTxnMode * 
		/// ---------------------
		/// Set the connection's TXN mode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual  void  enterNoTxnMode()
		{
			((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode = TXN_MODE_NONE;
		}

		/// <summary>
		/// ----------------------------------------
		/// * enterGlobalTxnMode 
		/// ----------------------------------------
		///
		/// Set the connection's TXN mode.
		/// ----------------------------------------
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual  void  enterGlobalTxnMode()
		{
			((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode = TXN_MODE_GLOBAL;
		}

		/// <summary>
		/// --------------------
		/// * saveTxnMode * 
		/// --------------------
		///  Save the connection's TXN mode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual  void  saveTxnMode()
		{
			m_connSavedTxnMode = ((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode;
		}


		/// <summary>
		/// 
		/// -------------------------------------------------
		/// * restoreTxnMode 
		/// -------------------------------------------------
		/// Set the connection's TXN mode.
		/// -------------------------------------------------
		///</summary> 
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual  void  restoreTxnMode()
		{
			// Only a saved NONE mode is written back; any other saved mode leaves the current mode
			// unchanged.
			if (m_connSavedTxnMode == TXN_MODE_NONE)
			{
				((oracle.jdbc.driver.OracleConnection)m_conn).m_txn_mode = m_connSavedTxnMode;
			}
		}

		/// <summary>
		///  --------------------------
		/// * checkError * 
		///  --------------------------
		///</summary>
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/jdbc/xa/OracleXAException;")]
		public virtual  void  checkError(int rc)
		{
			// Only the low 16 bits decide whether there is an error. Example: 0x00020000 passes,
			// while 0x00020001 throws.
			if ((rc & 0xFFFF) != 0)
			{
				OracleXAException obj = new OracleXAException(rc);
				throw obj;
			}
		}    
      
	}
}
