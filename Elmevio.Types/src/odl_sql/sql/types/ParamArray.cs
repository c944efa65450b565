/*
 * Holds an immutable, ordered list of SQLFuncParam values over an ObjectArray. add wraps the array
 * that arr.add returns in a new ParamArray, so the receiver and the shared EMPTY keep their field.
 * Equality and hashing come straight from the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.sql.types.ParamArray EMPTY = new ParamArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ParamArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ParamArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Needs a non-null argument; Equals supplies one only after its type test.
    /// </summary>
    public virtual bool eq(ParamArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ParamArray && eq((ParamArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejecting null here means each element added this way casts back to SQLFuncParam in get.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.ParamArray add(elmevio.odl_sql.sql.types.SQLFuncParam elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ParamArray(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.sql.types.SQLFuncParam get(int ix) {
      return (elmevio.odl_sql.sql.types.SQLFuncParam) arr.get(ix);
    }

    /// <summary>
    /// Renders as "[p1, p2]", with no separator after the last element.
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
