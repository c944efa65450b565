/*
 * Holds an ordered sequence of strings in an ObjectArray. Adding or replacing an element returns a
 * new Names that wraps the array produced by the ObjectArray call, and the readonly field keeps
 * this instance pointing at its own array. Equality, hashing and size all defer to that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Names : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting value built on ObjectArray.ZERO; callers grow it with add.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.exportHtml.helper.Names EMPTY = new Names();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Names(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Names() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(Names obj) {
      // Compares the wrapped arrays, and GetHashCode also hashes the array, so equal Names hash
      // alike.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Names && eq((Names) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.Names add(string elem) {
      // Null strings are refused here and in put, so elements stored through these methods are
      // always non-null.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Names(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.Names put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Names(arr.put(i, (object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // A ", " follows every element but the last, so ["a", "b"] prints as "[a, b]" and an empty
      // array prints as "[]".
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
