/*
 * Holds an ordered list of PlanVar items as a value object over an ObjectArray. add hands the
 * result of arr.add to a new PlanVars rather than reassigning the readonly field, and get casts
 * stored elements back to PlanVar. Equality and hashing both defer to the wrapped array, so eq and
 * GetHashCode stay consistent with each other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PlanVars : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared instance built on ObjectArray.ZERO, the same array the public constructor wraps.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.sqlplan.PlanVars EMPTY = new PlanVars();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PlanVars(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PlanVars() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(PlanVars obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PlanVars && eq((PlanVars) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanVars add(elmevio.odl_sql.engine.sqlplan.PlanVar elem) {
      // A null element is passed to ensure as a failed precondition before the array is touched.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PlanVars(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanVar get(int ix) {
      return (elmevio.odl_sql.engine.sqlplan.PlanVar) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // A separator follows every element except the last, so an empty list prints as [] and one
      // element prints as [x].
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
