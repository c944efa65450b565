/*
 * Immutable ordered list of QueryVar values over an ObjectArray. add and put check for null
 * elements and return a new list, and concat is built on add, so neither the receiver nor the
 * argument is changed. Equality and hashing come from the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryVars : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; the public constructor builds another empty list from ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.QueryVars EMPTY = new QueryVars();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private QueryVars(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public QueryVars() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(QueryVars obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is QueryVars && eq((QueryVars) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.query.QueryVars add(elmevio.odl.intf.types.query.QueryVar elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new QueryVars(arr.add((object) elem));
    }

    /// <summary>
    /// Replaces position i in a new list. Index handling is left to ObjectArray.put.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryVars put(int i, elmevio.odl.intf.types.query.QueryVar elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new QueryVars(arr.put(i, (object) elem));
    }

    /// <summary>
    /// Appends obj's elements in order with one add per element, so n elements create n
    /// intermediate lists. When obj is empty, the receiver itself is returned. Example: [a] concat
    /// [b, c] gives [a, b, c].
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryVars concat(elmevio.odl.intf.types.query.QueryVars obj) {
      elmevio.odl.intf.types.query.QueryVars result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.odl.intf.types.query.QueryVar get(int ix) {
      return (elmevio.odl.intf.types.query.QueryVar) arr.get(ix);
    }

    /// <summary>
    /// Prints [a, b], with ", " only between elements.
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
