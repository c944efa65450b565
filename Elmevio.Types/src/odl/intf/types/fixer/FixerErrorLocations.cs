/*
 * Holds an immutable, ordered list of FixerErrorLocation values backed by an ObjectArray. add,
 * insert and remove each wrap the array's own result in a new list and leave this one unchanged.
 * Equality and hashing defer to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FixerErrorLocations : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; the public constructor builds an equal one.
    /// </summary>
    public static readonly elmevio.odl.intf.types.fixer.FixerErrorLocations EMPTY = new FixerErrorLocations();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private FixerErrorLocations(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public FixerErrorLocations() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(FixerErrorLocations obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is FixerErrorLocations && eq((FixerErrorLocations) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocations add(elmevio.odl.intf.types.fixer.FixerErrorLocation elem) {
      // Null elements are rejected here and in insert, so get only casts non-null locations.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new FixerErrorLocations(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocations insert(int pos, elmevio.odl.intf.types.fixer.FixerErrorLocation elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new FixerErrorLocations(arr.insert(pos, (object) elem));
    }

    /// <summary>
    /// Index bounds are left to ObjectArray.remove.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocations remove(int index) {
      return new FixerErrorLocations(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocation get(int ix) {
      return (elmevio.odl.intf.types.fixer.FixerErrorLocation) arr.get(ix);
    }

    /// <summary>
    /// Prints the elements comma-separated in brackets, for example [expression, sortOrder], and []
    /// when empty.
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
