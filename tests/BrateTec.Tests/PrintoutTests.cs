using System.Diagnostics;
using System.IO;
using System.Threading;
using BrateTec.ds;
using elmevio.engine;
using Xunit;

namespace BrateTec.Tests
{
	/// <summary>
	/// A built-in printout of the client list, run by the engine as the printouts dialog (RepForm)
	/// prepares it: the data set's XML in a temp file, the XSD and UFN copies the data set makes,
	/// the template's temp copy, the parameters from the list's context, then ExportToPDF.
	/// </summary>
	public class PrintoutTests
	{
		private static string pdfText(string pdf)
		{
			ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = System.Text.Encoding.UTF8;
			using (Process p = Process.Start(info))
			{
				string text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return text;
			}
		}

		[Fact]
		public void BuiltInClientListExportsThePdfOfTheClients()
		{
			string conUri = Path.GetTempFileName();
			string report = Path.GetTempFileName();
			string pdf = Path.GetTempFileName() + ".pdf";
			DataSet ds = DataSet.createDataSet(conUri, "pl").setClients(Klienci.EMPTY
				.add(Klient.create(1, "Jan", "Kowalski", "Kowalski i S-ka", "Polna", "1", "2", "Lodz", "90-001", "123-456-78-90"))
				.add(Klient.create(2, "Anna", "Nowak", null, "Lesna", "5", "", "Krakow", "30-002", "987-654-32-10")));
			try
			{
				// As ClientList.getPreviewContext and RepForm.init, getJFile and prepareEngine.
				PreviewContext ctx = new PreviewContext(ds, BuildInRep.CTS_LIST_GRS, BuildInRep.CTS_LIST_GRS_NAMES,
					BuildInRep.CTS_LIST_INIT_GRS, RepParams.EMPTY, Config.CLIENT_LIST_PATH, "pl");
				Assert.Equal("Lista klientów", ctx.getBuildInGRSName(0));
				ds.writeXML(conUri);
				File.WriteAllBytes(report, ctx.getBuildInGRS(0));
				ElmeVioEngine engine = new ElmeVioEngineImpl();
				engine.ReportFilePath = report;
				engine.DataSource = "xml::uri=" + conUri + ";xsd=" + ds.getXSD() + ";";
				engine.UFNFilePath = ds.getUFNPath();
				ParametersHelper.setEngineParameters(engine, ctx.getGrsParameters(), ds, "pl");
				engine.ExportOutFilePath = pdf;
				engine.Language = "pl";
				ManualResetEvent quit = new ManualResetEvent(false);
				engine.Quit += delegate { quit.Set(); };

				engine.ExportToPDF();

				Assert.True(quit.WaitOne(60000));
				string text = pdfText(pdf);
				Assert.Contains("Kowalski", text);
				Assert.Contains("Nowak", text);
			}
			finally
			{
				ds.dispose();
				File.Delete(conUri);
				File.Delete(report);
				File.Delete(pdf);
			}
		}
	}
}
