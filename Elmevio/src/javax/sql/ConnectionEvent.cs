using System;
using javax.sql;

namespace javax.sql
{
	/// <summary>
	/// Tells a ConnectionEventListener that a pooled connection was closed or failed; the source is
	/// the PooledConnection and, for an error, the exception that is about to be thrown.
	/// </summary>
	public class ConnectionEvent : java.util.EventObject
	{
		private java.sql.SQLException ex;

		public ConnectionEvent(javax.sql.PooledConnection con) : base(con)
		{
		}

		public ConnectionEvent(javax.sql.PooledConnection con, java.sql.SQLException ex) : base(con)
		{
			this.ex = ex;
		}

		public virtual java.sql.SQLException getSQLException()
		{
			return ex;
		}
	}
}
