/*
 * Immutable list of UFRelDefault values backed by an ObjectArray. add returns a new list, get
 * casts stored objects back, and equality and hashing defer to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelDefaultArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance; it wraps ObjectArray.ZERO, exactly what the public constructor
    /// builds.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFRelDefaultArray EMPTY = new UFRelDefaultArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFRelDefaultArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFRelDefaultArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays with Equals, so element equality follows how ObjectArray
    /// compares its contents.
    /// </summary>
    public virtual bool eq(UFRelDefaultArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFRelDefaultArray && eq((UFRelDefaultArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Checks elem for non-null, then wraps the result of arr.add in a new instance.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelDefaultArray add(elmevio.ufn.intf.types.UFRelDefault elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFRelDefaultArray(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back to UFRelDefault; index bounds are whatever ObjectArray.get
    /// enforces.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelDefault get(int ix) {
      return (elmevio.ufn.intf.types.UFRelDefault) arr.get(ix);
    }

    /// <summary>
    /// Produces [a, b, c], skipping the separator after the last element; an empty list gives [].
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
