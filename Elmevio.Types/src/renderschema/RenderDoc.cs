/*
 * An immutable description of a document prepared for rendering: its page list, the shared page
 * dimensions, a page count and a first-page number. The two object fields must be non-null, while
 * the two ints accept any value. Each setter returns a copy with one field replaced. Equality
 * checks all four fields in order, and the hash mixes all four once and then caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderDoc : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -451380318;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.RenderDocPages pages;

    private readonly elmevio.renderschema.RenderDocDim dim;

    /// <summary>
    /// Stored exactly as given. Nothing here ties it to the number of entries in pages.
    /// </summary>
    private readonly int pagesCount;

    /// <summary>
    /// Any int is accepted, including zero and negative values.
    /// </summary>
    private readonly int firstPage;

    private RenderDoc(elmevio.renderschema.RenderDocPages pages, elmevio.renderschema.RenderDocDim dim, int pagesCount, int firstPage) {
      hash = 0;
      this.pages = pages;
      this.dim = dim;
      this.pagesCount = pagesCount;
      this.firstPage = firstPage;
    }

    /// <summary>
    /// Only pages and dim are checked for null. The two int arguments have no range check.
    /// </summary>
    public static elmevio.renderschema.RenderDoc create(elmevio.renderschema.RenderDocPages pages, elmevio.renderschema.RenderDocDim dim, int pagesCount, int firstPage) {
      schema.runtime.err.SchemaException.ensure(pages != null);
      schema.runtime.err.SchemaException.ensure(dim != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDoc(pages, dim, pagesCount, firstPage);
    }

    public virtual elmevio.renderschema.RenderDocPages getPages() {
      return pages;
    }

    public virtual elmevio.renderschema.RenderDocDim getDim() {
      return dim;
    }

    public virtual int getPagesCount() {
      return pagesCount;
    }

    public virtual int getFirstPage() {
      return firstPage;
    }

    /// <summary>
    /// Returns a copy with the new pages. pagesCount is not updated to match the new list.
    /// </summary>
    public virtual elmevio.renderschema.RenderDoc setPages(elmevio.renderschema.RenderDocPages pages) {
      schema.runtime.err.SchemaException.ensure(pages != null);
      return new RenderDoc(pages, dim, pagesCount, firstPage);
    }

    public virtual elmevio.renderschema.RenderDoc setDim(elmevio.renderschema.RenderDocDim dim) {
      schema.runtime.err.SchemaException.ensure(dim != null);
      return new RenderDoc(pages, dim, pagesCount, firstPage);
    }

    /// <summary>
    /// Returns a copy with the new count. The pages list is not changed to match.
    /// </summary>
    public virtual elmevio.renderschema.RenderDoc setPagesCount(int pagesCount) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDoc(pages, dim, pagesCount, firstPage);
    }

    /// <summary>
    /// Returns a copy with the new first-page number. All other fields are carried over unchanged.
    /// </summary>
    public virtual elmevio.renderschema.RenderDoc setFirstPage(int firstPage) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDoc(pages, dim, pagesCount, firstPage);
    }

    public override bool Equals(object obj) {
      return obj is RenderDoc && eq((RenderDoc) obj);
    }

    public virtual bool eq(RenderDoc obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Object fields are compared with eq and the ints with ==. The chain stops at the first
      // field that differs.
      return eqPages(this, obj) && eqDim(this, obj) && eqPagesCount(this, obj) && eqFirstPage(this, obj);
    }

    /// <summary>
    /// The null branch keeps the comparison total. create and setPages reject null, so it is not
    /// reached for instances built through them.
    /// </summary>
    private static bool eqPages(elmevio.renderschema.RenderDoc o1, elmevio.renderschema.RenderDoc o2) {
      elmevio.renderschema.RenderDocPages pages1 = o1.getPages();
      elmevio.renderschema.RenderDocPages pages2 = o2.getPages();
      if (pages1 == null) {
        return pages2 == null;
      }
      return pages2 != null && pages1.eq(pages2);
    }

    private static bool eqDim(elmevio.renderschema.RenderDoc o1, elmevio.renderschema.RenderDoc o2) {
      elmevio.renderschema.RenderDocDim dim1 = o1.getDim();
      elmevio.renderschema.RenderDocDim dim2 = o2.getDim();
      if (dim1 == null) {
        return dim2 == null;
      }
      return dim2 != null && dim1.eq(dim2);
    }

    private static bool eqPagesCount(elmevio.renderschema.RenderDoc o1, elmevio.renderschema.RenderDoc o2) {
      return o1.getPagesCount() == o2.getPagesCount();
    }

    private static bool eqFirstPage(elmevio.renderschema.RenderDoc o1, elmevio.renderschema.RenderDoc o2) {
      return o1.getFirstPage() == o2.getFirstPage();
    }

    /// <summary>
    /// Renders as {pages=..., dim=..., pagesCount=..., firstPage=...}. The ints go through
    /// StringBuffer's primitive append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pages=");
      buffer.append((object) getPages());
      buffer.append(", ");
      buffer.append("dim=");
      buffer.append((object) getDim());
      buffer.append(", ");
      buffer.append("pagesCount=");
      buffer.append(getPagesCount());
      buffer.append(", ");
      buffer.append("firstPage=");
      buffer.append(getFirstPage());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // pages and dim use the same offsets as in PrintDoc, each added to that field's hash
        // before the XOR.
        h ^= pages.GetHashCode() + -1598866316;
        h ^= dim.GetHashCode() + 1227373880;
        // Example: a pagesCount of 3 contributes 3 + 63491323 = 63491326 to the XOR.
        h ^= pagesCount + 63491323;
        h ^= firstPage + 896615951;
        // A 0 result falls back to TYPE_HASH, keeping 0 free as the marker for "not yet computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
