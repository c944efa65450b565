/*
 * Produces clipboard content, and the context for pasting, from the current selection in a report.
 * Each operation asks Selections for the selection at the caret in the report with data. It then
 * passes that selection, the schema and the report to SelManip. The ELState overloads only pull
 * the report and caret out of the state with ELStateHelper.
 */
using System;
using elmevio.odl;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.manip.intf;
using elmevio.reportschema.clipboard;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.logic.common;
using elmevio.logic.intf.types;

namespace elmevio.logic.reportinfo {

///<remarks/>
[com.ms.vjsharp.cor.RegisteredJavaClass]
public class ClipboardCopy:System.Object {
	///<remarks/>
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString() {
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	/**
	 * @exception java.lang.CloneNotSupportedException
	 */	
	///<remarks/>
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone() {
		System.Object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Both collaborators are given once in the constructor and are not reassigned.
	/// </summary>
	private readonly SelManip selManip;
	private readonly Selections selections;

	///<remarks/>
	public ClipboardCopy(SelManip selManip, Selections selections)
	{
		this.selManip = selManip;
		this.selections = selections;
	}

	///<remarks/>
	public virtual RSClipboard getClipboard(ERSchema schema, ELState els)
	{
		return getClipboard(schema, ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
	}

	///<remarks/>
	public virtual RSClipboard getClipboard(ERSchema schema, ReportWithData rd, CaretPos caret)
	{
		RSSel sel = selections.getSel(rd, caret);
		// Only rd.getReport() is passed to the copy, not the rest of rd.
		return selManip.copy(schema, rd.getReport(), sel);
	}

	///<remarks/>
	public virtual ClipContextOption getClipboardDataContext(ERSchema schema, ELState els)
	{
		ReportWithData rd = ELStateHelper.getReportWithData(els);
		CaretPos caret = ELStateHelper.getCaretPos(els);
		RSSel sel = selections.getSel(rd, caret);
		// A bare caret selects nothing, so this returns before SelManip is asked.
		if (sel.isCaret())
		{
			return ClipContextOption.createNotSelection();
		}
		ClipboardDataContext result = selManip.tryGetSelClipContext(schema, rd.getReport(), sel);
		// A null context becomes the "none" option, which callers can tell apart from "not a
		// selection".
		if (result == null)
		{
			return ClipContextOption.createNone();
		}
		return ClipContextOption.createContext(result);
	}

}
}
