/*
 * A SQLException that also carries an int array of update counts from a batch. Each constructor
 * hands the reason, SQL state and vendor code, as many as it takes, to SQLException and keeps the
 * array it is given. getUpdateCounts returns that same array, not a copy, so edits made on either
 * side are shared.
 */
using System;
using javax.transaction.xa;

namespace oracle.jdbc2
{
	/// <summary>
	/// 
	/// ------------------------------
	/// ** oracle.jdbc2.BatchUpdateException.java
	/// ------------------------------
	/// 
	/// </summary>
	public class BatchUpdateException : java.sql.SQLException
	{
    /*************************************************************************/
		private int[] updateCounts;
		/*************************************************************************/
		public BatchUpdateException(System.String aReason, System.String aSQLState, int aVendorCode, int[] updateCounts):
			base(aReason, aSQLState, aVendorCode)
		{
			// The array may be null or empty; nothing checks its length against the batch.
			this.updateCounts = updateCounts;
		}
		/*************************************************************************/
		public BatchUpdateException(System.String aReason, System.String aSQLState, int[] updateCounts):
			base(aReason, aSQLState)
		{
			this.updateCounts = updateCounts;
		}
		/*************************************************************************/
		public BatchUpdateException(System.String aReason, int[] updateCounts):
			base(aReason)
		{
			this.updateCounts = updateCounts;
		}
		/*************************************************************************/
		public BatchUpdateException(int[] updateCounts):
			base()
		{
			this.updateCounts = updateCounts;
		}
		/*************************************************************************/
		public BatchUpdateException():
			base()
		{
			// Without an array the counts are null, so callers must check before reading them.
			this.updateCounts = null;
		}
		/*************************************************************************/
		/**
		 * @return the update counts array.
		 */
		/*************************************************************************/
		public virtual int[] getUpdateCounts()
		{
			return (this.updateCounts);
		}
	}
}
