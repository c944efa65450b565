/*
 * Wraps an immutable ObjectArray as a positional list of XSDElem, starting from ObjectArray.ZERO
 * through EMPTY or the public constructor. Add returns a new list built from the array and leaves
 * the receiver unchanged. Equality and hashing are handed straight to the ObjectArray, so both
 * follow its element comparison and order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDElems : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.XSDElems EMPTY = new XSDElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XSDElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XSDElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XSDElems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XSDElems && eq((XSDElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null element. The receiver keeps its old array, and the returned list wraps the
    /// array produced by ObjectArray.add.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDElems add(elmevio.odl.intf.types.erschema.XSDElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XSDElems(arr.add((object) elem));
    }

    /// <summary>
    /// ObjectArray.get decides the valid index range. The element is cast to XSDElem.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDElem get(int ix) {
      return (elmevio.odl.intf.types.erschema.XSDElem) arr.get(ix);
    }

    /// <summary>
    /// Writes the separator after every entry except the last. For example, two entries print as
    /// [e0, e1], and an empty list prints as [].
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
