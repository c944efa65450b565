/*
 * Supplies the WinForms implementation of ElmevioCompsFactory. Every member passes its arguments
 * unchanged to a component class in the dotnet comps namespace: a static create method, or
 * PrintDialog.print for printing. The constructor is private, so instances come only from
 * createCompsFactory.
 */
using System;

using ocean.common;
using ocean.models;

using elmevio.ui.framework;
using elmevio.ui.framework.types;

using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.dotnet.comps;
using elmevio.ui.elmevioCompLib.types;

namespace elmevio.ui.elmevioCompLib.dotnet.intf
{
	public class WinFormsElmevioCompsFactory : ElmevioCompsFactory
	{
		// constructor
		//------------
		private WinFormsElmevioCompsFactory()
		{
		}

		/// <summary>
		/// Returns a new instance on each call, typed as the ElmevioCompsFactory interface, so
		/// callers see only the interface members.
		/// </summary>
		public static ElmevioCompsFactory createCompsFactory()
		{
			return new WinFormsElmevioCompsFactory();
		}

		// methods
		//--------
		public ViewHandle createReportView(Model m, ViewMM mm, elmevio.logic.intf.FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon)
		{
			// Report views come back as a ViewHandle. The other create methods return a
			// CompHandle, which Panel.add accepts.
			return ReportView.create(m, mm, fms, contextActionM, imageSet, contScrollIcon);
		}

		public CompHandle createBorderView(Model m, Dim size)
		{
			return BorderView.create(m, size);
		}

		public CompHandle createFontStyleView(Model m, String caption, Dim size, elmevio.logic.intf.types.FontOption defaultFont, elmevio.ui.lang.Dictionary dictionary)
		{
			return FontStyleView.create(m, caption, size, defaultFont, dictionary);
		}

		public CompHandle createUnderlineSel(Model m, ArgProc setter, Model enabled, Proc focusTransfer, elmevio.ui.compLib.@base.Menu menu, elmevio.ui.lang.Dictionary dictionary)
		{
			return UnderlineSel.create(m, setter, enabled, focusTransfer, menu, dictionary);
		}

		public void showPrintDialog(ParentComp pc, InformMsgBox msgbox, elmevio.ui.elmevioCompLib.types.PrinterSettings settings, PrintDocGetter rd, elmevio.logic.intf.FontMS fms, elmevio.ui.lang.Dictionary dictionary, Proc closing)
		{
			PrintDialog.print(pc, msgbox, settings, rd, fms, dictionary, closing);
		}

		public CompHandle createFillStyleView(Model m, Dim size, elmevio.logic.intf.FontMS fms)
		{
			return FillStyleView.create(m, size, fms);
		}
	}
}
