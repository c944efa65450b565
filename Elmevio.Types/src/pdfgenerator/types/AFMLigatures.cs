/*
 * An ordered list of AFMLigature values is backed by an ObjectArray, starting from the shared
 * EMPTY instance. add rejects null and wraps the array returned by ObjectArray.add. get casts
 * elements back to AFMLigature, and equality and hashing are delegated to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.pdfgenerator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AFMLigatures : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.pdfgenerator.types.AFMLigatures EMPTY = new AFMLigatures();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private AFMLigatures(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public AFMLigatures() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(AFMLigatures obj) {
      // Equality is decided by ObjectArray.Equals on the two backing arrays; obj is dereferenced
      // directly.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is AFMLigatures && eq((AFMLigatures) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null ligatures are rejected, so every stored element can be printed and compared.
    /// </summary>
    public virtual elmevio.pdfgenerator.types.AFMLigatures add(elmevio.pdfgenerator.types.AFMLigature elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new AFMLigatures(arr.add((object) elem));
    }

    public virtual elmevio.pdfgenerator.types.AFMLigature get(int ix) {
      return (elmevio.pdfgenerator.types.AFMLigature) arr.get(ix);
    }

    /// <summary>
    /// Prints each ligature's own string form separated by ", ", so an empty list gives [].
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
