/*
 * Ordered list of SimpleRule values kept in an ObjectArray. add and concat return new sheets
 * instead of altering this one. Equality and hash are handed to the array, and ToString lists the
 * rules in index order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimpleStyleSheet : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.htmlparser.parser.css.types.SimpleStyleSheet EMPTY = new SimpleStyleSheet();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimpleStyleSheet(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimpleStyleSheet() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SimpleStyleSheet obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimpleStyleSheet && eq((SimpleStyleSheet) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.types.SimpleStyleSheet add(elmevio.htmlparser.parser.css.types.SimpleRule elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      // Rejects a null rule, then wraps the array returned by arr.add in a new sheet.
      return new SimpleStyleSheet(arr.add((object) elem));
    }

    /// <summary>
    /// Appends obj's rules after this sheet's, one add at a time in obj's index order. For example,
    /// [a] concat [b, c] gives [a, b, c]. If obj is empty the loop does not run and this same
    /// instance is returned. obj must be non-null because its size is read.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.types.SimpleStyleSheet concat(elmevio.htmlparser.parser.css.types.SimpleStyleSheet obj) {
      elmevio.htmlparser.parser.css.types.SimpleStyleSheet result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.htmlparser.parser.css.types.SimpleRule get(int ix) {
      return (elmevio.htmlparser.parser.css.types.SimpleRule) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // An empty sheet prints "[]". One rule prints "[r0]" with no trailing separator.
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
