/*
 * Pairs a cell's content with its border setting in an immutable value object. Both parts are
 * required: create, setContent and setBorder reject null, so every instance holds a
 * ConvertCellContent and a ConvertBorderType. Content can wrap a ConvertPar or a ConvertGrid,
 * which lets a cell contain a grid. Equality and the cached hash therefore pass down through the
 * content's own eq and GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCell : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 583381397;

    /// <summary>
    /// Hash cache, which stays 0 until the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.ConvertCellContent content;

    private readonly elmevio.convertschema.ConvertBorderType border;

    private ConvertCell(elmevio.convertschema.ConvertCellContent content, elmevio.convertschema.ConvertBorderType border) {
      hash = 0;
      this.content = content;
      this.border = border;
    }

    public static elmevio.convertschema.ConvertCell create(elmevio.convertschema.ConvertCellContent content, elmevio.convertschema.ConvertBorderType border) {
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertCell(content, border);
    }

    public virtual elmevio.convertschema.ConvertCellContent getContent() {
      return content;
    }

    public virtual elmevio.convertschema.ConvertBorderType getBorder() {
      return border;
    }

    /// <summary>
    /// Returns a new cell with the content replaced and the same border reference.
    /// </summary>
    public virtual elmevio.convertschema.ConvertCell setContent(elmevio.convertschema.ConvertCellContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ConvertCell(content, border);
    }

    public virtual elmevio.convertschema.ConvertCell setBorder(elmevio.convertschema.ConvertBorderType border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertCell(content, border);
    }

    public override bool Equals(object obj) {
      return obj is ConvertCell && eq((ConvertCell) obj);
    }

    /// <summary>
    /// Checks reference identity first, then compares content and border through their own eq
    /// methods.
    /// </summary>
    public virtual bool eq(ConvertCell obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContent(this, obj) && eqBorder(this, obj);
    }

    /// <summary>
    /// Compares content by variant and wrapped value through ConvertCellContent.eq.
    /// </summary>
    private static bool eqContent(elmevio.convertschema.ConvertCell o1, elmevio.convertschema.ConvertCell o2) {
      elmevio.convertschema.ConvertCellContent content1 = o1.getContent();
      elmevio.convertschema.ConvertCellContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqBorder(elmevio.convertschema.ConvertCell o1, elmevio.convertschema.ConvertCell o2) {
      elmevio.convertschema.ConvertBorderType border1 = o1.getBorder();
      elmevio.convertschema.ConvertBorderType border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    /// <summary>
    /// Gives {content=par(...), border=detail} for a paragraph cell carrying the detail marker.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // ConvertCellContent caches its own hash, so repeated calls on the same content reuse the
        // stored value.
        h ^= content.GetHashCode() + -1452141271;
        h ^= border.GetHashCode() + 1587199356;
        // A zero mix is replaced by TYPE_HASH, which keeps 0 unambiguous as the cache marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
