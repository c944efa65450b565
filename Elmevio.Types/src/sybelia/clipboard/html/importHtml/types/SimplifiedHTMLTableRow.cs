/*
 * Holds one table row as an immutable ordered list of SimplifiedHTMLTableCell values over a schema
 * runtime ObjectArray. add, put, insert, remove and move each return a new row built from the
 * array that the matching ObjectArray call returns, and the receiver's array field is never
 * reassigned. add, put and insert refuse null cells. Equality and hashing both go straight to the
 * array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTableRow : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared row with no cells. new SimplifiedHTMLTableRow() gives another empty row that eq
    /// reports as equal, since both wrap ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow EMPTY = new SimplifiedHTMLTableRow();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLTableRow(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLTableRow() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must be non-null, because obj.arr is read unchecked; Equals handles null through its is
    /// test.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTableRow obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTableRow && eq((SimplifiedHTMLTableRow) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRow(arr.add((object) elem));
    }

    /// <summary>
    /// Index limits for put, insert, remove and move are left to ObjectArray.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow put(int i, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRow(arr.put(i, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow insert(int pos, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRow(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow remove(int index) {
      return new SimplifiedHTMLTableRow(arr.remove(index));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow move(int oldpos, int newpos) {
      return new SimplifiedHTMLTableRow(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appending each cell of obj through add repeats the null check. A row of 2 cells concatenated
    /// with a row of 3 cells has 5, and an empty obj returns this row itself.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow concat(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow obj) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    /// <summary>
    /// The cast matches what add, put and insert store, since they take only
    /// SimplifiedHTMLTableCell.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell) arr.get(ix);
    }

    public virtual int find(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCell elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Prints the cells as [c1, c2]. A comma goes only before a following cell, and an empty row
    /// prints [].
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

    /// <summary>
    /// Hashes the same array that eq compares, so rows that are eq share a hash.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
