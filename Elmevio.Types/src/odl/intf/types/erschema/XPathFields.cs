/*
 * Holds an immutable ordered sequence of XPathField values on top of an ObjectArray. Every change,
 * through add or concat, builds a new XPathFields around the array that arr.add returns, so
 * existing instances and the shared EMPTY keep their own field as it was. Equality and hashing are
 * delegated to the wrapped array, so two sequences match exactly when their arrays do.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathFields : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty sequence, the usual starting point for building with add.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.XPathFields EMPTY = new XPathFields();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XPathFields(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XPathFields() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XPathFields obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XPathFields && eq((XPathFields) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.XPathFields add(elmevio.odl.intf.types.erschema.XPathField elem) {
      // Null elements are rejected here, so every element later reached through get is non-null.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XPathFields(arr.add((object) elem));
    }

    /// <summary>
    /// Appends obj's elements in order by repeated add, creating one new instance per element; for
    /// example [a].concat([b, c]) yields [a, b, c], and an empty obj returns this unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathFields concat(elmevio.odl.intf.types.erschema.XPathFields obj) {
      elmevio.odl.intf.types.erschema.XPathFields result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathField get(int ix) {
      return (elmevio.odl.intf.types.erschema.XPathField) arr.get(ix);
    }

    /// <summary>
    /// Renders as "[x, y]" using each element's own ToString, with no separator after the last
    /// element.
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
