// Stand-in for the Visual J# runtime (vjslib): java.sql.SQLException, written from the project's callers.
namespace java.sql
{
	public class SQLException : java.lang.Exception
	{
		private readonly string sqlState;
		private readonly int vendorCode;
		private SQLException next;

		public SQLException() { }

		public SQLException(string reason) : base(reason) { }

		public SQLException(string reason, string sqlState) : base(reason) { this.sqlState = sqlState; }

		public SQLException(string reason, string sqlState, int vendorCode) : base(reason)
		{
			this.sqlState = sqlState;
			this.vendorCode = vendorCode;
		}

		public virtual string getSQLState() { return sqlState; }

		public virtual int getErrorCode() { return vendorCode; }

		public virtual SQLException getNextException() { return next; }

		/// <summary>Adds ex at the end of the chain.</summary>
		public virtual void setNextException(SQLException ex)
		{
			lock (this)
			{
				SQLException last = this;
				while (last.next != null) last = last.next;
				last.next = ex;
			}
		}
	}
}
