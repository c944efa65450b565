using System;

namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// One row of DBError.mappings: the error code err gives SQLState.
	/// </summary>
	public class SQLStateMapping
	{
		public int err;
		public String SQLState;

		public SQLStateMapping(int err, String SQLState)
		{
			this.err = err;
			this.SQLState = SQLState;
		}
	}
}
