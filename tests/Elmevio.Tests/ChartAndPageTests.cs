using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.engine;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.chart.draw.impl;
using elmevio.sybelia.chart.layout.impl;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.models;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.lang;
using ocean.models;
using CompFSPath = elmevio.ui.compLib.types.FSPath;
using CreateChartCmd = elmevio.logic.intf.appliers.CreateChartCmd;

namespace Elmevio.Tests
{
	/// <summary>
	/// A report changed as Chart › Chart… and File › Page setup send their results to the logic,
	/// saved as the designer saves it and exported to PDF by the engine, read back with poppler;
	/// and the designer's page drawn to the end after Chart data….
	/// </summary>
	public class ChartAndPageTests : IDisposable
	{
		private const string XSD =
			"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Sklep\"><xs:complexType><xs:sequence>" +
			"<xs:element name=\"Towar\" minOccurs=\"0\" maxOccurs=\"unbounded\"><xs:complexType>" +
			"<xs:attribute name=\"id\" type=\"xs:int\" use=\"required\"/><xs:attribute name=\"nazwa\" type=\"xs:string\" use=\"required\"/>" +
			"<xs:attribute name=\"cena\" type=\"xs:decimal\" use=\"required\"/></xs:complexType></xs:element></xs:sequence></xs:complexType>" +
			"<xs:key name=\"TowarKey\"><xs:selector xpath=\"Towar\"/><xs:field xpath=\"@id\"/></xs:key></xs:element></xs:schema>";

		private const string XML = "<Sklep><Towar id=\"1\" nazwa=\"Apples\" cena=\"1234.5\"/><Towar id=\"2\" nazwa=\"Pears\" cena=\"250\"/>" +
			"<Towar id=\"3\" nazwa=\"Plums\" cena=\"780\"/></Sklep>";

		private readonly string dir = Path.Combine(Path.GetTempPath(), "elmevio-chart-" + Guid.NewGuid());

		public ChartAndPageTests()
		{
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "ds.xsd"), XSD);
			File.WriteAllText(Path.Combine(dir, "ds.xml"), XML);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static string run(string program, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// <summary>
		/// A new report with the given logic command applied, written by the engine's ExportToPDF.
		/// </summary>
		private string exportWith(LogicCmd cmd)
		{
			string xml = Path.Combine(dir, "ds.xml"), xsd = Path.Combine(dir, "ds.xsd"), grs = Path.Combine(dir, "r.grs"), pdf = Path.Combine(dir, "r.pdf");
			Server server = DBConnection.createXMLDataSource(xml, xsd).getServer();
			ODDLDataSource ds = Helpers.createDataSource(server);
			APIAppProxy proxy = new APIAppProxy(server, Helpers.createFontMS(), null, ds);
			proxy.getMM().openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(new Dictionary(new SimpleModel(new Lang("en")).getModel())));
			proxy.getMM().documentCmd(DocumentCmd.createLogicCmd(cmd));
			DocumentOption docOpt = proxy.getAppDoc().getDocument().getDocument();
			ReportSchema rs = proxy.getLogic().getLogicOption().asLogic().getRs();
			ElmevioGrs report = ElmevioGrs.create(rs, TreeData.EMPTY, null, null,
				OddlExtractor.extractSupportODDL(ds.tryRetrieveODDL(), ODDLHelper.getHierarchySupport(docOpt), rs),
				docOpt.tryGetDocument().getQueryArgs(), null, DatabaseServerOption.createNone(), null);
			ds.close();
			Assert.True(new FileOperationsHandlerImpl(new ErrorFuncImpl()).saveGrs(CompFSPath.create(grs), report));

			ElmeVioEngineImpl engine = new ElmeVioEngineImpl();
			ManualResetEvent quit = new ManualResetEvent(false);
			engine.Quit += delegate { quit.Set(); };
			engine.DataSource = "xml::uri=" + xml + ";xsd=" + xsd + ";";
			engine.ReportFilePath = grs;
			engine.ExportOutFilePath = pdf;
			engine.ExportToPDF();
			Assert.True(quit.WaitOne(60000));
			Assert.True(File.Exists(pdf));
			return pdf;
		}

		/// <summary>
		/// A bar chart over all products: one bar a row, the rows' names under the X axis and the
		/// value scale beside the Y axis.
		/// </summary>
		[Fact]
		public void AChartOverSeveralRowsIsDrawnIntoThePdf()
		{
			Dictionary dict = new Dictionary(new SimpleModel(new Lang("en")).getModel());
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(dict);
			desc = desc.setBase("Towar").setLabels(desc.getLabels().setLabels("[./nazwa]"))
				.setSeries(desc.getSeries().put(0, desc.getSeries().get(0).setExpr("[./cena]")));

			string text = run("pdftotext", "\"" + exportWith(LogicCmd.createCreateChart(CreateChartCmd.create(desc))) + "\" -");

			Assert.Contains("Apples", text);
			Assert.Contains("Plums", text);
			Assert.Contains("1200", text);
			Assert.DoesNotContain("Data error", text);
		}

		/// <summary>
		/// A chart whose value range is given with its minimum above its maximum, as the axis
		/// dialog takes it, is still drawn: working out the scale unit ends.
		/// </summary>
		[Fact]
		public void AChartWithItsMinimumAboveItsMaximumIsDrawn()
		{
			Dictionary dict = new Dictionary(new SimpleModel(new Lang("en")).getModel());
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(dict);
			desc = desc.setBase("Towar").setLabels(desc.getLabels().setLabels("[./nazwa]"))
				.setSeries(desc.getSeries().put(0, desc.getSeries().get(0).setExpr("[./cena]")))
				.setValueRange(RSChartRange.create(RSChartRangeValue.createValue(1300), RSChartRangeValue.createValue(100), RSChartRangeValue.createAuto()));

			string pdf = null;
			Exception error = null;
			Thread export = new Thread(() => { try { pdf = exportWith(LogicCmd.createCreateChart(CreateChartCmd.create(desc))); } catch (Exception e) { error = e; } });
			export.IsBackground = true;
			export.Start();
			Assert.True(export.Join(120000));
			Assert.Null(error);

			Assert.Contains("Apples", run("pdftotext", "\"" + pdf + "\" -"));
		}

		/// <summary>
		/// Values mostly below zero with a top one smaller than a scale unit: the automatic value
		/// scale still reaches up past that top value, to one unit above zero.
		/// </summary>
		[Fact]
		public void AScaleOverNegativeValuesReachesAboveASmallTopValue()
		{
			Dictionary dict = new Dictionary(new SimpleModel(new Lang("en")).getModel());
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(dict);
			desc = desc.setBase("Towar").setLabels(desc.getLabels().setLabels("[./nazwa]"))
				.setSeries(desc.getSeries().put(0, desc.getSeries().get(0).setExpr("[./cena] - 1200")));

			string text = run("pdftotext", "\"" + exportWith(LogicCmd.createCreateChart(CreateChartCmd.create(desc))) + "\" -");

			Assert.Contains("\n100\n", text.Replace("\r", ""));
		}

		/// <summary>
		/// A scale label in scientific notation keeps the zero its exponent ends in.
		/// </summary>
		[Fact]
		public void AScaleLabelKeepsTheZeroOfItsExponent()
		{
			Assert.Equal("1.0E10", VCLayoutHelper.convert(1e10));
		}

		/// <summary>
		/// A scale value below a thousandth is labelled with its own digits, not rounded to zero.
		/// </summary>
		[Fact]
		public void ATinyScaleValueKeepsItsDigits()
		{
			Assert.Equal("2.0E-4", VCLayoutHelper.convert(0.0002));
		}

		/// <summary>
		/// A line drawn on after a path is closed starts where the path began, so the path run
		/// backwards draws that line back to the path's start, not to the origin.
		/// </summary>
		[Fact]
		public void ALineAfterAClosedPathStartsWhereThePathBegan()
		{
			BezierPath path = new BezierPath(10, 10);
			path.lineTo(20, 10);
			path.closePath();
			path.lineTo(20, 20);

			BezierPath reversed = path.reverse();
			reversed.nextSegment();

			Assert.Equal(new double[] { 10, 10 }, reversed.getCurrSegmentPoints());
		}

		/// <summary>
		/// A path joined onto another with a connecting line keeps its own leading move.
		/// </summary>
		[Fact]
		public void AConnectedAppendLeavesTheAppendedPathWhole()
		{
			BezierPath arc = new BezierPath(30, 30);
			arc.lineTo(40, 30);

			new BezierPath(10, 10).append(arc, true);

			Assert.True(arc.getSegmentType().isSegMoveTo());
		}

		/// <summary>
		/// A copy of a path joined onto another is reached by a line to the copy's start.
		/// </summary>
		[Fact]
		public void ACopiedPathIsJoinedAtItsStart()
		{
			BezierPath path = new BezierPath(10, 10);
			path.append(new BezierPath(new BezierPath(30, 30)), true);
			path.nextSegment();

			Assert.Equal(new double[] { 30, 30 }, path.getCurrSegmentPoints());
		}

		/// <summary>
		/// A landscape A4 page, as Page setup sends it, is a landscape page of the PDF.
		/// </summary>
		[Fact]
		public void ALandscapePageComesOutLandscape()
		{
			PageSetup setup = PageSetup.create(PageDim.create(LengthHelper.createCm(29.7), LengthHelper.createCm(21), RSPageOrient.createLandscape()),
				RSMargin.create(LengthHelper.createCm(1), LengthHelper.createCm(1), LengthHelper.createCm(1), LengthHelper.createCm(1)),
				HeaderFooterStyle.create(LengthHelper.createCm(0), LengthHelper.createCm(0)), SpecialHeadersPresence.create(false, false));

			string info = run("pdfinfo", "\"" + exportWith(LogicCmd.createChangePageSetup(setup)) + "\"");

			Assert.Contains("842 x 595 pts", info);
		}

		private static bool isLayoutClean(AppComp app)
		{
			LogicOption lo = ((ExtLogic)app.getLogicM().get()).getLogicOption();
			return lo.isLogic() && !lo.asLogic().getIsLayoutDirty();
		}

		/// <summary>
		/// Chart data… adding a series, as its OK sends it: the designer lays the page out and
		/// draws it until the layout is clean, also through steps that change only the render
		/// state or the data, so the page shows the new chart.
		/// </summary>
		[Fact]
		public void TheDesignerDrawsThePageToTheEndAfterChartData()
		{
			FrameHandle frame;
			AppComp app = DesignerApp.create(Helpers.createDataSource(DBConnection.createXMLDataSource(Path.Combine(dir, "ds.xml"),
				Path.Combine(dir, "ds.xsd")).getServer()), new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.getAppMM().openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(app.getDictionary()));
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(app.getDictionary());
			desc = desc.setBase("Towar").setLabels(desc.getLabels().setLabels("[./nazwa]"))
				.setSeries(desc.getSeries().put(0, desc.getSeries().get(0).setExpr("[./cena]")));
			app.getLogicMM().createChart(desc);
			Assert.True(DesignerApp.settled(() => isLayoutClean(app)));

			desc = app.getFunctions().getSelFunc().tryGetCurrentChartDesc();
			Serie price = desc.getSeries().get(0);
			app.getLogicMM().editChart(desc.setSeries(desc.getSeries().add(price.setName(price.getName().setText("Id")).setExpr("[./id]"))));

			Assert.True(DesignerApp.settled(() => isLayoutClean(app)));
			Assert.Equal(2, app.getFunctions().getSelFunc().tryGetCurrentChartDesc().getSeries().size());
			frame.dispose();
		}

		/// <summary>
		/// The Chart menu ticks what a new chart shows: its title and its axes.
		/// </summary>
		[Fact]
		public void TheChartMenuTicksTheTitleAndAxesOfANewChart()
		{
			FrameHandle frame;
			AppComp app = DesignerApp.create(Helpers.createDataSource(DBConnection.createXMLDataSource(Path.Combine(dir, "ds.xml"),
				Path.Combine(dir, "ds.xsd")).getServer()), new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.getAppMM().openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(app.getDictionary()));
			app.getLogicMM().createChart(ChartStylesHelper.getDefaultDesc(app.getDictionary()));
			Func<ActionsEnabled> enabled = () => ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getState().getActionsEnabled();
			Assert.True(DesignerApp.settled(() => enabled().getIsChart()));
			Assert.True(enabled().getIsChartTitleVisible() && enabled().getIsChartAxeXVisible() && enabled().getIsChartAxeYVisible());
			frame.dispose();
		}
	}
}
