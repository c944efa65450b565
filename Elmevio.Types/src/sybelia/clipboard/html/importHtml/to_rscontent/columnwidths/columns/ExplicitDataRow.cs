/*
 * Immutable ordered list of ExplicitContentData cells making up one table row, backed by an
 * ObjectArray. add returns a new row with the cell appended, and get casts back to
 * ExplicitContentData. Equality and hashing delegate to the wrapped ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExplicitDataRow : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty row over ObjectArray.ZERO, the starting point when a row is built cell by cell.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataRow EMPTY = new ExplicitDataRow();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so cells enter only through add, which rejects null.
    /// </summary>
    private ExplicitDataRow(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ExplicitDataRow() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray.Equals. obj must be non-null because obj.arr is dereferenced
    /// without a check.
    /// </summary>
    public virtual bool eq(ExplicitDataRow obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ExplicitDataRow && eq((ExplicitDataRow) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null, then returns a new row wrapping the array that arr.add produces. The receiver
    /// keeps its own arr.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataRow add(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ExplicitDataRow(arr.add((object) elem));
    }

    /// <summary>
    /// The cast is valid for all cells, since add accepts only ExplicitContentData. Out-of-range
    /// handling is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData) arr.get(ix);
    }

    /// <summary>
    /// Formats cells as "[c1, c2]". Cells holding tables expand recursively through their own
    /// ToString.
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
