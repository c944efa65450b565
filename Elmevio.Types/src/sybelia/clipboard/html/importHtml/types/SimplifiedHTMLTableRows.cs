/*
 * Holds an immutable, ordered list of SimplifiedHTMLTableRow values on top of an ObjectArray.
 * Every editing method hands the change to the ObjectArray and wraps the array it returns in a new
 * instance, leaving the receiver untouched, so callers must keep the returned value. The methods
 * that store a row reject null before touching the array, and concat goes through add, so its rows
 * get the same check. Equality and hashing both come from the backing array, which keeps them in
 * step.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTableRows : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// One shared empty list over ObjectArray.ZERO. It can be shared because no method changes an
    /// instance after construction.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows EMPTY = new SimplifiedHTMLTableRows();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLTableRows(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLTableRows() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays with ObjectArray.Equals. Equals only calls this with a non-null
    /// argument, since its is test is false for null.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTableRows obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTableRows && eq((SimplifiedHTMLTableRows) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRows(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows put(int i, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRows(arr.put(i, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows insert(int pos, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTableRows(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows remove(int index) {
      return new SimplifiedHTMLTableRows(arr.remove(index));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows move(int oldpos, int newpos) {
      return new SimplifiedHTMLTableRows(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the rows of obj in order, one add per row, and each step builds on the previous
    /// result. With an empty obj the loop does not run and the receiver itself is returned.
    /// Example: [a, b].concat([c]) runs one iteration and yields [a, b, c], and both inputs stay as
    /// they were.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows concat(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows obj) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow) arr.get(ix);
    }

    public virtual int find(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRow elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Writes the rows between brackets and puts ", " only between neighbours. Two rows print as
    /// "[r1, r2]", one row as "[r1]" and an empty list as "[]".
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
    /// Takes the hash from the same array that eq compares, so the two stay consistent.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
