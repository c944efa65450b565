/*
 * Ordered list of ExtendedProperty values backed by an ObjectArray. add and remove each return a
 * new ExtendedStyleDeclaration wrapping the array the operation yields, rather than changing this
 * one. Equality and hash come from the array, and ToString prints the elements in index order
 * inside brackets.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtendedStyleDeclaration : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.htmlparser.parser.css.types.ExtendedStyleDeclaration EMPTY = new ExtendedStyleDeclaration();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ExtendedStyleDeclaration(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ExtendedStyleDeclaration() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ExtendedStyleDeclaration obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ExtendedStyleDeclaration && eq((ExtendedStyleDeclaration) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.types.ExtendedStyleDeclaration add(elmevio.htmlparser.parser.css.types.ExtendedProperty elem) {
      // Null elements are rejected, so every entry stored through add is a non-null
      // ExtendedProperty.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ExtendedStyleDeclaration(arr.add((object) elem));
    }

    /// <summary>
    /// index is passed unchecked to ObjectArray.remove, and the result becomes a new declaration.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.types.ExtendedStyleDeclaration remove(int index) {
      return new ExtendedStyleDeclaration(arr.remove(index));
    }

    public virtual elmevio.htmlparser.parser.css.types.ExtendedProperty get(int ix) {
      return (elmevio.htmlparser.parser.css.types.ExtendedProperty) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Three properties print as "[p0, p1, p2]". The ", " is added only when another element
      // follows.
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
