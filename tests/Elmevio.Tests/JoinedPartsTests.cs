using System.IO;
using Xunit;
using elmevio.config;
using elmevio.convertschema;
using elmevio.logic.appliers;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.api;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;
using CompFSPath = elmevio.ui.compLib.types.FSPath;
using DatabaseServerOption = elmevio.ufn.intf.types.DatabaseServerOption;
using ServerState = elmevio.logic.intf.appliers.ServerState;

namespace Elmevio.Tests
{
	/// <summary>
	/// Parts that the designer joins once a user works with a data source of their own: the
	/// data source history, a report's own data source, and File › Import of an HTML table.
	/// </summary>
	public class JoinedPartsTests
	{
		private const string Xsd = "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Shop\"><xs:complexType><xs:sequence>"
			+ "<xs:element name=\"Customer\" minOccurs=\"0\" maxOccurs=\"unbounded\"><xs:complexType><xs:attribute name=\"id\" type=\"xs:int\" use=\"required\"/>"
			+ "<xs:attribute name=\"name\" type=\"xs:string\" use=\"required\"/></xs:complexType></xs:element></xs:sequence></xs:complexType>"
			+ "<xs:key name=\"CustomerKey\"><xs:selector xpath=\"Customer\"/><xs:field xpath=\"@id\"/></xs:key></xs:element></xs:schema>";

		/// <summary>An XML data source of the user's: the data and its XSD in a new folder.</summary>
		private static string[] writeSource()
		{
			string dir = Path.Combine(Path.GetTempPath(), "elmevio-joins-" + System.Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string xml = Path.Combine(dir, "shop.xml"), xsd = Path.Combine(dir, "shop.xsd");
			File.WriteAllText(xml, "<Shop><Customer id=\"1\" name=\"Alice\"/></Shop>");
			File.WriteAllText(xsd, Xsd);
			return new string[] { xml, xsd, dir };
		}

		/// <summary>The desktop designer as AppMain builds it, with no document open yet.</summary>
		private static AppComp createApp(FileOperationsHandler fop, out FrameHandle frame)
		{
			return DesignerApp.create(UniversalDataSource.createDefaultDataSource(
				DotnetSQLDriver.create(), new DotnetXMLReader(), JdbcOracleDriver.tryCreate(), null), fop, out frame);
		}

		private static ServerState serverState(AppComp app)
		{
			return ((DocumentOption)app.getDocM().get()).getStore().getServerState();
		}

		/// <summary>
		/// A report saved with its data source opens (as from the command line, File › Open or a
		/// recent file) connected to that source, not with "No data source", unchanged (Exit does
		/// not offer to save it), and is saved with it.
		/// </summary>
		[Fact]
		public void ReportOpensConnectedToItsOwnDataSourceUnchangedAndIsSavedWithIt()
		{
			string[] src = writeSource();
			string path = Path.Combine(src[2], "shop.grs");
			FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
			Assert.True(fop.saveGrs(CompFSPath.create(path), ElmevioGrs.create(DocumentHelper.createInitReportSchema(), TreeData.EMPTY, null,
				null, null, RSQueryArgs.EMPTY, null, DatabaseServerOption.mkXml(src[0], src[1]), null)));
			FrameHandle frame;
			AppComp app = createApp(fop, out frame);
			app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(), ArgsOpenGrs.createFile(path), null));

			Assert.True(DesignerApp.settled(() => serverState(app).getOddlState().isOnline()));
			Assert.Equal(src[0], serverState(app).getServer().asXml().getUri());
			Assert.False(((DocumentOption)app.getDocM().get()).tryGetDocument().getIsChanged());
			Assert.True(app.getFileOperations().saveGrs());
			Assert.Equal(src[0], fop.tryReadGrs(CompFSPath.create(path)).getServer().asXml().getUri());
			frame.dispose();
			Directory.Delete(src[2], true);
		}

		/// <summary>
		/// A report over a SQL Server source is saved without its password until File › My data ›
		/// Remember password is checked.
		/// </summary>
		[Fact]
		public void SourcePasswordIsSavedOnlyWhenRemembered()
		{
			FrameHandle frame;
			AppComp app = createApp(new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.getDocMM().setServerState(ServerState.create(Server.createSql(SQLServer.create("db1", "Shop", "sa", "pw")),
				ODDLState.createOffline(OfflineState.createNormal()), false));
			app.getAppMM().openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(app.getDictionary()));

			Assert.True(DesignerApp.settled(() => app.getFileOperations().tryPrepareGrs() != null));
			Assert.Null(app.getFileOperations().tryPrepareGrs().getServer().asServer().tryGetPassword());
			app.getDocMgr().saveServerPasswdAction.run();
			Assert.True(DesignerApp.settled(() => "pw".Equals(app.getFileOperations().tryPrepareGrs().getServer().asServer().tryGetPassword())));
			frame.dispose();
		}

		/// <summary>
		/// A data source connected to (Tools › Data source) goes into the history that the
		/// wizard's History… lists, without its password.
		/// </summary>
		[Fact]
		public void ConnectedDataSourceGoesIntoTheHistory()
		{
			string[] src = writeSource();
			FrameHandle frame;
			AppComp app = createApp(new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.getDocMM().setServerState(ServerState.create(Server.createXml(XMLServer.create(src[0], src[1])),
				ODDLState.createOffline(OfflineState.createRetrieving()), false));

			Assert.True(DesignerApp.settled(() => ((FullConfig)app.getConfigM().get()).getConfig().getServerHistory().size() == 1));
			ServerWithState entry = ((FullConfig)app.getConfigM().get()).getConfig().getServerHistory().get(0);
			Assert.Equal(src[1], entry.getServer().asXml().getXsd());
			Assert.True(entry.getState().isOnline());
			frame.dispose();
			Directory.Delete(src[2], true);
		}

		/// <summary>
		/// File › Import of a page with a table: the table comes with one column for each cell of
		/// its first row, so the column widths can be worked out.
		/// </summary>
		[Fact]
		public void HtmlPageWithATableImports()
		{
			string page = Path.GetTempFileName();
			File.WriteAllText(page, "<html><body><p>Prices</p><table border=\"1\"><tr><td>Apple</td><td>1.20</td></tr>"
				+ "<tr><td>Pear</td><td>0.90</td></tr></table></body></html>");
			HtmlData html = new FileOperationsHandlerImpl(new ErrorFuncImpl()).tryParseHTML(CompFSPath.create(page));
			ElmevioGrs grs = PrintoutPreparer.tryGenerateGrsFromHtml(html, FmtrFactory.createSystemFontsMetrics().getFontMS(65536));
			File.Delete(page);

			Assert.NotNull(grs);
			RSContentElems elems = grs.getRpt().getContent().getElems();
			RSTable table = null;
			for (int i = 0; i < elems.size(); i++) {
				if (elems.get(i).isTable()) {
					table = elems.get(i).asTable();
				}
			}
			Assert.NotNull(table);
			Assert.Equal(2, table.getRows().size());
			Assert.Equal(2, table.getCols().size());
		}

		/// <summary>
		/// File › Import of a page whose text has an ampersand: the paragraph keeps it.
		/// </summary>
		[Fact]
		public void HtmlPageWithAnAmpersandImportsIt()
		{
			string page = Path.GetTempFileName();
			File.WriteAllText(page, "<html><body><p>Fish &amp; Chips</p></body></html>");
			HtmlData html = new FileOperationsHandlerImpl(new ErrorFuncImpl()).tryParseHTML(CompFSPath.create(page));
			ElmevioGrs grs = PrintoutPreparer.tryGenerateGrsFromHtml(html, FmtrFactory.createSystemFontsMetrics().getFontMS(65536));
			File.Delete(page);

			Assert.NotNull(grs);
			RSContentElems elems = grs.getRpt().getContent().getElems();
			string text = "";
			for (int i = 0; i < elems.size(); i++) {
				if (elems.get(i).isPar()) {
					RSParElems parElems = elems.get(i).asPar().getElems();
					for (int j = 0; j < parElems.size(); j++) {
						if (parElems.get(j).getKind().isText()) {
							text += parElems.get(j).getKind().asText();
						}
					}
				}
			}
			Assert.Equal("Fish & Chips", text);
		}
	}
}
