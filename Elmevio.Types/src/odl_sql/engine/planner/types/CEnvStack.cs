/*
 * Holds an ordered, index-addressed sequence of CEnvStackElem entries. add, put and insert each
 * reject a null element, pass the call to the wrapped ObjectArray and wrap the array it returns in
 * a new CEnvStack; the readonly arr field is never reassigned. Equality, hashing and size all come
 * from the wrapped array. Both EMPTY and the public constructor start from ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CEnvStack : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty starting point that callers can extend with add.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.planner.types.CEnvStack EMPTY = new CEnvStack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private CEnvStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public CEnvStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(CEnvStack obj) {
      // Equals forwards only non-null CEnvStack values, but a direct call needs a non-null
      // argument, because obj.arr is read without a check.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is CEnvStack && eq((CEnvStack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStack add(elmevio.odl_sql.engine.planner.types.CEnvStackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new CEnvStack(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStack put(int i, elmevio.odl_sql.engine.planner.types.CEnvStackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      // Index i goes straight to ObjectArray.put, so that type's index rules apply.
      return new CEnvStack(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStack insert(int pos, elmevio.odl_sql.engine.planner.types.CEnvStackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      // pos goes straight to ObjectArray.insert, so that type's index rules apply.
      return new CEnvStack(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStackElem get(int ix) {
      // The cast holds because add, put and insert only store CEnvStackElem values.
      return (elmevio.odl_sql.engine.planner.types.CEnvStackElem) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Commas go only between entries, so an empty stack prints "[]" and two entries print "[a,
      // b]".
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
      // This stays consistent with eq, since both rely on the same wrapped array.
      return arr.GetHashCode();
    }
  }
}
