/*
 * An immutable list of non-null strings held in an ObjectArray. Each add or remove builds a new
 * DataPtr around the array that the ObjectArray call returns, so a reference to an existing
 * DataPtr keeps seeing the same elements. Equality and hashing are handed to the backing array,
 * and EMPTY is a shared instance that starts with ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataPtr : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.logic.types.DataPtr EMPTY = new DataPtr();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DataPtr(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DataPtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is decided only by the two backing arrays.
    /// </summary>
    public virtual bool eq(DataPtr obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DataPtr && eq((DataPtr) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element fails the ensure check before anything is built, so get can later cast any
    /// stored element back to string.
    /// </summary>
    public virtual elmevio.logic.types.DataPtr add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DataPtr(arr.add((object) elem));
    }

    public virtual elmevio.logic.types.DataPtr remove(int index) {
      return new DataPtr(arr.remove(index));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // For elements "a" and "b" this yields "[a, b]"; an empty pointer yields "[]".
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
        // The separator is written only after elements that are not the last, so there is no
        // trailing ", ".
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
