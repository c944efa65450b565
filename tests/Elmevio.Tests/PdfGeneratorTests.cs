using System.Diagnostics;
using System.IO;
using Xunit;
using elmevio.renderschema;
using elmevio.pdfgenerator.elements;

namespace Elmevio.Tests
{
	/// <summary>
	/// PDF export: a printout written by pdfgenerator's Document, as PdfGenerator.generate hands it
	/// on, read back with poppler's pdftotext.
	/// </summary>
	public class PdfGeneratorTests
	{
		// Print documents measure in 1/65536 inch.
		private const long INCH = 65536;

		private static string run(string program, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = System.Text.Encoding.UTF8;
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				Assert.Equal(0, process.ExitCode);
				return output;
			}
		}

		/// <summary>
		/// Standard fonts come from the embedded AFM files and charset maps; a Polish letter goes
		/// through the ISO-8859 map to its glyph name.
		/// </summary>
		[Fact]
		public void OnePageWithTextInAStandardFont()
		{
			DrawCmds cmds = DrawCmds.EMPTY
				.add(DrawCmd.createText(DrawText.create(INCH, INCH, false, false, "Helvetica", 12 * INCH / 72, 0, "Hello PDF", "#000000")))
				.add(DrawCmd.createText(DrawText.create(INCH, 2 * INCH, true, false, "Times", 12 * INCH / 72, 0, "Zażółć gęślą jaźń", "#000000")));
			RenderDocDim dim = RenderDocDim.create(595 * INCH / 72, 842 * INCH / 72, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 96);
			PrintDoc printDoc = PrintDoc.create(PrintDocPages.EMPTY.add(PrintDocPage.create(cmds)), dim);
			string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elmevio-test-" + System.Guid.NewGuid() + ".pdf");
			try
			{
				Assert.True(new Document(printDoc).generate(pdf).isOk());
				string text = run("pdftotext", "\"" + pdf + "\" -");
				Assert.Contains("Hello PDF", text);
				Assert.Contains("Zażółć gęślą jaźń", text);
			}
			finally
			{
				File.Delete(pdf);
			}
		}

		/// <summary>
		/// A Times New Roman paragraph, its words placed apart by the report's Times metrics (as the
		/// layout places each word and space), goes out in Times-Roman, and the space between the
		/// words stays (in Helvetica's wider letters "Chosen" would run into "product:").
		/// </summary>
		[Fact]
		public void TimesNewRomanGoesOutInTimesRoman()
		{
			DrawCmds cmds = DrawCmds.EMPTY
				.add(DrawCmd.createText(DrawText.create(INCH, INCH, false, false, "Times New Roman", 12 * INCH / 72, 0, "Chosen", "#000000")))
				.add(DrawCmd.createText(DrawText.create(INCH + 39 * INCH / 72, INCH, false, false, "Times New Roman", 12 * INCH / 72, 0, "product:", "#000000")));
			RenderDocDim dim = RenderDocDim.create(595 * INCH / 72, 842 * INCH / 72, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 96);
			string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elmevio-test-" + System.Guid.NewGuid() + ".pdf");
			try
			{
				Assert.True(new Document(PrintDoc.create(PrintDocPages.EMPTY.add(PrintDocPage.create(cmds)), dim)).generate(pdf).isOk());
				Assert.Contains("Times-Roman", run("pdffonts", "\"" + pdf + "\""));
				Assert.Contains("Chosen product:", run("pdftotext", "\"" + pdf + "\" -"));
			}
			finally
			{
				File.Delete(pdf);
			}
		}

		/// <summary>
		/// A document written with passwords is AES-encrypted with a 128-bit key: it opens with the
		/// user password and shows its text, and is refused without it.
		/// </summary>
		[Fact]
		public void PasswordProtectedDocumentIsAesEncrypted()
		{
			DrawCmds cmds = DrawCmds.EMPTY
				.add(DrawCmd.createText(DrawText.create(INCH, INCH, false, false, "Helvetica", 12 * INCH / 72, 0, "Hello PDF", "#000000")));
			RenderDocDim dim = RenderDocDim.create(595 * INCH / 72, 842 * INCH / 72, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 96);
			string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elmevio-test-" + System.Guid.NewGuid() + ".pdf");
			try
			{
				Assert.True(new Document(PrintDoc.create(PrintDocPages.EMPTY.add(PrintDocPage.create(cmds)), dim)).generate(pdf, "owner", "user", true, false, false, false).isOk());
				Assert.Contains("algorithm:AES)", run("pdfinfo", "-upw user \"" + pdf + "\""));
				Assert.Contains("Hello PDF", run("pdftotext", "-upw user \"" + pdf + "\" -"));
				using (Process process = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
				{
					process.StandardOutput.ReadToEnd();
					process.WaitForExit();
					Assert.NotEqual(0, process.ExitCode);
				}
			}
			finally
			{
				File.Delete(pdf);
			}
		}

		/// <summary>
		/// A TrueType font's head box gives the ascent above the baseline (yMax, positive) and the
		/// descent below it (yMin, negative), in ems.
		/// </summary>
		[Fact]
		public void TrueTypeHeadGivesAscentAboveAndDescentBelowTheBaseline()
		{
			elmevio.pdfgenerator.tttables.Head head = elmevio.pdfgenerator.fonts.TTFontCore.tryCreate("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf").getHead();
			Assert.Equal((double) head.getYMax() / head.getUnitsPerEm(), head.getPtAscent());
			Assert.Equal((double) head.getYMin() / head.getUnitsPerEm(), head.getPtDescent());
			Assert.True(head.getPtAscent() > 0 && head.getPtDescent() < 0);
		}
	}
}
