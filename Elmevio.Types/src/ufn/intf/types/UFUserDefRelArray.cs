/*
 * Wraps an ObjectArray as an immutable list of UFUserDefRel values. add, put and remove return a
 * new wrapper around whatever the matching ObjectArray call yields, while this wrapper's readonly
 * field keeps its reference. Equality and hashing are handed to ObjectArray. Every element enters
 * through add or put, which both refuse null, so the cast in get always meets a UFUserDefRel.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefRelArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance; it wraps the same ObjectArray.ZERO as the public constructor.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFUserDefRelArray EMPTY = new UFUserDefRelArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFUserDefRelArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFUserDefRelArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFUserDefRelArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefRelArray && eq((UFUserDefRelArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRelArray add(elmevio.ufn.intf.types.UFUserDefRel elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFUserDefRelArray(arr.add((object) elem));
    }

    /// <summary>
    /// Null elements are refused; the index range for put, remove and get is left to ObjectArray to
    /// check.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefRelArray put(int i, elmevio.ufn.intf.types.UFUserDefRel elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFUserDefRelArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRelArray remove(int index) {
      return new UFUserDefRelArray(arr.remove(index));
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRel get(int ix) {
      return (elmevio.ufn.intf.types.UFUserDefRel) arr.get(ix);
    }

    /// <summary>
    /// Separators go only between elements: three elements print as [a, b, c], and an empty list
    /// prints as [].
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
