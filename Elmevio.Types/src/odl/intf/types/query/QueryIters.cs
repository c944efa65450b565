/*
 * Immutable ordered list of QueryIter values backed by an ObjectArray. add and put check the
 * element for null and wrap the array returned by the ObjectArray operation in a new QueryIters,
 * so the receiver keeps its contents. Equality and hashing are handed to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryIters : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance; the public constructor also starts from ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.QueryIters EMPTY = new QueryIters();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private QueryIters(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public QueryIters() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(QueryIters obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is QueryIters && eq((QueryIters) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Appends at the end. A null element is checked by ensure before the array is touched.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryIters add(elmevio.odl.intf.types.query.QueryIter elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new QueryIters(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.QueryIters put(int i, elmevio.odl.intf.types.query.QueryIter elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new QueryIters(arr.put(i, (object) elem));
    }

    /// <summary>
    /// Casts back from object; elements only enter through add and put, which both take a
    /// QueryIter.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryIter get(int ix) {
      return (elmevio.odl.intf.types.query.QueryIter) arr.get(ix);
    }

    /// <summary>
    /// Prints [a, b, c], skipping the separator after the last element.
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
