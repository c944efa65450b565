using java.sql;
using java.io;

using javax.transaction.xa;
using oracle.jdbc.oracore;
using oracle.jdbc.xa;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.xa.client
{
	/// <variable>OracleXAResource is an XAResource (see JTS 1.0 for details).
	/// It provides Global Transaction Management. There are two modes:
	/// 1) local transaction
	/// 2) global transaction
	/// </variable>
	/// <variable>In local transaction mode, one can exectute SQL work,
	/// get a Connection from OracleXAResource, and use core API commit/rollback to terminate SQL work.
	/// </variable>
	/// <variable>In global transaction mode, one can execute SQL work, get a Connection
	/// from OracleXAResource and use XAResource methods to end (terminate SQL work),
	/// commit or rollback.
	/// </variable>
	/// <variable>* OracleXAResource is a subclass of XAConnection. </variable>
	public class OracleXAHeteroResource : OracleXAResource
	{
		private int m_rmid;

		/// <summary> Create a matching XA resource for the specified connection
		/// </summary>
		/// <exception cref="XAException">
		/// if something went wrong
		/// </exception>
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAHeteroResource(Connection conn):base()
		{
			this.m_rmid = - 1;
			
			this.m_conn = conn;
			// A null connection throws XAException -7 here, so no resource is built without a
			// connection.
			if (this.m_conn == null)
			{
				XAException error = new XAException(- 7);
				throw error; /* BAD_DB */
			}
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void  start(Xid xid, int flags)
		{
			this.disallowLocalTxnMode(- 6); /* PROT */
			
			XAException error;
			int isolation;

			if (xid == null)
			{
				error = new XAException(- 5); /* INVAL */
				throw error;
			}
			
			// The isolation bits are taken out before the switch so that only the transaction
			// flags are checked there, then put back before the native call.
			isolation = flags & ORAISOLATIONMASK;
			
			/*
			* take out isolation bits
			*/
			flags &= ~0xFF00;
			switch (flags)
			{
				
				case 0: /* TMNOFLAGS */
					break;
				
				case 134217728: /* TMRESUME */
					break;
				
				default: 
					/*
					* bits to catch the cases of unsupported and invalid flags
					*/
					if (flags != TMJOIN && (flags & 2) != 2)
					{
						error = new XAException(- 5); /* INVALID flags */
						throw error;
					}
					break;
				
			}
			
			if ((isolation & ORAISOLATIONMASK) != 0 && isolation != ORATMREADONLY && isolation != ORATMREADWRITE && isolation != ORATMSERIALIZABLE)
			{
				error = new XAException(- 5); /* invalid flags */
				throw error;
			}
			
			// Isolation bits together with any of the flags in 136314880 are rejected.
			if ((isolation & ORAISOLATIONMASK) != 0 && (flags & 136314880) != 0)
			{
				error = new XAException(- 5); /* invalid flags */
				throw error;
			}
			
			flags |= isolation; // stuff iso/flags
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();
			
			int status = this.do_xa_start(formatId, gtid, bqual, this.m_rmid, flags, 0);


			if (status != 0)
			{
				error = new XAException(status);
				throw error;
			}
			
			/*
			* save xid to this.stack
			*/
			base.push(xid);
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void  end(Xid xid, int flags)
		{
            XAException error;
			
			if (xid == null)
			{
				error = new XAException(- 5); /* INVALID xid */
				throw error;
			}
			
			switch (flags)
			{
				
				case 67108864: /* TMSUCCESS */
					break;
				
				case 33554432: /* TMSUSPEND */
					break;
				
				case 536870912: /* TMFAIL */
					break;
				
				default: 
					if ((flags & 2) != 2)
					{
						error = new XAException(- 5); /* invalid */
						throw error;
					}
					break;
				
			}
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();
			
			// Other stacked xids are suspended and this one popped before the native end, and the
			// stack is resumed before any error is thrown, so a failure does not leave it
			// suspended.
			Xid suspended = base.suspendStacked(xid, flags);
			base.pop(); /* remove from stash */
			
			int status = this.do_xa_end(formatId, gtid, bqual, this.m_rmid, flags, 0);
			base.resumeStacked(suspended); //resume stack


			if (status != 0)
			{
				error = new XAException(status);
				throw error;
			}
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void  commit(Xid xid, bool onePhase)
		{
            XAException error;
			
			if (xid == null)
			{
				error = new XAException(- 5); /* INVAL */
				throw error;
			}
			
			int commitFlags = onePhase == true?TMONEPHASE:0;
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();

			Xid suspended = base.suspendStacked(xid);
			int status = this.do_xa_commit(formatId, gtid, bqual, this.m_rmid, commitFlags, 0);
			base.resumeStacked(suspended); /* resume stack */


			if (status != 0)
			{
				error = new XAException(status);
				throw error;
			}
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override int prepare(Xid xid)
		{
            XAException error;
			
			if (xid == null)
			{
				error = new XAException(- 5); /* INVAL */
				throw error;
			}
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();

			Xid suspended = base.suspendStacked(xid);
			int status = this.do_xa_prepare(formatId, gtid, bqual, this.m_rmid, 0, 0);
			base.resumeStacked(suspended); /* resume stack */
			// XA_RDONLY (3) counts as success and is returned to the caller like XA_OK.
			switch (status)
			{
				
				
				case 0: /* XA_OK */
					break;
				
				case 3: /* XA_RDONLY */
					break;
				
				default: 
					if (status != 0)
					{
						error = new XAException(status); /* must be after resume stack */
						throw error;
					}
					break;
				
			}
			
			return status;
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void  forget(Xid xid)
		{
			XAException error;
			if (xid == null)
			{
				error = new XAException(- 5); /* INVAL */
				throw error;
			}
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();
			

			// Unlike commit, prepare and rollback, forget does not suspend the xid stack around
			// its native call.
			int status = this.do_xa_forget(formatId, gtid, bqual, this.m_rmid, 0, 0);
			
			if (status != 0)
			{
				error = new XAException(status);
				throw error;
			}
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public override void  rollback(Xid xid)
		{
			XAException error;
			if (xid == null)
			{
				error = new XAException(- 5); /* INVAL */
				throw error;
			}
			
			int formatId = xid.getFormatId();
			sbyte[] gtid = xid.getGlobalTransactionId();
			sbyte[] bqual = xid.getBranchQualifier();
			

			Xid suspended = base.suspendStacked(xid);
			int status = this.do_xa_rollback(formatId, gtid, bqual, this.m_rmid, 0, 0);
			base.resumeStacked(suspended); /* resume stack */
			
			if (status != 0)
			{
				error = new XAException(status); /* must be after resume stack */
				throw error;
			}
		}
		
		//
		// Oracle extensions
		//
		
		/// <summary> Set RMID for this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual void  setRmid(int rmid)
		{
			this.m_rmid = rmid;
			return ;
		}
		
		/// <summary> Get the RMID for this.</summary>
		/// <returns> value of RMID.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual int getRmid()
		{
			return this.m_rmid;
		}
		
		//
		// private methods
		//
		private static sbyte[] getSerializedBytes(Xid inXid)
		{
			try
			{
				return Util.serializeObject(inXid);
			}
			catch (IOException e)
			{
				((java.lang.Throwable) e).printStackTrace();
				return null;
			}
		}
		
		[JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		private void  checkStatus(int status)
		{
			if (status != 0)
			{
				XAException error = new XAException(status);
				throw error;
			}
		}
		
		//
		// implementation of XAResource methods
		//
		[JavaFlags(258)]
		private int do_xa_start(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int do_xa_end(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int do_xa_commit(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int do_xa_prepare(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int do_xa_forget(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int do_xa_rollback(int formatId, sbyte[] gtid, sbyte[] bqual, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
	}
}
