/*
 * Holds an immutable, ordered list of Property values backed by an ObjectArray. add returns a new
 * declaration with the element appended and leaves the receiver unchanged, so EMPTY can be shared
 * as a common starting point. Equality and the hash code delegate to the backing array, and
 * ToString renders the elements as a bracketed list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleDeclaration : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.convertschema.StyleDeclaration EMPTY = new StyleDeclaration();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StyleDeclaration(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StyleDeclaration() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StyleDeclaration obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StyleDeclaration && eq((StyleDeclaration) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element is rejected before the new instance is built, so every stored entry returned
    /// by get is non-null.
    /// </summary>
    public virtual elmevio.convertschema.StyleDeclaration add(elmevio.convertschema.Property elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StyleDeclaration(arr.add((object) elem));
    }

    public virtual elmevio.convertschema.Property get(int ix) {
      return (elmevio.convertschema.Property) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Separators go only between elements: two properties print as "[a, b]" and an empty
      // declaration prints as "[]".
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
