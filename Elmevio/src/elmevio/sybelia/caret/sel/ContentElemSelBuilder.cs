/*
 * Binds one content element's position to a selection builder, so callers can make selections and
 * selection pointers for that element without passing the position each time. Every method hands
 * its arguments to the SelBuilder made from the same context, with contentPos added as the first
 * argument.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.caret.sel {
	public sealed class ContentElemSelBuilder {
		
		private readonly RSReportContPtr context;
		
		private readonly int contentPos;
		
		/// <summary>
		/// Created once in the constructor from context and shared by every builder method below.
		/// </summary>
		private readonly SelBuilder sb; 
		
		public ContentElemSelBuilder(RSReportContPtr context, int contentPos) {
			this.context = context;
			this.contentPos = contentPos;
			
			sb = new SelBuilder(context);
		}
		
		public RSSel mkGridSel(int col1, RSIterRow row1, int col2, RSIterRow row2) {
			RSSel ret = sb.mkGridSel(contentPos, col1, row1, col2, row2);
			return ret;
		}
		
		/// <summary>
		/// The argument order differs from mkGridSel: rows come before columns here, and rows are
		/// plain ints rather than RSIterRow values.
		/// </summary>
		public RSSel mkTableSel(int row1, int col1, int row2, int col2) {
			RSSel ret = sb.mkTableSel(contentPos, row1, col1, row2, col2);
			return ret;
		}
		
		public RSSelPtr mkIterPtr() {
			RSSelPtr ret = sb.mkIterPtr(contentPos);
			return ret;
		}
		
		public RSSelPtr mkGridPtr(RSIterRow row) {
			RSSelPtr ret = sb.mkGridPtr(contentPos, row);
			return ret;
		}
		
		public RSSelPtr mkTablePtr(int row) {
			RSSelPtr ret = sb.mkTablePtr(contentPos, row);
			return ret;
		}
		
		public RSSelPtr mkParEndPtr() {
			RSSelPtr ret = sb.mkParEndPtr(contentPos);
			return ret;
		}
		
		public RSSelPtr mkParOtherPtr(int parElemPos) {
			RSSelPtr ret = sb.mkParOtherPtr(contentPos, parElemPos);
			return ret;
		}
		
		public RSSelPtr mkParTextPtr(int parElemPos, int charPos) {
			RSSelPtr ret = sb.mkParTextPtr(contentPos, parElemPos, charPos);
			return ret;
		}
	}
}
