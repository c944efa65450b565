/*
 * Converts between caret positions and report selections in both directions by passing each
 * request, with its report data, straight to the CaretUtils given at construction. Results are not
 * checked or changed here, so a null or an exception from CaretUtils reaches the caller as it is.
 */
namespace elmevio.logic.reportinfo
{
	public class SimpleSelections
	{
		/// <summary>
		/// Set once in the constructor and never null-checked, so a null value fails only at the
		/// first getSel or getCaretPos call.
		/// </summary>
		private readonly elmevio.sybelia.intf.CaretUtils cu;
		
		public SimpleSelections(elmevio.sybelia.intf.CaretUtils cu)
		{
			this.cu = cu;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSSel getSel(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.sybelia.intf.types.CaretPos caret)
		{
			elmevio.reportschema.selAndPtrs.RSSel result = cu.interpretCaretAsSelection(rd, caret);
			return result;
		}
		
		public virtual elmevio.sybelia.intf.types.CaretPos getCaretPos(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			elmevio.sybelia.intf.types.CaretPos result = cu.extractCaretPosFromRSSel(rd, sel);
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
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
