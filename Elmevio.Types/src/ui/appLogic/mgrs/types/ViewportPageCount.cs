/*
 * Records a paged view's position as three integers: firstPageNo, pagesCount and currentPage. The
 * record is immutable, and each set method returns a new instance with one field replaced and the
 * others copied. create and the setters accept any int values, and nothing here ties the three
 * numbers to each other. Equality compares all three fields. The hash is built from all three and
 * kept once computed.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class ViewportPageCount : schema.runtime.datatypes.ImmObject {
    private const int TYPE_HASH = 1754988954;
    // Cached hash code
    private int hash = (0);
    /// <summary>
    /// Kept as given, with no range check such as being positive or lying within pagesCount.
    /// </summary>
    private readonly int firstPageNo;
    private readonly int pagesCount;
    private readonly int currentPage;
    /// <summary>
    /// Copies the three values without checking them. create and the three set methods call it.
    /// </summary>
    private ViewportPageCount(int firstPageNo, int pagesCount, int currentPage) {
        this.firstPageNo = firstPageNo;
        this.pagesCount = pagesCount;
        this.currentPage = currentPage;
    }
    public static elmevio.ui.appLogic.mgrs.types.ViewportPageCount create(int firstPageNo, int pagesCount, int currentPage) {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        return new ViewportPageCount(firstPageNo, pagesCount, currentPage);
    }
    public virtual int getFirstPageNo() {
        return firstPageNo;
    }
    public virtual int getPagesCount() {
        return pagesCount;
    }
    public virtual int getCurrentPage() {
        return currentPage;
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ViewportPageCount setFirstPageNo(int firstPageNo) {
        schema.runtime.err.SchemaException.ensure(true);
        // Returns a copy, and the receiver keeps its old firstPageNo and its cached hash.
        return new ViewportPageCount(firstPageNo, pagesCount, currentPage);
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ViewportPageCount setPagesCount(int pagesCount) {
        schema.runtime.err.SchemaException.ensure(true);
        return new ViewportPageCount(firstPageNo, pagesCount, currentPage);
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ViewportPageCount setCurrentPage(int currentPage) {
        schema.runtime.err.SchemaException.ensure(true);
        return new ViewportPageCount(firstPageNo, pagesCount, currentPage);
    }
    public override bool Equals(Object obj) {
        return obj is ViewportPageCount && eq((elmevio.ui.appLogic.mgrs.types.ViewportPageCount)obj);
    }
    public virtual bool eq(ViewportPageCount obj) {
        if (obj == null) {
            return false;
        }
        if ((Object)this == obj) {
            return true;
        }
        // Compares field by field through the static helpers and stops at the first mismatch.
        if (eqFirstPageNo(this, obj) && eqPagesCount(this, obj) && eqCurrentPage(this, obj)) {
            return true;
        }
        return false;
    }
    private static bool eqFirstPageNo(ViewportPageCount o1, ViewportPageCount o2) {
        int left = o1.getFirstPageNo();
        int right = o2.getFirstPageNo();
        return (left == right);
    }
    private static bool eqPagesCount(ViewportPageCount o1, ViewportPageCount o2) {
        int left = o1.getPagesCount();
        int right = o2.getPagesCount();
        return (left == right);
    }
    private static bool eqCurrentPage(ViewportPageCount o1, ViewportPageCount o2) {
        int left = o1.getCurrentPage();
        int right = o2.getCurrentPage();
        return (left == right);
    }
    /// <summary>
    /// For example, firstPageNo 1, pagesCount 5 and currentPage 2 print as "{firstPageNo=1,
    /// pagesCount=5, currentPage=2}".
    /// </summary>
    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("firstPageNo=");
        sb.Append(getFirstPageNo());
        sb.Append(", ");
        sb.Append("pagesCount=");
        sb.Append(getPagesCount());
        sb.Append(", ");
        sb.Append("currentPage=");
        sb.Append(getCurrentPage());
        sb.Append("}");
        String result = sb.ToString();
        return result;
    }
    public override int GetHashCode() {
        // Zero in the cache means the hash is not computed yet. Each field gets its own offset
        // before it is XORed into TYPE_HASH. So three fields holding the same number still mix in
        // three different values instead of XORing one value with itself.
        if (hash == 0) {
            int temp = TYPE_HASH;
            temp ^= (firstPageNo + -1640495056);
            temp ^= (pagesCount + 63491323);
            temp ^= (currentPage + 97466456);
            // A zero result is replaced by TYPE_HASH, so the zero marker keeps meaning "not
            // computed".
            this.hash = temp != 0 ? temp : TYPE_HASH;
        }
        return this.hash;
    }
    /// <summary>
    /// Public shallow copy, which keeps the three fields and any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
