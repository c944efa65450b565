/*
 * An immutable ordered list of PKColumn values wrapped around an ObjectArray. add appends a
 * non-null column and returns a new PKColumns, and get casts the stored element back to PKColumn.
 * Equality and the hash code come straight from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PKColumns : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty list. The public constructor builds an equivalent one on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.PKColumns EMPTY = new PKColumns();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PKColumns(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PKColumns() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(PKColumns obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PKColumns && eq((PKColumns) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumns add(elmevio.odl.intf.types.erschema.PKColumn elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PKColumns(arr.add((object) elem));
    }

    /// <summary>
    /// The index is not checked here, so out-of-range handling is whatever ObjectArray.get does.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.PKColumn get(int ix) {
      return (elmevio.odl.intf.types.erschema.PKColumn) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Writes ", " after each element except the last, which gives [] for an empty list.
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
