/*
 * Prints a rendered document through System.Drawing.Printing. print turns the application's
 * printer settings and the document's page count into a PrintDocument, then on a low-priority pool
 * thread either prints at once when a device name is set or first shows the Windows print dialog.
 * invokePrintDlg fetches the PrintDoc between getter.beginPrinting and getter.endPrinting, then
 * attaches a PagePrinter whose handler draws one page per PrintPage event, and starts the print.
 * Each outcome handled here, including errors shown through msgbox, ends by running the closing
 * callback.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using ocean.common;
using elmevio.logic.intf;
using elmevio.renderschema;
using elmevio.ui.elmevioCompLib.dotnet.helpers;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using PrinterSettings = elmevio.ui.elmevioCompLib.types.PrinterSettings;

using elmevio.ui.elmevioCompLib.dotnet.image;
namespace elmevio.ui.elmevioCompLib.dotnet.comps {
public class PrintDialog {
	/// <summary>
	/// Keeps a page cursor across PrintPage events; pageToPrintIx and lastPageIx are zero-based,
	/// inclusive bounds into doc's pages.
	/// </summary>
	private class PagePrinter {
		private int pageToPrintIx;
		private int lastPageIx;
		private readonly FontMS fms;

		private readonly PrintDoc doc;

		private readonly elmevio.ui.elmevioCompLib.dotnet.image.WinImageCache
		  wic;

		public PagePrinter(PrintDoc doc, FontMS fms) {
			this.doc = doc;
			this.fms = fms;
			wic = WinImageCache.create();
			pageToPrintIx = 0;
			// By default the range covers every page, so 5 pages give lastPageIx 4; an empty
			// document gives -1, and doPrintPage then prints nothing.
			lastPageIx = getPagesCount(doc) - 1;
		}

		public PrintPageEventHandler getPrintHandler() {
			return new PrintPageEventHandler(doPrintPage);
		}

		/// <summary>
		/// Takes one-based, inclusive page numbers as the print dialog reports them, and clamps
		/// only the upper one to the page count; with 10 pages, 3..12 gives indexes 2..9.
		/// </summary>
		public void setPrintRange(int firstPage, int lastPage) {
			if (lastPage > getPagesCount(doc))
				lastPage = getPagesCount(doc);
			pageToPrintIx = firstPage - 1;
			lastPageIx = lastPage - 1;
		}

		/// <summary>
		/// Draws one page per event; HasMorePages tells PrintDocument whether to raise another
		/// event for the next page.
		/// </summary>
		private void doPrintPage(Object sender, PrintPageEventArgs e) {
			if (pageToPrintIx <= lastPageIx) {
				System.Drawing.Graphics g = e.Graphics;
				float horzDpi = g.DpiX;
				float vertDpi = g.DpiY;
				if (horzDpi != vertDpi)
					Err.info("Horizontal and vertical resolution differ: " +
                              horzDpi + " - " + vertDpi);
				// Scales from the document's logical pixel dpi to the printer's horizontal dpi
				// only, so a different vertical dpi is just logged above.
				DpiTranslator dpiChange = new DpiTranslator(
                                            (float) doc.getDim().getLogPxDpi(), horzDpi);
				PositionTranslator toOrigin = new PositionTranslator(
                                                                dpiChange, 0, 0, 1);
				GdiPainter.printPage(g, fms, toOrigin,
                                        doc.getPages().get(pageToPrintIx), wic);
				pageToPrintIx++;
				if (pageToPrintIx <= lastPageIx)
					e.HasMorePages = true;
				else {
					// After the last page the cursor goes back to document page 0.
					pageToPrintIx = 0;
					e.HasMorePages = false;
				}
			} else
				e.HasMorePages = false;
		}

		private static int getPagesCount(PrintDoc doc) {
			return doc.getPages().size();
		}
	}

	/// <summary>
	/// Builds the PrintDocument from the application's PrinterSettings, whose values are nullable
	/// Java boxed types that fall back to defaults when null.
	/// </summary>
	private class MyPrintDocument {
        public static PrintDocument
                        mkPrintDocument(PrinterSettings settings, RenderDocDim
                                         dim, PrintDocGetter getter) {
			PrintDocument pd = new PrintDocument();
			pd.DocumentName = settings.getJob();
			pd.DefaultPageSettings = PaperSizesUtil.getBestPageSettings(pd,
                                                                           dim);
			System.Drawing.Printing.PrinterSettings ps = pd.PrinterSettings;
			if (settings.tryGetDeviceName() != null)
				ps.PrinterName = settings.tryGetDeviceName();
			// Copies default to 1 when unset.
			ps.Copies = (short)getLong(settings.tryGetCopies(), 1);
			// Duplex is set to Default first; if it then reads back as Simplex, Vertical is set
			// instead.
			if (isTrue(settings.tryGetDuplex())) {
				ps.Duplex = System.Drawing.Printing.Duplex.Default;
				if (ps.Duplex ==
                     System.Drawing.Printing.Duplex.Simplex)
					ps.Duplex = System.Drawing.Printing.Duplex.Vertical;
			}
			// Collation is turned off only on an explicit false; null keeps the printer's default.
			if (isFalse(settings.tryGetSortCopies()))
				ps.Collate = false;
			int maxPg = tryGetMaxPage(getter);
			ps.MinimumPage = 1;
			// -1 means the page count is unknown, in which case the dialog's maximum page becomes
			// 64000.
			ps.MaximumPage = maxPg == -1 ? 64000 : maxPg;
			ps.FromPage = getFromPage(settings, maxPg);
			ps.ToPage = getToPage(settings, maxPg);
			// SomePages is set only when the count is known and the range is not 1..max; with 10
			// pages and range 1..10 the print range keeps its default.
			if (maxPg != -1) {
				if (ps.MinimumPage != ps.FromPage ||
                     ps.MaximumPage != ps.ToPage) {
					// set print range since there are pages we may not print
					ps.PrintRange = System.Drawing.Printing.PrintRange.SomePages;
				}
			}
			return pd;
		}

		private static int getFromPage(PrinterSettings settings, int max) {
			// The stored value is zero-based; null gives page 1, and a stored 4 gives page 5, or 3
			// when max is 3.
			int pageIx = getLong(settings.tryGetPrintFromPage(), 0) + 1;
			if (pageIx < 1)
				pageIx = 1;
			else if (pageIx > max && max != -1)
				pageIx = max;
			return pageIx;
		}

		private static int getToPage(PrinterSettings settings, int max) {
			// An unknown count is treated as 0; with 10 pages a null value gives 9 + 1 = 10 and a
			// stored 20 gives 21, clamped to 10; unknown and null give 0, raised to 1.
			max = max == -1 ? 0 : max;
			int pageIx = getLong(settings.tryGetPrintToPage(), max - 1) + 1;
			if (pageIx < 1)
				pageIx = 1;
			else if (pageIx > max && max != -1)
				pageIx = max;
			return pageIx;
		}

		/// <summary>
		/// intValue narrows the Java long to int.
		/// </summary>
		private static int getLong(java.lang.Long valueOrNull,
                                   int defaultValue) {
			return valueOrNull != null ? valueOrNull.intValue() : defaultValue;
		}

		private static bool isTrue(java.lang.Boolean valueOrNull) {
			return valueOrNull != null && valueOrNull.booleanValue();
		}

		private static bool isFalse(java.lang.Boolean valueOrNull) {
			return valueOrNull != null && !valueOrNull.booleanValue();
		}

		/// <summary>
		/// Returns -1 when no PrintDoc can be had yet, which callers treat as an unknown page
		/// count.
		/// </summary>
		private static int tryGetMaxPage(PrintDocGetter getter) {
			if (getter.isPrintDocAvailable()) {
				PrintDoc doc = getter.tryGetPrintDoc();
				if (doc != null)
					return doc.getPages().size();
			}
			return -1;
		}
	}

    /// <summary>
    /// These delegates let the methods run through DelegateWithArgs; each Object[] built in print
    /// must list arguments in the delegate's parameter order.
    /// </summary>
    private delegate void PrintDlg
                                   (ParentComp pc, InformMsgBox msgbox, PrintDocument
                                     pd, RenderDocDim dim, FontMS fms,
                                    PrintDocGetter getter, Dictionary
                                      dictionary, Proc closing);

    private delegate void InvokePrint
                                  (PrintDocGetter getter, FontMS fms,
                                   ParentComp pc, InformMsgBox msgbox,
                                   PrintDocument printDocument,
                                   Dictionary dictionary, Proc closing);

    public static void print(ParentComp pc, InformMsgBox msgbox, PrinterSettings
                                              settings, PrintDocGetter getter,
                             FontMS fms, Dictionary dictionary, Proc closing) {
		// Without document dimensions no page settings can be chosen, so the failure is shown and
		// closing runs at once.
		RenderDocDim dim = getter.tryGetDim();
		if (dim == null) {
			msgbox.showError(pc, dictionary.getFailureCaption(),
                         dictionary.getFailureMsg().get() as System.String);
			closing.run();
			return;
		}
		PrintDocument pd = MyPrintDocument.mkPrintDocument(settings, dim,
                                                                        getter);
        // A preset device name skips the dialog and prints directly on a pool thread.
        if (settings.tryGetDeviceName() != null) {
            InvokePrint ip = new InvokePrint(invokePrintDlg);
			ThreadPool.startLowPriority(new DelegateWithArgs(ip, new Monitor(),
                     new Object[] {getter, fms, pc, msgbox, pd, dictionary,
                                                                     closing}));
            return;
        }
        PrintDlg pg = new PrintDlg(doPrint);
		ThreadPool.startLowPriority(new DelegateWithArgs(pg, new Monitor(),
                                             new Object[] {pc, msgbox, pd, dim,
                                       fms, getter, dictionary, closing}));
	}

    private static void doPrint(ParentComp pc, InformMsgBox msgbox,
                                PrintDocument pd, RenderDocDim dim, FontMS fms,
                     PrintDocGetter getter, Dictionary dictionary, Proc closing) {
		using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog()) {
			dialog.Document = pd;
			dialog.AllowSomePages = true;
			// The printer name is kept so that, if the user picks another printer, page settings
			// are recomputed for it.
			String pnBefore = pd.PrinterSettings.PrinterName;
			DialogResult dr = showDialog(pc, dialog);
			if (dr == DialogResult.OK) {
				String pnAfter = pd.PrinterSettings.PrinterName;
				if (pnBefore != pnAfter)
					dialog.Document.DefaultPageSettings =
                                       PaperSizesUtil.getBestPageSettings(pd, dim);
				// dialog.Document is the same pd passed in, now carrying the user's choices.
				invokePrintDlg(getter, fms, pc, msgbox, dialog.Document, dictionary, closing);
				return;
			}
			closing.run();
		}
	}

	private static DialogResult showDialog(ParentComp pc, System.Windows.Forms.PrintDialog dialog) {
		// The dialog is owned by the component's parent control when there is one, otherwise shown
		// without an owner.
		Control parent = CompHelper.tryGetParentControl(pc);
		return parent == null ? dialog.ShowDialog() : dialog.ShowDialog(parent);
	}

	private static void invokePrintDlg(PrintDocGetter getter, FontMS fms, ParentComp pc,
                                  InformMsgBox msgbox, PrintDocument printDocument,
                                          Dictionary dictionary, Proc closing) {
        if (printDocument.PrinterSettings.IsValid) {
            getter.beginPrinting(); // This may cause infinite loop if called with
                                    // invokeLater
            PrintDoc doc = getter.tryGetPrintDoc();
            getter.endPrinting();
            if (doc != null) {
                PagePrinter pgp = new PagePrinter(doc, fms);
                // Only a SomePages range narrows PagePrinter; otherwise it prints all pages.
                if (printDocument.PrinterSettings.PrintRange ==
                     System.Drawing.Printing.PrintRange.SomePages) {
					pgp.setPrintRange(
                                printDocument.PrinterSettings.FromPage,
                                printDocument.PrinterSettings.ToPage);
				}
                // The handler must be attached before Print, which raises the PrintPage events.
                printDocument.PrintPage += pgp.getPrintHandler();
				invokePrint(pc, msgbox, printDocument, dictionary, closing);
            } else {
                // Here closing runs before the error box is shown.
                closing.run();
                msgbox.showError(pc, dictionary.getFailureCaption(),
                    dictionary.getPrintingError().get() as System.String);
            }
		} else {
			closing.run();
			msgbox.showError(pc, dictionary.getInformation(),
                dictionary.getPrinterSettingsError().get() as System.String);
		}
	}

	private static void invokePrint(ParentComp pc, InformMsgBox msgbox,
                                   PrintDocument printDocument,
                                     Dictionary dictionary, Proc closing) {
		try {
			printDocument.Print();
		} catch (InvalidPrinterException e) {
			Err.info(e);
			msgbox.showError(pc, dictionary.getInformation(),
                 dictionary.getPrintingError().get() as System.String +
                           e.Message + " - " + e.HelpLink);
		} catch (Exception e) {
			Err.info(e);
		} finally {
			// closing runs once printing ends, whether it succeeded or threw.
			closing.run();
		}
	}
}
}
