/*
 * Carries an XA transaction identifier: a format id, a global transaction id and a branch
 * qualifier, plus an optional transaction context byte array and an int state that starts at 0.
 * The constructors check only lengths. The arrays are kept and handed back by reference, so
 * changes a caller makes to them show through the getters.
 */
using System;
using System.Runtime.CompilerServices;

using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.xa
{
	/// <summary>
	/// *OracleXid.java
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("2;javax/transaction/xa/Xid;java/io/Serializable;")]
	public class OracleXid :
        javax.transaction.xa.Xid, java.io.Serializable
	{
		private int formatId;
		private sbyte[] gtrid;
		private sbyte[] bqual;
		private sbyte[] txctx;
		/// <summary>
		/// These limits are in bytes. A longer global id or qualifier makes the constructor throw
		/// XAER_NOTA, while exactly 64 bytes is accepted.
		/// </summary>
		public const int MAXGTRIDSIZE = 64;
		public const int MAXBQUALSIZE = 64;
		private int state;

		/// <summary>
  	/// OracleXid constructor *
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXid(int formatId, sbyte[] globalTxId, sbyte[] brancheQualifierId) : this (formatId, globalTxId, brancheQualifierId, null)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXid(int formatId, sbyte[] globalTxId, sbyte[] brancheQualifierId, sbyte[] p_txctx)
		{			
			this.formatId = formatId;
			// A null id passes this check and is stored as null.
			if (globalTxId != null && globalTxId.Length > MAXGTRIDSIZE)
			{
				throw new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_NOTA);
			}

			this.gtrid = globalTxId;

			if (brancheQualifierId != null && brancheQualifierId.Length > MAXBQUALSIZE)
			{
				throw new javax.transaction.xa.XAException(
					javax.transaction.xa.XAException.XAER_NOTA);
			}	
		
			this.bqual = brancheQualifierId;
			this.txctx = p_txctx;
			// The state has no meaning inside this class; callers set and read it through setState
			// and getState.
			this.state = 0;		
		} 

		public virtual void setState(int state)
		{
			this.state = state;
		}

		public virtual int getState()
		{
			return state;
		}

		public virtual int getFormatId()
		{
			return formatId;	
		}
			
		public virtual sbyte[] getGlobalTransactionId()
		{
			return gtrid;
		}

		public virtual sbyte[] getBranchQualifier()
		{
			return bqual;
		}

		public virtual sbyte[] getTxContext() {
			return txctx;
		}

		public virtual void setTxContext(sbyte[] newTxCtx) {
			txctx = newTxCtx;
		}
  }
}
