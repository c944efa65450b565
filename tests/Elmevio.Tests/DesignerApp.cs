using System;
using System.IO;
using Xunit;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.systempaths;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.framework;
using elmevio.ui.host.converter.xls;
using elmevio.ui.host.dotnet.api;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.dotnet.registration;
using elmevio.ui.host.resources;
using ocean.common;
using ocean.models;

namespace Elmevio.Tests
{
	/// <summary>
	/// The desktop designer as AppMain builds it (frame, AppComp, menu and content, in English),
	/// for the tests that drive it through AppComp's managers.
	/// </summary>
	internal static class DesignerApp
	{
		private class FrameMMImpl : FrameMM
		{
			public virtual void closing() { }
		}

		private class NoExit : Proc
		{
			public virtual void run() { }
		}

		/// <summary>The designer on the given data source, with no document open yet.</summary>
		public static AppComp create(ODDLDataSource dataSource, FileOperationsHandler fop, out FrameHandle frame)
		{
			ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(),
				Images.getIcons(), Images.getAppImages());
			FontsMetrics fms = FmtrFactory.createSystemFontsMetrics();
			CompsFactory cFactory = WinFormsCompsFactory.createCompsFactory(imageSet, 1, fms.getFontMS(65536));
			SimpleModel titleSM = new SimpleModel("");
			frame = cFactory.createFrame(new FrameMMImpl(), titleSM.getModel());
			AppComp app = new AppComp(frame.getParentComp(), cFactory, WinChartFactory.create(), WinImageFactory.create(NetImageIO.create()),
				WinFormsElmevioCompsFactory.createCompsFactory(), fms, new elmevio.ui.host.dotnet.clipboard.Clipboard(), titleSM.getSetter(),
				new NoExit(), dataSource, "cur11_200601181026_dotnet", imageSet, new HelpFuncImpl(), false, new MailSenderImpl(),
				new XlsSheetRenderer(), fop, false, false, null, SystemPathsFactory.create(), new RegistrationHandlerImpl());
			app.setLang("en");
			frame.setMenuM(app.getMenuM());
			frame.setContent(app.getComp());
			return app;
		}

		/// <summary>
		/// The designer on the XML file over BrateTec's schema, with the client list open and the
		/// caret moved down from the grid's header into its first detail row.
		/// </summary>
		public static AppComp openClientList(string xml, FileOperationsHandler fop, out FrameHandle frame)
		{
			AppComp app = create(Helpers.createDataSource(DBConnection.createXMLDataSource(xml, repoFile("BrateTec/reports/ds.xsd"))),
				fop, out frame);
			app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(),
				ArgsOpenGrs.createFile(repoFile("BrateTec/reports/en/klient_lista/Client list.grs")), null));
			Assert.True(settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().isLogic()));
			app.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown()));
			return app;
		}

		/// <summary>A file of the repository, found from the test's folder up.</summary>
		public static string repoFile(string path)
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, path)))
			{
				dir = dir.Parent;
			}
			return Path.Combine(dir.FullName, path);
		}

		/// <summary>
		/// AppComp's models follow the logic on a worker queue: waits (at most 10 s) until done.
		/// </summary>
		public static bool settled(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				System.Threading.Thread.Sleep(50);
			}
			return done();
		}
	}
}
