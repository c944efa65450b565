/*
 * An immutable value that pairs the list of printable pages with the page dimensions the document
 * shares. Both parts are required: create and each setter reject null, and each setter returns a
 * new PrintDoc with one field replaced. Equality compares both parts through their eq methods. The
 * hash mixes both parts once and then caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrintDoc : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1101716629;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.PrintDocPages pages;

    private readonly elmevio.renderschema.RenderDocDim dim;

    private PrintDoc(elmevio.renderschema.PrintDocPages pages, elmevio.renderschema.RenderDocDim dim) {
      hash = 0;
      this.pages = pages;
      this.dim = dim;
    }

    /// <summary>
    /// The only way to build an instance from outside the class. Null pages or null dim make ensure
    /// throw.
    /// </summary>
    public static elmevio.renderschema.PrintDoc create(elmevio.renderschema.PrintDocPages pages, elmevio.renderschema.RenderDocDim dim) {
      schema.runtime.err.SchemaException.ensure(pages != null);
      schema.runtime.err.SchemaException.ensure(dim != null);
      return new PrintDoc(pages, dim);
    }

    public virtual elmevio.renderschema.PrintDocPages getPages() {
      return pages;
    }

    public virtual elmevio.renderschema.RenderDocDim getDim() {
      return dim;
    }

    /// <summary>
    /// Returns a copy with the new pages and the same dim. The receiver is unchanged, so callers
    /// must keep the result.
    /// </summary>
    public virtual elmevio.renderschema.PrintDoc setPages(elmevio.renderschema.PrintDocPages pages) {
      schema.runtime.err.SchemaException.ensure(pages != null);
      return new PrintDoc(pages, dim);
    }

    public virtual elmevio.renderschema.PrintDoc setDim(elmevio.renderschema.RenderDocDim dim) {
      schema.runtime.err.SchemaException.ensure(dim != null);
      return new PrintDoc(pages, dim);
    }

    public override bool Equals(object obj) {
      return obj is PrintDoc && eq((PrintDoc) obj);
    }

    public virtual bool eq(PrintDoc obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity and null are already settled above. Pages are compared first, and dim is checked
      // only when the pages agree.
      return eqPages(this, obj) && eqDim(this, obj);
    }

    /// <summary>
    /// The null branches keep the comparison total. create and the setters reject null, so they are
    /// not reached for instances built through them.
    /// </summary>
    private static bool eqPages(elmevio.renderschema.PrintDoc o1, elmevio.renderschema.PrintDoc o2) {
      elmevio.renderschema.PrintDocPages pages1 = o1.getPages();
      elmevio.renderschema.PrintDocPages pages2 = o2.getPages();
      if (pages1 == null) {
        return pages2 == null;
      }
      return pages2 != null && pages1.eq(pages2);
    }

    private static bool eqDim(elmevio.renderschema.PrintDoc o1, elmevio.renderschema.PrintDoc o2) {
      elmevio.renderschema.RenderDocDim dim1 = o1.getDim();
      elmevio.renderschema.RenderDocDim dim2 = o2.getDim();
      if (dim1 == null) {
        return dim2 == null;
      }
      return dim2 != null && dim1.eq(dim2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pages=");
      buffer.append((object) getPages());
      buffer.append(", ");
      buffer.append("dim=");
      buffer.append((object) getDim());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each field's hash gets its own fixed offset before the XOR, so the two fields do not
        // cancel out when their hashes happen to be equal.
        int h = TYPE_HASH;
        h ^= pages.GetHashCode() + -1598866316;
        h ^= dim.GetHashCode() + 1227373880;
        // A 0 result falls back to TYPE_HASH, so the cache check above stays meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
