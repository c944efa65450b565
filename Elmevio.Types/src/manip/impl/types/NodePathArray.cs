/*
 * Wraps an ObjectArray of boxed ints as a sequence that grows only by returning new wrappers. add
 * boxes the int and wraps the array that arr.add returns, and get unboxes by casting back to
 * java.lang.Integer. Equality, size and hash defer wholly to the wrapped array.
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
  public class NodePathArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance over ObjectArray.ZERO, equal to any instance made with the public
    /// constructor.
    /// </summary>
    public static readonly elmevio.manip.impl.types.NodePathArray EMPTY = new NodePathArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NodePathArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NodePathArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(NodePathArray obj) {
      // obj is dereferenced here, so callers must pass a non-null array; Equals screens null out
      // with its type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NodePathArray && eq((NodePathArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.manip.impl.types.NodePathArray add(int elem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new NodePathArray(arr.add(new java.lang.Integer(elem)));
    }

    public virtual int get(int ix) {
      return ((java.lang.Integer) arr.get(ix)).intValue();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        // Example: elements 4 and 7 print as [4, 7]; the separator is skipped after the last
        // element.
        buffer.append(get(i));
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
