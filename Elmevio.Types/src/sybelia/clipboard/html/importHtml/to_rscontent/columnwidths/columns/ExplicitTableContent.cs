/*
 * Immutable ordered list of ExplicitTableData, holding the tables found in one content area,
 * backed by an ObjectArray. It is both the value of an ExplicitContentData and the container of
 * the tables whose cells hold further ExplicitContentData. add returns a new list, get casts back,
 * and equality and hashing delegate to the wrapped ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExplicitTableContent : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO. ExplicitContentData.create needs a non-null list,
    /// so this value stands for content with no tables.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent EMPTY = new ExplicitTableContent();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so tables enter only through add, which rejects null.
    /// </summary>
    private ExplicitTableContent(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ExplicitTableContent() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray.Equals. obj must be non-null because its arr field is read
    /// directly.
    /// </summary>
    public virtual bool eq(ExplicitTableContent obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ExplicitTableContent && eq((ExplicitTableContent) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null, then returns a new list wrapping the array that arr.add returns. The
    /// receiver's readonly arr is left as is.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent add(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ExplicitTableContent(arr.add((object) elem));
    }

    /// <summary>
    /// The cast holds because add accepts only ExplicitTableData.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData) arr.get(ix);
    }

    /// <summary>
    /// Formats as "[t1, t2]". Each table's ToString expands its widths and cells, so nested tables
    /// appear inline.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
