/*
 * Pairs an LPage with the LBreak that follows it, as an immutable value. create and both setters
 * reject null through ensure, so every instance holds both parts. Each setter returns a new
 * instance that carries the other field over. eq compares the page and then the nextBreak through
 * their own eq methods. GetHashCode mixes both parts' hash codes once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PageAndBreak : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1682807095;

    /// <summary>
    /// Zero marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.intf.types.LPage page;

    private readonly elmevio.sybelia.intf.types.LBreak nextBreak;

    private PageAndBreak(elmevio.sybelia.intf.types.LPage page, elmevio.sybelia.intf.types.LBreak nextBreak) {
      hash = 0;
      this.page = page;
      this.nextBreak = nextBreak;
    }

    /// <summary>
    /// Both checks run before construction, so a null page or a null break fails here.
    /// </summary>
    public static elmevio.sybelia.layout.types.PageAndBreak create(elmevio.sybelia.intf.types.LPage page, elmevio.sybelia.intf.types.LBreak nextBreak) {
      schema.runtime.err.SchemaException.ensure(page != null);
      schema.runtime.err.SchemaException.ensure(nextBreak != null);
      return new PageAndBreak(page, nextBreak);
    }

    public virtual elmevio.sybelia.intf.types.LPage getPage() {
      return page;
    }

    public virtual elmevio.sybelia.intf.types.LBreak getNextBreak() {
      return nextBreak;
    }

    /// <summary>
    /// Returns a copy with a new page. The break is kept, and a null page fails ensure.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.PageAndBreak setPage(elmevio.sybelia.intf.types.LPage page) {
      schema.runtime.err.SchemaException.ensure(page != null);
      return new PageAndBreak(page, nextBreak);
    }

    /// <summary>
    /// Returns a copy with only the break replaced. The page is kept.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.PageAndBreak setNextBreak(elmevio.sybelia.intf.types.LBreak nextBreak) {
      schema.runtime.err.SchemaException.ensure(nextBreak != null);
      return new PageAndBreak(page, nextBreak);
    }

    public override bool Equals(object obj) {
      return obj is PageAndBreak && eq((PageAndBreak) obj);
    }

    /// <summary>
    /// Null gives false, and the same reference gives true. Otherwise the page is compared first,
    /// and nextBreak is compared only if the pages match.
    /// </summary>
    public virtual bool eq(PageAndBreak obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPage(this, obj) && eqNextBreak(this, obj);
    }

    /// <summary>
    /// Handles null on either side: both null match, one null does not. LPage.eq decides otherwise.
    /// </summary>
    private static bool eqPage(elmevio.sybelia.layout.types.PageAndBreak o1, elmevio.sybelia.layout.types.PageAndBreak o2) {
      elmevio.sybelia.intf.types.LPage page1 = o1.getPage();
      elmevio.sybelia.intf.types.LPage page2 = o2.getPage();
      if (page1 == null) {
        return page2 == null;
      }
      return page2 != null && page1.eq(page2);
    }

    /// <summary>
    /// Follows the same null rule as eqPage, with LBreak.eq deciding when both are present.
    /// </summary>
    private static bool eqNextBreak(elmevio.sybelia.layout.types.PageAndBreak o1, elmevio.sybelia.layout.types.PageAndBreak o2) {
      elmevio.sybelia.intf.types.LBreak nextBreak1 = o1.getNextBreak();
      elmevio.sybelia.intf.types.LBreak nextBreak2 = o2.getNextBreak();
      if (nextBreak1 == null) {
        return nextBreak2 == null;
      }
      return nextBreak2 != null && nextBreak1.eq(nextBreak2);
    }

    /// <summary>
    /// Produces text such as {page=..., nextBreak=...}, using each part's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("page=");
      buffer.append((object) getPage());
      buffer.append(", ");
      buffer.append("nextBreak=");
      buffer.append((object) getNextBreak());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash is offset by its own constant before the XOR. The result depends on
        // LPage and LBreak hashing equal values alike.
        h ^= page.GetHashCode() + -605765665;
        h ^= nextBreak.GetHashCode() + 1954099836;
        // A zero result is replaced by TYPE_HASH so that the cached value is not recomputed on
        // every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
