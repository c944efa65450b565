using System.Diagnostics;
using System.IO;
using System.Reflection;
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

		/// <summary>Exports the context's first built-in printout over its data set, as RepForm does.</summary>
		private static string exportFirstBuiltIn(PreviewContext ctx, DataSet ds, string conUri, string lang)
		{
			string report = Path.GetTempFileName();
			string pdf = Path.GetTempFileName() + ".pdf";
			try
			{
				// As RepForm.init, getJFile and prepareEngine.
				ds.writeXML(conUri);
				File.WriteAllBytes(report, ctx.getBuildInGRS(0));
				ElmeVioEngine engine = new ElmeVioEngineImpl();
				engine.ReportFilePath = report;
				engine.DataSource = "xml::uri=" + conUri + ";xsd=" + ds.getXSD() + ";";
				engine.UFNFilePath = ds.getUFNPath();
				ParametersHelper.setEngineParameters(engine, ctx.getGrsParameters(), ds, lang);
				engine.ExportOutFilePath = pdf;
				engine.Language = lang;
				ManualResetEvent quit = new ManualResetEvent(false);
				engine.Quit += delegate { quit.Set(); };

				engine.ExportToPDF();

				Assert.True(quit.WaitOne(60000));
				return pdfText(pdf);
			}
			finally
			{
				File.Delete(report);
				File.Delete(pdf);
			}
		}

		[Fact]
		public void BuiltInClientListExportsThePdfOfTheClients()
		{
			string conUri = Path.GetTempFileName();
			DataSet ds = DataSet.createDataSet(conUri, "pl").setClients(Klienci.EMPTY
				.add(Klient.create(1, "Jan", "Kowalski", "Kowalski i S-ka", "Polna", "1", "2", "Lodz", "90-001", "123-456-78-90"))
				.add(Klient.create(2, "Anna", "Nowak", null, "Lesna", "5", "", "Krakow", "30-002", "987-654-32-10")));
			try
			{
				// As ClientList.getPreviewContext.
				PreviewContext ctx = new PreviewContext(ds, BuildInRep.CTS_LIST_GRS, BuildInRep.CTS_LIST_GRS_NAMES,
					BuildInRep.CTS_LIST_INIT_GRS, RepParams.EMPTY, Config.CLIENT_LIST_PATH, "pl");
				Assert.Equal("Lista klientów", ctx.getBuildInGRSName(0));
				string text = exportFirstBuiltIn(ctx, ds, conUri, "pl");
				Assert.Contains("Kowalski", text);
				Assert.Contains("Nowak", text);
			}
			finally
			{
				ds.dispose();
				File.Delete(conUri);
			}
		}

		/// <summary>The English product card of the second product prints that product, not the first.</summary>
		[Fact]
		public void EnglishProductCardPrintsTheEditedProduct()
		{
			string conUri = Path.GetTempFileName();
			DataSet ds = DataSet.createDataSet(conUri, "en").setProducts(Towary.EMPTY
				.add(Towar.create(1, "Apples", "kg", 2.5, 22)).add(Towar.create(2, "Plums", "kg", 3.5, 22)));
			try
			{
				ConstructorInfo ctor = typeof(ProductEditForm).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
					new System.Type[] { typeof(Towar), typeof(DataSet), typeof(string) }, null);
				ProductEditForm form = (ProductEditForm) ctor.Invoke(new object[] { ds.getProducts().get(1), ds, "en" });
				PreviewContext ctx = (PreviewContext) typeof(ProductEditForm).GetMethod("getPreviewContext",
					BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
				string text = exportFirstBuiltIn(ctx, ctx.getDataSet(), conUri, "en");
				Assert.Contains("Plums", text);
				Assert.DoesNotContain("Apples", text);
			}
			finally
			{
				ds.dispose();
				File.Delete(conUri);
			}
		}
	}
}
