using elmevio.odl.intf.types.datatypes;
using java.lang;

namespace elmevio.odl_sql.engine.impl.virtualdriver.exception
{
	/// <summary>
	/// Raised when a statement sent by the virtual driver fails on the server; carries the
	/// error the driver reported, which VirtualDBDriver turns back into a SQL error result.
	/// </summary>
	public class SqlError : RuntimeException
	{
		private readonly SqlErrorInfo info;

		public SqlError(SqlErrorInfo info)
		{
			this.info = info;
		}

		public static SqlError create(SqlErrorInfo info)
		{
			return new SqlError(info);
		}

		public virtual SqlErrorInfo getInfo()
		{
			return info;
		}
	}
}
