using System;

namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// One row of DBError.ranges: error codes above low up to high give SQLState.
	/// </summary>
	public class SQLStateRange
	{
		public int low;
		public int high;
		public String SQLState;

		public SQLStateRange(int low, int high, String SQLState)
		{
			this.low = low;
			this.high = high;
			this.SQLState = SQLState;
		}
	}
}
