/*
 * Entry points that preview or print a rendered PrintDoc. Each one builds an information message
 * box from the components factory and the dictionary, then hands it over together with the
 * document. Previews go to PrintPreviewDialog and printing goes to the factory's print dialog.
 * print wraps the document in a PDocGetter and supplies a do-nothing callback when the caller
 * passes none.
 */
namespace elmevio.ui.appLogic.api
{
	using System;
	using ocean.common;
	using elmevio.renderschema;
	using elmevio.logic.intf;
	using elmevio.ui.appLogic.api.impl;
	using elmevio.ui.elmevioCompLib.types;
	using elmevio.ui.elmevioCompLib.@base;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.lang;
	using elmevio.ui.framework;
	using elmevio.ui.appLogic.mgrs;
	using elmevio.ui.appLogic.dialogs;

	public class PrintAndPreview
	{
		/// <summary>
		/// Returns the component built by PrintPreviewDialog.create, whereas preview calls
		/// PrintPreviewDialog.show under parentComp and returns nothing.
		/// </summary>
		public static CompHandle createPreview(PrinterSettings settings, PrintDoc pdoc, FontMS fms, CompsFactory cFactory, ElmevioCompsFactory gFactory, Dictionary dictionary, ImageSet imageSet)
		{
			InformMsgBox msgBox = MsgBox.getInformMsgBox(cFactory, dictionary); 
			CompHandle comp = PrintPreviewDialog.create(cFactory, gFactory, settings, pdoc, fms, msgBox, dictionary, imageSet);
			return comp;
		}
		
		public static void preview(PrintDoc pdoc, FontMS fms, CompsFactory cFactory, ElmevioCompsFactory gFactory, ParentComp parentComp, String jobName, Dictionary dictionary, ImageSet imageSet)
		{
			InformMsgBox msgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
			PrintPreviewDialog.show(parentComp, cFactory, gFactory, jobName, pdoc, fms, msgBox, dictionary, imageSet);
		}
		
		public static void print(PrinterSettings settings, PrintDoc pdoc, FontMS fms, CompsFactory cFactory, ElmevioCompsFactory gFactory, ParentComp parentComp, Dictionary dictionary, Proc closingOrNull, ImageSet imageSet)
		{
			PrintDoc pdoc0 = pdoc;
			InformMsgBox msgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
			// Guarantees the print dialog a non-null callback to run on closing.
			if (closingOrNull == null)
			{
				closingOrNull = new EmptyProc();
			}
			PrintDocGetter pdg = new PDocGetter(pdoc0);
			gFactory.showPrintDialog(parentComp, msgBox, settings, pdg, fms, dictionary, closingOrNull);
		}

		public class EmptyProc : Proc
		{
			public EmptyProc()
			{
			}

			public virtual void run()
			{
			}
		}

		/// <summary>
		/// Serves a document that is already built: it always reports the document as available,
		/// and it does nothing when printing begins or ends.
		/// </summary>
		public class PDocGetter : PrintDocGetter
		{
			public readonly PrintDoc pdoc;

			public PDocGetter(PrintDoc param0)
			{
				pdoc = param0;
			}

			public virtual PrintDoc tryGetPrintDoc()
			{
				PrintDoc result = pdoc;
				return result;
			}

			/// <summary>
			/// Reads the dimensions straight from pdoc, so despite the try name this fails if pdoc
			/// is null.
			/// </summary>
			public virtual RenderDocDim tryGetDim()
			{
				RenderDocDim dim = pdoc.getDim();
				return dim;
			}

			public virtual void beginPrinting()
			{
			}

			public virtual void endPrinting()
			{
			}

			public virtual bool isPrintDocAvailable()
			{
				bool result = true;
				return result;
			}
		}
	}
}
