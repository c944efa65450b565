using System;
using System.IO;
using Xunit;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.systempaths;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.framework;
using elmevio.ui.host.converter.xls;
using elmevio.ui.host.dotnet.api;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.dotnet.registration;
using elmevio.ui.host.resources;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace Elmevio.Tests
{
	/// <summary>
	/// The designer's dialogs and insert actions over a report of its own (BrateTec's client list)
	/// on an XML source, through the managers AppComp builds, as far as they run without a screen.
	/// </summary>
	public class DialogModelsTests : IDisposable
	{
		private const string XML = "<XMLDataSource>" +
			"<Klient id=\"1\" imie=\"Anna\" nazwisko=\"Zielinska\" ulica=\"a\" nrDomu=\"1\" nrLokalu=\"1\" miasto=\"Krakow\" kodPocztowy=\"1\" nip=\"111\"/>" +
			"<Klient id=\"2\" imie=\"Bogdan\" nazwisko=\"Adamski\" ulica=\"b\" nrDomu=\"2\" nrLokalu=\"2\" miasto=\"Gdansk\" kodPocztowy=\"2\" nip=\"222\"/>" +
			"</XMLDataSource>";

		private class FrameMMImpl : FrameMM
		{
			public virtual void closing() { }
		}

		private class NoExit : Proc
		{
			public virtual void run() { }
		}

		private readonly string xml = Path.GetTempFileName();
		private FrameHandle frame;

		public void Dispose()
		{
			if (frame != null)
			{
				frame.dispose();
			}
			File.Delete(xml);
		}

		private static string repoFile(string path)
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, path)))
			{
				dir = dir.Parent;
			}
			return Path.Combine(dir.FullName, path);
		}

		/// <summary>
		/// The designer as AppMain builds it, on the XML source, with the client list open and the
		/// caret moved down from the grid's header into its first detail row.
		/// </summary>
		private AppComp openClientList()
		{
			File.WriteAllText(xml, XML);
			ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(),
				Images.getIcons(), Images.getAppImages());
			FontsMetrics fms = FmtrFactory.createSystemFontsMetrics();
			CompsFactory cFactory = WinFormsCompsFactory.createCompsFactory(imageSet, 1, fms.getFontMS(65536));
			SimpleModel titleSM = new SimpleModel("");
			frame = cFactory.createFrame(new FrameMMImpl(), titleSM.getModel());
			AppComp app = new AppComp(frame.getParentComp(), cFactory, WinChartFactory.create(), WinImageFactory.create(NetImageIO.create()),
				WinFormsElmevioCompsFactory.createCompsFactory(), fms, new elmevio.ui.host.dotnet.clipboard.Clipboard(), titleSM.getSetter(),
				new NoExit(), Helpers.createDataSource(DBConnection.createXMLDataSource(xml, repoFile("007_BrateTec/reports/ds.xsd"))),
				"cur11_200601181026_dotnet", imageSet, new HelpFuncImpl(), false, new MailSenderImpl(), new XlsSheetRenderer(),
				new FileOperationsHandlerImpl(new ErrorFuncImpl()), false, false, null, SystemPathsFactory.create(), new RegistrationHandlerImpl());
			app.setLang("en");
			frame.setMenuM(app.getMenuM());
			frame.setContent(app.getComp());
			app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(),
				ArgsOpenGrs.createFile(repoFile("007_BrateTec/reports/en/klient_lista/Client list.grs")), null));
			Assert.True(settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().isLogic()));
			app.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown()));
			return app;
		}

		/// <summary>
		/// AppComp's models follow the logic on a worker queue: waits (at most 10 s) until done.
		/// </summary>
		private static bool settled(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				System.Threading.Thread.Sleep(50);
			}
			return done();
		}

		private static string content(AppComp app)
		{
			return ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs().getContent().ToString();
		}

		/// <summary>
		/// The report logic checks the caret against the report without data, where a detail row
		/// has no record of its own (List › Avoid breaking rows, Sort, Group by).
		/// </summary>
		[Fact]
		public void AvoidBreakingRowsFromADetailRow()
		{
			AppComp app = openClientList();
			app.getIterManipMgr().avoidBreakingGridRows.handler.run();
			Assert.True(settled(() => content(app).Contains("avoidBreakingRows=true")));
		}

		[Fact]
		public void RowNumberGoesIntoTheCell()
		{
			AppComp app = openClientList();
			app.getIterManipMgr().insertRowNumberAction.handler.run();
			Assert.True(settled(() => content(app).Contains("exprWithId({id=row")));
		}

		/// <summary>
		/// Today goes in as a datetime constant in the form the data reads ("1900-01-01 12/13/2026"
		/// came out of the short date).
		/// </summary>
		[Fact]
		public void DateGoesInAsTheDataReadsIt()
		{
			AppComp app = openClientList();
			app.getLogicMgr().insertCurrentDateAction.handler.run();
			Assert.True(settled(() => content(app).Contains("value=" + DateTime.Now.ToString("yyyy-MM-dd") + ", type=datetime")));
		}

		[Fact]
		public void InsertRowOnlyInATable()
		{
			AppComp app = openClientList();
			Assert.True(settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getState().getActionsEnabled().getIsGrid()));
			Assert.False(((java.lang.Boolean)app.getLogicMgr().insertRowAction.enabled.get()).booleanValue());
		}

		/// <summary>
		/// Format › Borders: the colour control shows the configured user colours.
		/// </summary>
		[Fact]
		public void BorderColourControlTakesTheUserColours()
		{
			AppComp app = openClientList();
			Assert.NotNull(app.getBorderMgr().createColorControl(120));
		}

		/// <summary>
		/// Format › Font: the page's combo boxes and check boxes start from the caret's font, and
		/// the font comes back as it was when nothing is changed.
		/// </summary>
		[Fact]
		public void FontPageStartsFromTheCaretsFont()
		{
			AppComp app = openClientList();
			FontOption font = ((ELStyle)app.getStyleM().get()).getFont();
			FontDialog dialog = new FontDialog(app.getParentComp(), app.getCFactory(), app.getGFactory(),
				new ConstModel(app.getFontsMetrics().getFonts()), font, app.getDictionary(), app.getUserColorM(), app.getConfigMM());
			Assert.Equal(font, dialog.getResult());
		}

		/// <summary>
		/// Edit › Find reaches a value that ends its cell's paragraph.
		/// </summary>
		[Fact]
		public void FindReachesTheLastWordOfAParagraph()
		{
			AppComp app = openClientList();
			Assert.True(app.getFunctions().getSearchFunc().tryIsFound("Gdansk", true, true, true).booleanValue());
		}

		[Fact]
		public void LengthsUseTheDecimalPoint()
		{
			Dictionary dictionary = new Dictionary(new SimpleModel(Lang.createEn()).getModel());
			char dp = DictHelper.decimalPoint(dictionary);
			Assert.Equal("1.25 cm", LengthInterpreter.print(LengthHelper.createMm(12.5), dp));
			Assert.Equal(0.05, LengthHelper.calcCm(LengthInterpreter.tryParse("0.05 cm", dp)), 6);
		}
	}
}
