/*
 * Shows a print document either in a preview dialog or in the print dialog. Both paths first
 * create an information message box from the component factory and the dictionary. For printing,
 * the document is offered through a getter that always has it ready, together with printer
 * settings that hold only the job name and a callback that does nothing.
 */
using elmevio.renderschema;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.lang;
using ocean.common;
using elmevio.logic.intf;


namespace elmevio.ui.host.dotnet.api
{
	class PrintAndPreview
	{
        public static void preview(Printout pdoc, FontMS fms, CompsFactory cFactory, ElmevioCompsFactory gFactory, ParentComp parentComp, string jobName, Dictionary dictionary, ImageSet imageSet)
        {
           
			
			InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
			PrintPreviewDialog.show(parentComp, cFactory, gFactory, jobName, pdoc.getPrintDoc(), fms, informMsgBox, dictionary, imageSet);
		}

		public static void print(Printout pdoc, FontMS fms, CompsFactory cFactory, ElmevioCompsFactory gFactory, ParentComp parentComp, string jobName, Dictionary dictionary)
        {
			InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
			// The printer settings carry only the job name; the printer, copy count, page limit
			// and job type are left null.
			PrinterSettings printerSettings = mkEmptyPrinterSettings(jobName);
			gFactory.showPrintDialog(parentComp, informMsgBox, printerSettings,  new PrintDocGetterImpl(pdoc.getPrintDoc()), fms, dictionary, new EmptyProc());
		}

		/// <summary>
		/// Typed null locals give each null argument its declared Java wrapper type in the create
		/// call.
		/// </summary>
		private static PrinterSettings mkEmptyPrinterSettings(string jobName)
		{
			java.lang.Long copyCount = null;
			java.lang.Long maxPages = null;
			java.lang.Boolean useCopyCounts = null; 
			java.lang.Long defaultJobType = null; 
			java.lang.Boolean jobTypeToUse = null; 
			return PrinterSettings.create(jobName, // jobName
				null, // printerName
				copyCount, // copyCount 
				maxPages, // maxPages
				useCopyCounts, // useCopyCounts
				defaultJobType, // defaultJobType
				jobTypeToUse // jobTypeToUse
				);
		}












		/// <summary>
		/// Returns the same print document on every call. The begin and end hooks do nothing, and
		/// the document always counts as available.
		/// </summary>
		private class PrintDocGetterImpl : PrintDocGetter
		{
			private PrintDoc pDoc;
			public PrintDocGetterImpl(PrintDoc pDoc)
			{
				this.pDoc = pDoc;
			}

			public PrintDoc tryGetPrintDoc()
			{
				return this.pDoc;
			}

			public RenderDocDim tryGetDim()
			{
				// The dimensions come straight from the held document.
				return this.pDoc.getDim();
			}

			public void beginPrinting()
			{
			}

			public void endPrinting()
			{
			}

			public bool isPrintDocAvailable()
			{
				return true;
			}
		}

		/// <summary>
		/// Callback passed to the print dialog that does nothing when run.
		/// </summary>
		private class EmptyProc : Proc 
		{
			public void run()
			{
			}
		}
	}
}
