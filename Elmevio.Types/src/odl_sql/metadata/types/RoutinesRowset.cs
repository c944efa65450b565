/*
 * Holds an immutable, ordered list of RoutinesRow values on top of an ObjectArray. add wraps the
 * array that arr.add returns in a new RoutinesRowset, so existing rowsets, including the shared
 * EMPTY, keep their own field. Equality and hashing are delegated to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RoutinesRowset : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.metadata.types.RoutinesRowset EMPTY = new RoutinesRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RoutinesRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RoutinesRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Expects a non-null argument; Equals provides one only after its type test succeeds.
    /// </summary>
    public virtual bool eq(RoutinesRowset obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RoutinesRowset && eq((RoutinesRowset) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null rows are rejected here, so every element added this way casts back to RoutinesRow in
    /// get.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.RoutinesRowset add(elmevio.odl_sql.metadata.types.RoutinesRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RoutinesRowset(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.metadata.types.RoutinesRow get(int ix) {
      return (elmevio.odl_sql.metadata.types.RoutinesRow) arr.get(ix);
    }

    /// <summary>
    /// Renders as "[a, b]", putting a comma after every element except the last.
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
