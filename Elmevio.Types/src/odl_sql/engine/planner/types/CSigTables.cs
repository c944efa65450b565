/*
 * Holds an ordered list of CSigTable values that grows only through add. add rejects a null
 * element and returns a new CSigTables around the array that ObjectArray.add produces. Elements
 * are read by index through get. Equality, hashing and size all come from the wrapped array, and
 * both EMPTY and the default constructor start from ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CSigTables : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.planner.types.CSigTables EMPTY = new CSigTables();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private CSigTables(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public CSigTables() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(CSigTables obj) {
      // The argument must be non-null, because obj.arr is read without a check; Equals reaches
      // this only after its type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is CSigTables && eq((CSigTables) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.planner.types.CSigTables add(elmevio.odl.intf.types.erschema.CSigTable elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new CSigTables(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.CSigTable get(int ix) {
      // The cast is sound because add is the only way elements enter the list.
      return (elmevio.odl.intf.types.erschema.CSigTable) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between entries, so one table prints as "[t]" and none as "[]".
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
