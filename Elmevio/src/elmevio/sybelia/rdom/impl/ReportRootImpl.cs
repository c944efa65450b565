/*
 * Acts as the root of the report tree: it holds the report schema and the data context and hands
 * out content nodes for the main body and for page headers and footers. Each such node starts from
 * a report content pointer that pairs a report element pointer (main content, or header or footer
 * of a given kind) with an empty content path, which deeper nodes such as tables extend. Header
 * and footer lookup supports normal, first-page and last-page kinds; normal ones are treated as
 * always present, the other two may be absent and then yield null. The root has no parent, so
 * asking for one throws.
 */
using ocean.common;
using ReportRoot = elmevio.sybelia.rdom.intf.RDOM.ReportRoot;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using RNodeVariant = elmevio.sybelia.rdom.intf.RDOM.RNodeVariant;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.data;
using elmevio.sybelia.common;
namespace elmevio.sybelia.rdom.impl {

	public class ReportRootImpl : ReportRoot {
		private readonly ReportSchema rs;
		private readonly DataContext data;

		public ReportRootImpl(ReportSchema rs, DataContext data)
		{
			this.rs = rs;
			this.data = data;
		}

		public virtual ReportSchema getRS()
		{
			return rs;
		}

		/// <summary>
		/// Creates a new node on each call, pointing at the main content with an empty path.
		/// </summary>
		public virtual ContentNode getContent() {
			ReportElemPtr pkind = ReportElemPtr.createMainContent();
			RSReportContPtr ptr = getStartContPtr(pkind);
			ContentNode res = new ContentNodeImpl(ptr, this, rs.getContent(), data);
			return res;
		}

		/// <summary>
		/// Every top-level content node starts from an empty content path under the given report
		/// element; deeper nodes add edges to it.
		/// </summary>
		private RSReportContPtr getStartContPtr(ReportElemPtr kind) {
			RSReportContPtr res = RSReportContPtr.create(kind, RSContentPtr.EMPTY);
			return res;
		}

		/// <summary>
		/// Normal headers count as always present; first-page and last-page ones only when the
		/// schema defines them. Any other kind throws.
		/// </summary>
		public virtual bool hasHeaders(HeadersPtr headersKind)
		{
			RSReportHeaders rs = this.rs.getHeaders();
			if (headersKind.isNormal())
			{
				return true;
			}
			else if (headersKind.isFirstPage())
			{
				return rs.tryGetFirst() != null;
			}
			else if (headersKind.isLastPage())
			{
				return rs.tryGetLast() != null;
			}
			else
			{
				throw Err.errM(headersKind);/*This is possible options: normal, first, last this states other is error. */
			}
		}

		public virtual ContentNode tryGetHeader(HeadersPtr headersKind)
		{
			return this.tryGetHF(headersKind, true);
		}

		public virtual ContentNode tryGetFooter(HeadersPtr headersKind)
		{
			return this.tryGetHF(headersKind, false);
		}

		/// <summary>
		/// Picks the header/footer pair for the kind, then tryCreateHF takes the header or the
		/// footer side; for a normal kind the number carried by the pointer must be non-negative or
		/// the ensure check fails.
		/// </summary>
		private ContentNode tryGetHF(HeadersPtr headersKind, bool headerWanted)
		{
			RSReportHeaders hs = this.rs.getHeaders();
			if (headersKind.isNormal())
			{
				SybeliaErr.ensure(headersKind.asNormal() >= 0);
				return this.tryCreateHF(hs.getNormal(), headerWanted, headersKind);
			}
			else if (headersKind.isFirstPage())
			{
				return this.tryCreateHF(hs.tryGetFirst(), headerWanted, headersKind);
			}
			else if (headersKind.isLastPage())
			{
				return this.tryCreateHF(hs.tryGetLast(), headerWanted, headersKind);
			}
			else
			{
				throw Err.errM(headersKind);/*This is possible options: normal, first, last this states other is error. */
			}

		}

		/// <summary>
		/// Returns null when the schema has no pair for this kind, so a missing first-page or
		/// last-page set gives null from tryGetHeader and tryGetFooter; the element pointer records
		/// both the side and the kind.
		/// </summary>
		private ContentNode tryCreateHF(HeaderFooter hfOrNull, bool headerWanted, HeadersPtr headersKind)
		{
			if (hfOrNull == null)
			{
				return null;
			}
			RSContent content;
			ReportElemPtr pkind;
			if (headerWanted)
			{
				content = hfOrNull.getHeader();
				pkind = ReportElemPtr.createHeader(headersKind);
			}
			else
			{
				content = hfOrNull.getFooter();
				pkind = ReportElemPtr.createFooter(headersKind);
			}
			RSReportContPtr conPtr = this.getStartContPtr(pkind);
			ContentNode res = new ContentNodeImpl(conPtr, this, content, this.data);
			return res;
		}

		public virtual RNodeVariant asVariant()
		{
			return new RNodeVariantImpl(this);
		}

		/// <summary>
		/// Callers walking up the tree must stop at the root, since this throws.
		/// </summary>
		public virtual elmevio.sybelia.rdom.intf.RNode parent()
		{
			throw SybeliaErr.err();
		}

		public virtual ReportRoot getRoot()
		{
			return this;
		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
