/*
 * Keeps an immutable ordered list of XPathPath values on an ObjectArray. add rejects null and
 * returns a new XPathSelector wrapping the result of arr.add, leaving the field of this instance
 * and of EMPTY as it was. Equality and hashing come straight from the wrapped array, and ToString
 * prints the paths comma-separated inside brackets.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathSelector : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.XPathSelector EMPTY = new XPathSelector();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XPathSelector(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// The public constructor starts from ObjectArray.ZERO, giving an empty list like EMPTY.
    /// </summary>
    public XPathSelector() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XPathSelector obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XPathSelector && eq((XPathSelector) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.XPathSelector add(elmevio.odl.intf.types.erschema.XPathPath elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XPathSelector(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back to XPathPath; add only stores XPathPath values.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathPath get(int ix) {
      return (elmevio.odl.intf.types.erschema.XPathPath) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        // Each path prints through XPathPath.ToString as "{isAllPrefixed=..., steps=...}".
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
