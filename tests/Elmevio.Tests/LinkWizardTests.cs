using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.repository;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.portal.repository.impl;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.fileop;
using CompFSPath = elmevio.ui.compLib.types.FSPath;
using Size = System.Drawing.Size;
using MyButton = elmevio.ui.compLib.dotnet.comps.Button.MyButton;

namespace Elmevio.Tests
{
	/// <summary>
	/// Repository › Add link… from BrateTec's client list (a client row selected) to its client
	/// card, whose entity parameter Client is of the entity Klient, as RepositoryMgr.doAddLink runs
	/// the wizard: Next, the parameter mapping page, Finish.
	/// </summary>
	public class LinkWizardTests : IDisposable
	{
		private readonly string xml = Path.GetTempFileName();
		private FrameHandle frame;

		public void Dispose()
		{
			frame.dispose();
			File.Delete(xml);
		}

		internal static Control find(Control c, Func<Control, bool> what)
		{
			if (what(c))
				return c;
			foreach (Control child in c.Controls)
			{
				Control found = find(child, what);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The steps are disposed once (a second dispose of the mapping page throws, and no link
		/// comes back); the page's value area keeps the 445x213 asked for; the link passes the row's
		/// client as the card's parameter Client, by that name, not by the entity's.
		/// </summary>
		[Fact]
		public void LinkToTheClientCardIsMadeWithItsParameter()
		{
			File.WriteAllText(xml, "<XMLDataSource><Klient id=\"1\" imie=\"Anna\" nazwisko=\"Zielinska\" ulica=\"a\" nrDomu=\"1\" " +
				"nrLokalu=\"1\" miasto=\"Krakow\" kodPocztowy=\"1\" nip=\"111\"/></XMLDataSource>");
			FileOperationsHandlerImpl fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
			AppComp app = DesignerApp.openClientList(xml, fop, out frame);
			app.getLogicMM().processCaretMove(CaretMove.createSelect(SelectCaretMove.createEnd()));

			var card = fop.tryReadGrs(CompFSPath.create(DesignerApp.repoFile("BrateTec/reports/en/klient_edycja/Client card.grs")));
			ReportRepository rep = ReportRepository.create(RRepDirectory.create("0", RRepDataNodes.EMPTY.add(RRepDataNode.create("1001",
				ReposedReport.create(card.getRpt(), card.getData(), card.tryGetOddlSchema(), card.getArgs()), "card")), RRepDirectories.EMPTY, "rep"), 1002);
			Size valuesArea = Size.Empty;
			using (Timer timer = new Timer())
			{
				timer.Tick += delegate {
					foreach (Form f in Application.OpenForms)
					{
						Control next = find(f, c => c is MyButton && c.Text == "Next >" && c.Enabled);
						Control finish = find(f, c => c is MyButton && c.Text == "Finish" && c.Enabled);
						if (next != null)
						{
							((MyButton)next).PerformAction();
							return;
						}
						if (finish != null)
						{
							valuesArea = find(f, c => c is ScrollableControl && ((ScrollableControl)c).AutoScroll && !(c is Form)).Size;
							((MyButton)finish).PerformAction();
							return;
						}
					}
				};
				timer.Start();
				RepositoryLinkSpec spec = CreateLinkWizard.tryShow(app.getCFactory(), app.getDictionary(), app.getParentComp(), null,
					app.getFunctions().getReportParamsFunc(), ((DocumentOption)app.getDocM().get()).getStore().getOddlValue().getSchema().getSchema().getEr(),
					((ExtLogic)app.getLogicM().get()).getUfs(), rep, ReposedReportPath.EMPTY.add("0").add("1001"), "New link");
				timer.Stop();
				Assert.Equal(new Size(445, 213), valuesArea);
				app.getLogicMM().createRptLink(spec.getName(), RptLinkDest.mkRepository(spec.getDest(), spec.getParams()));
			}
			Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs().getContent().ToString()
				.Contains("paramName=Client,")));
		}
	}
}
