using java.sql;
using java.util;
using Xunit;

namespace Oracle.Tests
{
	/// <summary>
	/// Opens a connection the way MyOracleDriver does: the driver is instantiated, then
	/// DriverManager.getConnection takes the thin URL that JdbcOracleDriver builds. Port 1 on this
	/// machine has no listener, so the driver must answer with its connection error.
	/// </summary>
	public class ConnectTests
	{
		private const string Url = "jdbc:oracle:thin:u/p@//127.0.0.1:1/X";

		[Fact]
		public void ConnectWithoutListenerGivesTheDriversSqlException()
		{
			new oracle.jdbc.OracleDriver();
			SQLException e = Assert.ThrowsAny<SQLException>(() => DriverManager.getConnection(Url));
			// 17002 is the driver's I/O error (DBError.JDBC_ERROR_BASE + EOJ_IOEXCEPTION), raised when the socket
			// to the listener cannot be opened.
			Assert.Equal(17002, e.getErrorCode());
			Assert.NotNull(e.getMessage());
		}

		[Fact]
		public void DriverAcceptsOnlyOracleUrls()
		{
			oracle.jdbc.driver.OracleDriver driver = new oracle.jdbc.OracleDriver();
			Assert.True(driver.acceptsURL(Url));
			Assert.False(driver.acceptsURL("jdbc:odbc:x"));
			Assert.Null(driver.connect("jdbc:odbc:x", new Properties()));
		}
	}
}
