using System;
using System.Reflection;
using Xunit;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.designer;
using elmevio.odl.intf.types.server;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.host.dotnet.sqldriver;

namespace Elmevio.Tests
{
	/// <summary>
	/// An Oracle data source given to the designer (ElmeVioDesignerExec) with no listener behind it.
	/// </summary>
	public class OracleConnectionTests
	{
		/// <summary>
		/// The designer parses the data source into a connection; opening it as the designer
		/// component does (Helpers.createDataSource: JdbcOracleDriver.setServer) gives the driver's
		/// connection error (ORA-17002), and the designer's data source reports it as its error.
		/// </summary>
		[Fact]
		public void OracleDataSourceWithNoListenerGivesTheConnectionError()
		{
			MethodInfo mk = typeof(ElmeVioDesignerExec).GetMethod("tryMkConnection", BindingFlags.NonPublic | BindingFlags.Static);
			DBConnection db = (DBConnection)mk.Invoke(null, new object[] { "oracle::server=127.0.0.1:1;database=X;uid=u;pwd=p;" });
			Server server = db.getServer();

			JdbcOracleDriver driver = JdbcOracleDriver.tryCreate();
			Assert.NotNull(driver);
			SetServerResult result = driver.setServer(server);
			Assert.True(result.isError());
			Assert.True(result.asError().isConnErr());
			Assert.Contains("ORA-17002", result.asError().asConnErr().asError());

			Exception e = Assert.Throws<Exception>(() => Helpers.createDataSource(server));
			Assert.Equal("can not connect to Oracle server", e.Message);
		}
	}
}
