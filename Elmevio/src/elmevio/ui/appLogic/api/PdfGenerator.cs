/*
 * Writes a print document to a PDF file after rebuilding its page list to match the printer
 * settings: a page range, a copy count and whether copies are collated. generateAsync packs the
 * same arguments into a GenerateRunnable and hands it to the thread pool, and its run calls
 * generate. generate builds the page list with preparePrintDoc, writes the file, and then runs the
 * closing callback.
 */
namespace elmevio.ui.appLogic.api
{
	using System;
	using ocean.common;
	using elmevio.ui.elmevioCompLib.types;
	using elmevio.ui.elmevioCompLib.@base;

	public class PdfGenerator
	{
		public static void generateAsync(String outFile, PrinterSettings settings, elmevio.renderschema.PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			java.lang.Runnable runMe = new GenerateRunnable(outFile, settings, pdoc, cf, closing);
			ocean.common.ThreadPool.start(runMe);
		}

		public static void generate(String outFile, PrinterSettings settings, elmevio.renderschema.PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			elmevio.pdfgenerator.elements.Document document = new elmevio.pdfgenerator.elements.Document(preparePrintDoc(settings, pdoc));
			document.generate(outFile);
			// The callback runs only after document.generate returns; if writing throws, closing
			// is never run.
			closing.run();
		}

		private static elmevio.renderschema.PrintDoc preparePrintDoc(PrinterSettings settings, elmevio.renderschema.PrintDoc pdoc)
		{
			int pageCount = pdoc.getPages().size();
			// getFromPage and getToPage return 1-based page numbers, and subtracting 1 gives
			// 0-based indices for getPages().get. With an empty document, from becomes index 0 and
			// to becomes index -1, so neither loop adds a page.
			int fromPage = getFromPage(pageCount, settings)-1;
			int toPage = getToPage(pageCount, settings)-1;
			int copies = getLong(settings.tryGetCopies(), 1);
			bool sortCopies = getBoolean(settings.tryGetSortCopies(), true);

			elmevio.renderschema.PrintDocPages pages = elmevio.renderschema.PrintDocPages.EMPTY;
			// Example with range pages A and B and 2 copies: the collated branch yields A B A B,
			// and the other branch yields A A B B.
			if (sortCopies)
			{
				for (int i = 0; i < copies; i++)
				{
					for (int j = fromPage; j <= toPage; j++)
					{
						pages = pages.add(pdoc.getPages().get(j));
					}
				}
			}
			else
			{
				for (int i = fromPage; i <= toPage; i++)
				{
					for (int j = 0; j < copies; j++)
					{
						pages = pages.add(pdoc.getPages().get(i));
					}
				}
			}
			
			elmevio.renderschema.PrintDoc print = pdoc.setPages(pages);

			return print;
		}

		private static int getFromPage(int pageCount, PrinterSettings settings)
		{
			// The setting holds a 0-based index, which becomes 1-based here. For example, a stored
			// 2 with 5 pages gives page 3. A missing or out-of-range value falls back to page 1.
			int fromPage = getLong(settings.tryGetPrintFromPage(), 0) + 1;
			if (fromPage < 1 || fromPage > pageCount)
			{
				fromPage = 1;
			}
			return fromPage;
		}

		private static int getToPage(int pageCount, PrinterSettings settings)
		{
			// A missing end defaults to pageCount-1, which becomes the last page. An out-of-range
			// value also becomes the last page. If the start ends up after the end, for example
			// from 4 to 2, the page list comes out empty.
			int toPage = getLong(settings.tryGetPrintToPage(), pageCount-1) + 1;
			if (toPage < 1 || toPage > pageCount)
			{
				toPage = pageCount;
			}
			return toPage;
		}

		private static int getLong(java.lang.Long valueOrNull, int defaultValue)
		{
			// The long is narrowed to int.
			int result = valueOrNull != null ? valueOrNull.intValue() : defaultValue;
			return result;
		}

		private static bool getBoolean(java.lang.Boolean valueOrNull, bool defaultValue)
		{
			bool result = valueOrNull != null ? valueOrNull.booleanValue() : defaultValue;
			return result;
		}

		/// <summary>
		/// Holds every argument of generate so that the call can run later on a pool thread.
		/// </summary>
		public class GenerateRunnable : java.lang.Runnable
		{
			public readonly ChartFactory chartFactory;
			public readonly Proc closing;
			public readonly String outFile;
			public readonly elmevio.renderschema.PrintDoc printDoc;
			public readonly PrinterSettings settings;

			public GenerateRunnable(String outFile, PrinterSettings settings, elmevio.renderschema.PrintDoc pdoc, ChartFactory cf, Proc closing)
			{
				this.outFile = outFile;
				this.settings = settings;
				this.printDoc = pdoc;
				this.chartFactory = cf;
				this.closing = closing;
			}

			public virtual void run()
			{
				PdfGenerator.generate(outFile, settings, printDoc, chartFactory, closing);
			}
		}
	}
}
