/*
 * Pairs an optional cell style with optional content, a SimplifiedHTMLNode, as one immutable table
 * cell. Unlike the table type, create and both setters accept null for either part, so the getters
 * are named tryGet and may return null. Equality treats two nulls as equal, and the cached hash
 * gives a null part a fixed contribution.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTableCell : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored in place of a zero result.
    /// </summary>
    private const int TYPE_HASH = -1813455251;

    /// <summary>
    /// 0 marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle style;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode content;

    private SimplifiedHTMLTableCell(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode content) {
      hash = 0;
      this.style = style;
      this.content = content;
    }

    /// <summary>
    /// There are no checks here, so both parts may be null; create(null, null) gives a cell with no
    /// style and no content.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode contentOrNull) {
      return new SimplifiedHTMLTableCell(styleOrNull, contentOrNull);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle tryGetStyle() {
      return style;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode tryGetContent() {
      return content;
    }

    /// <summary>
    /// Copies the current content into the new cell; passing null gives a cell without a style.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell setStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleOrNull) {
      return new SimplifiedHTMLTableCell(styleOrNull, content);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell setContent(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode contentOrNull) {
      return new SimplifiedHTMLTableCell(style, contentOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTableCell && eq((SimplifiedHTMLTableCell) obj);
    }

    /// <summary>
    /// Reference check first, then style and then content, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTableCell obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStyle(this, obj) && eqContent(this, obj);
    }

    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle style1 = o1.tryGetStyle();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle style2 = o2.tryGetStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    /// <summary>
    /// SimplifiedHTMLNode.eq is called only when both contents are non-null, which matters because
    /// that method reads its argument unchecked.
    /// </summary>
    private static bool eqContent(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode content1 = o1.tryGetContent();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode content2 = o2.tryGetContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    /// <summary>
    /// A missing part prints as null, since that is how StringBuffer.append writes a null object.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("style=");
      buffer.append((object) tryGetStyle());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) tryGetContent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A null part adds only its constant, and a present part adds its hash plus that constant. For
    /// example, with content null, h becomes TYPE_HASH ^ (styleHash + -1595512223) ^ -1452141271. A
    /// zero result is stored as TYPE_HASH so that it is not recomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= style != null ? style.GetHashCode() + -1595512223 : -1595512223;
        h ^= content != null ? content.GetHashCode() + -1452141271 : -1452141271;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
