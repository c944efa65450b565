/*
 * Immutable ordered sequence of TablesNames values held in an ObjectArray. Each of add, put and
 * insert requires a non-null element, passes the index and element to the matching ObjectArray
 * operation, and wraps the returned array in a new StmtEnv. Equality and hashing come directly
 * from the array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StmtEnv : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv EMPTY = new StmtEnv();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StmtEnv(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Starts from ObjectArray.ZERO, the same backing used by EMPTY, so the two compare equal.
    /// </summary>
    public StmtEnv() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StmtEnv obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StmtEnv && eq((StmtEnv) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv add(elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StmtEnv(arr.add((object) elem));
    }

    /// <summary>
    /// What happens for an index outside the current size is decided by ObjectArray.put.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv put(int i, elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StmtEnv(arr.put(i, (object) elem));
    }

    /// <summary>
    /// As with put, the valid range for pos is decided by ObjectArray.insert.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv insert(int pos, elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StmtEnv(arr.insert(pos, (object) elem));
    }

    /// <summary>
    /// The cast holds because add, put and insert only ever store TablesNames.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames get(int ix) {
      return (elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // A separator goes between elements only: two entries give "[a, b]" and none gives "[]".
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
