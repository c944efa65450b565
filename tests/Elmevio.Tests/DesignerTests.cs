using System.IO;
using Xunit;
using elmevio.logic.appliers;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;
using CompFSPath = elmevio.ui.compLib.types.FSPath;

namespace Elmevio.Tests
{
	/// <summary>
	/// The designer's root as the desktop program builds it (AppMain: frame, AppComp, menu and
	/// content, then the documents of the command line), with the licence handler the program
	/// uses.
	/// </summary>
	public class DesignerTests
	{
		/// <summary>
		/// The document as the window reads it. AppComp's models are cached and follow the
		/// application state on a worker queue, so a command's result shows there shortly after
		/// the command returns; this waits (at most 10 s) until it does.
		/// </summary>
		private static Document settled(AppComp app, System.Func<Document, bool> done)
		{
			Document doc = null;
			for (int i = 0; i < 200; i++) {
				doc = ((DocumentOption)app.getDocM().get()).tryGetDocument();
				if (doc != null && done(doc)) {
					break;
				}
				System.Threading.Thread.Sleep(50);
			}
			return doc;
		}

		/// <summary>
		/// A report file given on the command line opens with its path; typing marks it changed;
		/// File › Save writes it back to that path, unchanged again, and the text is in the file.
		/// </summary>
		[Fact]
		public void OpenChangeAndSaveAReportFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "elmevio-designer-" + System.Guid.NewGuid() + ".grs");
			FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
			ElmevioGrs empty = ElmevioGrs.create(DocumentHelper.createInitReportSchema(), TreeData.EMPTY, null, null, null,
				RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null);
			Assert.True(fop.saveGrs(CompFSPath.create(path), empty));
			try
			{
				FrameHandle frame;
				AppComp app = DesignerApp.create(elmevio.ui.appLogic.main.UniversalDataSource.createDefaultDataSource(
					DotnetSQLDriver.create(), new DotnetXMLReader(), JdbcOracleDriver.tryCreate(), null), fop, out frame);
				app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(), ArgsOpenGrs.createFile(path), null));

				Document doc = settled(app, d => d != null);
				Assert.NotNull(doc);
				Assert.Equal(path, doc.tryGetFilePath().getPath());
				Assert.False(doc.getIsChanged());

				app.getLogicMM().processKey("HelloDesigner");
				Assert.True(settled(app, d => d.getIsChanged()).getIsChanged());

				app.getDocMgr().saveGrsAction.run();
				Assert.False(settled(app, d => !d.getIsChanged()).getIsChanged());
				Assert.Contains("HelloDesigner", File.ReadAllText(path));
				frame.dispose();
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>
		/// Removing a user query (UserQueriesMgr's Remove sends removeUserDefEnt) takes every
		/// calculated column of that query out of the data definition, not only the last one.
		/// </summary>
		[Fact]
		public void RemovedUserQueryTakesAllItsCalculatedColumns()
		{
			string path = Path.Combine(Path.GetTempPath(), "elmevio-designer-" + System.Guid.NewGuid() + ".grs");
			FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
			ElmevioGrs empty = ElmevioGrs.create(DocumentHelper.createInitReportSchema(), TreeData.EMPTY, null, null, null,
				RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null);
			Assert.True(fop.saveGrs(CompFSPath.create(path), empty));
			try
			{
				FrameHandle frame;
				AppComp app = DesignerApp.create(elmevio.ui.appLogic.main.UniversalDataSource.createDefaultDataSource(
					DotnetSQLDriver.create(), new DotnetXMLReader(), JdbcOracleDriver.tryCreate(), null), fop, out frame);
				app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(), ArgsOpenGrs.createFile(path), null));
				Assert.NotNull(settled(app, d => d != null));

				ValueExpr one = ValueExpr.createConstVal(TypedValue.create("1", DataType.createInteger()));
				app.getLogicMM().setUFExpr(UFExpr.create(EntityRef.create("Orders"), AttrRef.create("first"), one, DataType.createInteger(), null));
				app.getLogicMM().setUFExpr(UFExpr.create(EntityRef.create("Orders"), AttrRef.create("second"), one, DataType.createInteger(), null));
				Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getUfs().getExprs().size() == 2));

				app.getLogicMM().removeUserDefEnt("Orders");
				Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getUfs().getExprs().size() == 0));
				frame.dispose();
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>The alignment of the first table of the report's main content.</summary>
		private static RSHAlign tableAlign(AppComp app)
		{
			RSContentElems elems = ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs().getContent().getElems();
			for (int i = 0; i < elems.size(); i++) {
				if (elems.get(i).isTable()) {
					return elems.get(i).asTable().getHAlign();
				}
			}
			return null;
		}

		/// <summary>
		/// Bold over the whole report (Edit › Select all, then Format › Bold) leaves the alignment
		/// of the centred table in it as it was, since bold sets no alignment.
		/// </summary>
		[Fact]
		public void BoldKeepsTheAlignmentOfASelectedTable()
		{
			FrameHandle frame;
			AppComp app = DesignerApp.create(elmevio.ui.appLogic.main.UniversalDataSource.createDefaultDataSource(
				DotnetSQLDriver.create(), new DotnetXMLReader(), JdbcOracleDriver.tryCreate(), null), new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.getAppMM().openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(app.getDictionary()));
			Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().isLogic()));
			app.getLogicMM().processKey("Prices");
			app.getLogicMM().createTable(2, 2);
			Assert.True(DesignerApp.settled(() => tableAlign(app) != null));
			app.getLogicMM().selectAll();
			app.getLogicMM().changeTextAlign(RSTextAlign.createCenter());
			Assert.True(DesignerApp.settled(() => tableAlign(app).isCenter()));
			ReportSchema centred = ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs();

			app.getLogicMM().modifyFont(StyleModify.create(java.lang.Boolean.TRUE, null, null, null, null, null, null, null, null, null, null));

			Assert.True(DesignerApp.settled(() => !((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs().eq(centred)));
			Assert.True(tableAlign(app).isCenter());
			frame.dispose();
		}
	}
}
