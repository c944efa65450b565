/*
 * Holds an ordered list of ExportedHExpr values that can only be extended. add rejects null and
 * returns a new ExportedHExprs wrapping the array that ObjectArray.add gives back. Elements are
 * read by index. Equality, hashing and size all pass through to the wrapped array, and EMPTY and
 * the default constructor both start from ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExportedHExprs : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.planner.types.ExportedHExprs EMPTY = new ExportedHExprs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ExportedHExprs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ExportedHExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ExportedHExprs obj) {
      // obj.arr is read unguarded, so a direct call needs a non-null list; Equals checks the type
      // first.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ExportedHExprs && eq((ExportedHExprs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.planner.types.ExportedHExprs add(elmevio.odl_sql.engine.planner.types.ExportedHExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      // The null check keeps get and ToString from meeting null entries.
      return new ExportedHExprs(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.engine.planner.types.ExportedHExpr get(int ix) {
      // add is the only way entries are stored, so this cast holds.
      return (elmevio.odl_sql.engine.planner.types.ExportedHExpr) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Prints each entry's own ToString joined by ", ", for example "[{...}, {...}]", or "[]"
      // when the list is empty.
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
