/*
 * Renders an iterated report element by walking its content once per data context of the
 * iterator's base array and concatenating the resulting tags in row order. For each row, data is
 * switched to that row's context, the selection accessor is trimmed to the detail row, and the
 * content pointer is extended by an iterator edge holding the row index. RSContentWalker does the
 * content rendering and receives no link.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using Length = elmevio.reportschema.@base.Length;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.data;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
    public class RSIterWalker
    {
        private Length contextWidth;
        private readonly IterSelAccessor accessor;
        private readonly StyleFormatter formatter;
        private DataContext data;
        private readonly TextMetrics tm;
        private readonly RSContentElemPtr elemPtr;
        private readonly URIGenerator uriGen;

        private HTMLTagArray walk(RSContent content, ContentSelAccessor accessor, RSIterEdge iterEdge)
        {
			RSContentEdge edge = EdgeBuilder.mkIterEdge(elemPtr.getPos(), iterEdge);
			RSReportContPtr ptr = EdgeBuilder.addEdge(this.elemPtr.getContent(), edge);
			
			HTMLTagArray tags = RSContentWalker.walk(content, contextWidth, data, tm, formatter, accessor, ptr, uriGen, null);
			return tags;
        }

        public RSIterWalker(Length contextWidth, DataContext data, TextMetrics tm, StyleFormatter formatter, IterSelAccessor accessor, 
			RSContentElemPtr elemPtr, URIGenerator uriGen)
        {
            this.contextWidth = contextWidth;
            this.formatter = formatter;
            this.data = data;
            this.tm = tm;
            this.accessor = accessor;
            this.elemPtr = elemPtr;
            this.uriGen = uriGen;
        }

        public virtual HTMLTagArray walk(RSIter iter)
        {
			HTMLTagArray walked = HTMLTagArray.EMPTY;
            
			walked = this.addDetail(iter, walked);
            HTMLTagArray rows = walked;
            return rows;
        }

        private HTMLTagArray addDetail(RSIter iter, HTMLTagArray res)
        {
            // An empty base array yields an empty result, and data is left set to the last row's
            // context after the loop.
            DataContextArray detailContextArray = this.data.getArray(iter.getBaseRef().getIdent());
            int size = detailContextArray.size();
            for (int i = 0; i < size; i++)
            {
                this.data = detailContextArray.get(i);
                // The accessor field is not reassigned here, so each row trims the original
                // accessor to the detail row.
                ContentSelAccessor nextAccessor = this.accessor.trimToRow(RSIterRow.createDetail()).getCurrentRow();
                HTMLTagArray detailRow = this.walk(iter.getContent(), nextAccessor, RSIterEdge.createDetail(i));
                res = res.concat(detailRow);
            }
            HTMLTagArray detail = res;
            
			return detail;
        }
    }
}
