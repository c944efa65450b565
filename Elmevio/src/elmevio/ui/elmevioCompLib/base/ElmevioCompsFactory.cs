/*
 * Declares report-specific components built alongside CompsFactory: a report view, border, font
 * style, underline and fill style views, and a print dialog.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.common;
using ocean.models;


using elmevio.reportschema;

using elmevio.ui.elmevioCompLib;
using elmevio.ui.elmevioCompLib.types;

using elmevio.ui.compLib.@base;

using elmevio.ui.framework;
using elmevio.ui.framework.types;

using elmevio.ui.lang;

using elmevio.logic.intf;
using elmevio.logic.intf.types;
namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]		
	public interface ElmevioCompsFactory
	{
		/// <summary>
		/// The report view is driven by a ViewMM callback, receives a FontMS, an ImageSet and an
		/// int for the scroll icon, and returns a ViewHandle whose context action Model can be
		/// replaced later.
		/// </summary>
		ViewHandle createReportView(Model m, ViewMM mm, logic.intf.FontMS fms,
			Model contextActionM, ImageSet imageSet, int contScrollIcon);
		
		CompHandle createBorderView(Model m, Dim size);
		
		CompHandle createFontStyleView(Model m, String captionOrNull, Dim size, FontOption defaultFont,
			Dictionary dictionary);
		
		CompHandle createUnderlineSel(Model m, ArgProc setter, Model enabled,
			Proc focusTransfer, Menu menu, Dictionary dictionary);
		
		/// <summary>
		/// The print dialog gets its document through a PrintDocGetter, reports through an
		/// InformMsgBox and takes a closing Proc; it returns nothing.
		/// </summary>
		void showPrintDialog(ParentComp pc, elmevio.ui.elmevioCompLib.@base.InformMsgBox msgbox,
			PrinterSettings settings, PrintDocGetter rd, FontMS fms,
			Dictionary dictionary, Proc closing);
		
		CompHandle createFillStyleView(Model fillM, Dim size, FontMS fms);
	}
}
