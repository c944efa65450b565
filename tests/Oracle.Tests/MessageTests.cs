using oracle.jdbc.dbaccess;
using Xunit;

namespace Oracle.Tests
{
	/// <summary>
	/// The driver's error texts: DBError loads its message class by name and reads each text
	/// through it.
	/// </summary>
	public class MessageTests
	{
		[Fact]
		public void DriverErrorReadsThroughItsMessageClass()
		{
			string text = DBError.newSqlException(DBError.EOJ_IOEXCEPTION, "Connection refused").getMessage();
			Assert.DoesNotContain("no message for error", text);
			Assert.StartsWith("ORA-17002", text);
			Assert.EndsWith("Connection refused", text);
		}
	}
}
