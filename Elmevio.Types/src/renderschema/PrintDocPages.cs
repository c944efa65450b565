/*
 * Holds an immutable list of PrintDocPage values, backed by an ObjectArray; PrintDoc uses it as
 * its pages. add builds a new list and leaves the receiver untouched, so EMPTY can be shared.
 * Equality and hash come straight from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrintDocPages : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list. Start from here and chain add calls to collect the pages.
    /// </summary>
    public static readonly elmevio.renderschema.PrintDocPages EMPTY = new PrintDocPages();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PrintDocPages(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PrintDocPages() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(PrintDocPages obj) {
      // Delegates to ObjectArray.Equals, so the two lists match exactly as their backing arrays
      // do.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PrintDocPages && eq((PrintDocPages) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null, so every stored element is a real page. The new list is returned, and the
    /// receiver keeps its old contents.
    /// </summary>
    public virtual elmevio.renderschema.PrintDocPages add(elmevio.renderschema.PrintDocPage elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PrintDocPages(arr.add((object) elem));
    }

    public virtual elmevio.renderschema.PrintDocPage get(int ix) {
      return (elmevio.renderschema.PrintDocPage) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Prints [p1, p2], with the separator only between elements. An empty list gives [].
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
