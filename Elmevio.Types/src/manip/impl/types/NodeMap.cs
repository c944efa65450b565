/*
 * An immutable indexed list of NodeInfo values built on ObjectArray. add and put require a
 * non-null element and return a new NodeMap wrapping the array the underlying operation returns.
 * Equality and hashing delegate entirely to the wrapped ObjectArray, and no hash is cached here.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NodeMap : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.manip.impl.types.NodeMap EMPTY = new NodeMap();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NodeMap(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NodeMap() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray.Equals; obj must be non-null, which Equals ensures through its type
    /// test before calling this.
    /// </summary>
    public virtual bool eq(NodeMap obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NodeMap && eq((NodeMap) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.manip.impl.types.NodeMap add(elmevio.manip.impl.types.NodeInfo elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new NodeMap(arr.add((object) elem));
    }

    public virtual elmevio.manip.impl.types.NodeMap put(int i, elmevio.manip.impl.types.NodeInfo elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new NodeMap(arr.put(i, (object) elem));
    }

    /// <summary>
    /// Casts the stored object back to NodeInfo; the index range is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.manip.impl.types.NodeInfo get(int ix) {
      return (elmevio.manip.impl.types.NodeInfo) arr.get(ix);
    }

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
