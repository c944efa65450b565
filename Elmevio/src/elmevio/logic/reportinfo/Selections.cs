namespace elmevio.logic.reportinfo
{
	/// <summary>
	/// Maps between caret positions and report selections, and finds drop places for dragged items
	/// and chart elements, all through the given Sybelia.
	/// </summary>
	public class Selections
	{
		private readonly elmevio.sybelia.intf.Sybelia sybelia;
		
		public Selections(elmevio.sybelia.intf.Sybelia sybelia)
		{
			this.sybelia = sybelia;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSSel getSel(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.CaretPos caret)
		{
			// The Sybelia passed in must also implement CaretUtils; otherwise this cast throws
			// InvalidCastException on every call.
			elmevio.reportschema.selAndPtrs.RSSel result = ((elmevio.sybelia.intf.CaretUtils) this.sybelia).interpretCaretAsSelection(rd, caret);
			return result;
		}
		
		public virtual elmevio.sybelia.intf.types.CaretPos getCaretPos(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			// Same cast as in getSel, so a Sybelia that is not a CaretUtils fails here too.
			elmevio.sybelia.intf.types.CaretPos result = ((elmevio.sybelia.intf.CaretUtils) this.sybelia).extractCaretPosFromRSSel(rd, sel);
			return result;
		}
		
		/// <summary>
		/// Returns null when no place is found, so callers must check before using the result; any
		/// place found is wrapped with the flag set to true.
		/// </summary>
		public virtual elmevio.logic.types.DropPlace tryFindDropPlace(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.sybelia.intf.types.SybeliaDoc doc)
		{
			elmevio.reportschema.selAndPtrs.RSPlace maybeRSPlace = this.tryFindPlace(els, loc, doc);
			return (maybeRSPlace == null) ? null : elmevio.logic.types.DropPlace.create(maybeRSPlace, true);
		}
		
		private elmevio.reportschema.selAndPtrs.RSPlace tryFindPlace(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.sybelia.intf.types.SybeliaDoc doc)
		{
			// The header/footer flag from the editor state is passed on so the lookup can depend
			// on which part of the report is being edited.
			elmevio.reportschema.selAndPtrs.RSPlace result = this.sybelia.tryFindPlace(elmevio.logic.common.ELStateHelper.getReportWithData(els), doc, loc.getX(), loc.getY(), elmevio.logic.common.ELStateHelper.isHeaderFooterEdited(els));
			return result;
		}
		
		/// <summary>
		/// Returns the geometry's result as it is, including null when nothing matches; no
		/// DropPlace wrapping is done here.
		/// </summary>
		public virtual elmevio.reportschema.selAndPtrs.RSChartElemPlace tryFindChartElemPlace(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.sybelia.intf.types.SybeliaDoc doc)
		{
			elmevio.reportschema.selAndPtrs.RSChartElemPlace result = this.sybelia.tryFindChartElemPlace(elmevio.logic.common.ELStateHelper.getReportWithData(els), doc, loc.getX(), loc.getY(), elmevio.logic.common.ELStateHelper.isHeaderFooterEdited(els));
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone check runs first, so it can throw CloneNotSupportedException
			// before any shallow copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
