/*
 * Writes one cell's content into a shared buffer by delegating to RSContentWalker with inTable
 * set, so the cell's last element ends with a tab rather than a newline.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.reportschema.document;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {
public class RSCellWalker {
    private ContentSelAccessor contSelAccess;
    private DataContext data;

    private readonly TextMetrics tm;
    private readonly StringBuffer txt;

    private  void walk(RSContent content) {
        RSContentWalker.walk(txt, content, data, tm, contSelAccess, true);
    }

    public RSCellWalker(StringBuffer txt, DataContext data, TextMetrics tm, ContentSelAccessor contSelAccess) {
        this.data = data;
        this.tm = tm;
        this.contSelAccess = contSelAccess;
        this.txt = txt;
    }
    
    public void walk(RSCell cell) {
        this.walk(cell.getContent());
    }
} // class RSCellWalker

} // namespace
