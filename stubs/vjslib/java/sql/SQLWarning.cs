// Stand-in for the Visual J# runtime (vjslib): java.sql.SQLWarning, written from the project's callers.
namespace java.sql
{
	public class SQLWarning : SQLException
	{
		public SQLWarning() { }
		public SQLWarning(string reason) : base(reason) { }
		public SQLWarning(string reason, string sqlState) : base(reason, sqlState) { }
		public SQLWarning(string reason, string sqlState, int vendorCode) : base(reason, sqlState, vendorCode) { }

		public virtual SQLWarning getNextWarning() { return (SQLWarning)getNextException(); }

		public virtual void setNextWarning(SQLWarning w) { setNextException(w); }
	}
}
