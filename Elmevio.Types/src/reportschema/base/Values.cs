/*
 * Immutable ordered list of non-null strings held in an ObjectArray. add wraps the array returned
 * by arr.add in a new Values instead of changing this one, so a list is built by chaining add
 * calls from EMPTY. Equality, hashing and size all defer to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Values : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared instance made by the public constructor, so it wraps ObjectArray.ZERO like any new
    /// Values().
    /// </summary>
    public static readonly elmevio.reportschema.@base.Values EMPTY = new Values();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Values(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Values() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(Values obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Values && eq((Values) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.@base.Values add(string elem) {
      // Only strings ever enter the array, which is what lets get cast each element back to
      // string.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Values(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Elements are joined with ", " inside brackets: a list holding a and b prints [a, b], and an
    /// empty list prints [].
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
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
