/*
 * Writes an iteration's content once per data row. The data field steps through the contexts of
 * the iteration's base array. For each row the content is walked by RSContentWalker with the
 * detail-row accessor and inTable set.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {
public class RSIterWalker {
    private readonly IterSelAccessor accessor;
    private DataContext data;

    private readonly TextMetrics tm;
    private readonly StringBuffer txt;

    private void walk(RSContent content, ContentSelAccessor accessor, RSIterEdge iterEdge) {
        RSContentWalker.walk(txt, content, data, tm, accessor, true);
    }

    public RSIterWalker(StringBuffer txt, DataContext data, TextMetrics tm, IterSelAccessor accessor) {
        this.data = data;
        this.tm = tm;
        this.accessor = accessor;
        this.txt = txt;
    }

    public void walk(RSIter iter)  {
        this.addDetail(iter);
    }

	private void addDetail(RSIter iter) {

		DataContextArray dataContexts;
		// The array is fetched once from the outer context before the loop reassigns data to each
		// row.
		dataContexts = data.getArray(iter.getBaseRef().getIdent());

		int len;
		len = dataContexts.size();

		for (int i = 0; i < len; ++i) {
			data = dataContexts.get(i);
            ContentSelAccessor selAcc;
            // accessor is readonly, so every row trims from the same starting accessor and gets
            // the same detail-row content accessor.
            selAcc = accessor.trimToRow(RSIterRow.createDetail()).getCurrentRow();
            RSIterEdge edge;
            edge = RSIterEdge.createDetail(i);
			this.walk(iter.getContent(), selAcc, edge);
		}
	}

} // class RSIterWalker

} // namespace
