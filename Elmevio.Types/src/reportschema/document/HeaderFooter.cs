/*
 * Holds an immutable pair of RSContent values, a header and a footer, which create and the setters
 * check to be non-null. Each setter returns a new instance with one part replaced and leaves the
 * receiver unchanged. Equality compares both parts with RSContent.eq, and the hash is computed
 * once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HeaderFooter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1793129128;

    /// <summary>
    /// Cached hash. 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSContent header;

    private readonly elmevio.reportschema.document.RSContent footer;

    private HeaderFooter(elmevio.reportschema.document.RSContent header, elmevio.reportschema.document.RSContent footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    public static elmevio.reportschema.document.HeaderFooter create(elmevio.reportschema.document.RSContent header, elmevio.reportschema.document.RSContent footer) {
      schema.runtime.err.SchemaException.ensure(header != null);
      schema.runtime.err.SchemaException.ensure(footer != null);
      return new HeaderFooter(header, footer);
    }

    public virtual elmevio.reportschema.document.RSContent getHeader() {
      return header;
    }

    public virtual elmevio.reportschema.document.RSContent getFooter() {
      return footer;
    }

    /// <summary>
    /// Returns a copy with the new header and the current footer.
    /// </summary>
    public virtual elmevio.reportschema.document.HeaderFooter setHeader(elmevio.reportschema.document.RSContent header) {
      schema.runtime.err.SchemaException.ensure(header != null);
      return new HeaderFooter(header, footer);
    }

    public virtual elmevio.reportschema.document.HeaderFooter setFooter(elmevio.reportschema.document.RSContent footer) {
      schema.runtime.err.SchemaException.ensure(footer != null);
      return new HeaderFooter(header, footer);
    }

    public override bool Equals(object obj) {
      return obj is HeaderFooter && eq((HeaderFooter) obj);
    }

    public virtual bool eq(HeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both parts must match. The reference check above skips the field comparison when both
      // sides are the same instance.
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    private static bool eqHeader(elmevio.reportschema.document.HeaderFooter o1, elmevio.reportschema.document.HeaderFooter o2) {
      elmevio.reportschema.document.RSContent header1 = o1.getHeader();
      elmevio.reportschema.document.RSContent header2 = o2.getHeader();
      // Null-tolerant comparison: two null headers count as equal, and one null against a non-null
      // counts as unequal.
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    private static bool eqFooter(elmevio.reportschema.document.HeaderFooter o1, elmevio.reportschema.document.HeaderFooter o2) {
      elmevio.reportschema.document.RSContent footer1 = o1.getFooter();
      elmevio.reportschema.document.RSContent footer2 = o2.getFooter();
      if (footer1 == null) {
        return footer2 == null;
      }
      return footer2 != null && footer1.eq(footer2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("header=");
      // The cast to object makes the content's own ToString supply the text, giving output like
      // {header=..., footer=...}.
      buffer.append((object) getHeader());
      buffer.append(", ");
      buffer.append("footer=");
      buffer.append((object) getFooter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own constant offset before the XOR, so swapping header and
        // footer generally changes the result.
        h ^= header.GetHashCode() + 1749232605;
        h ^= footer.GetHashCode() + 1701641963;
        // A stored 0 would look uncomputed, so TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
