/*
 * Immutable ordered list of XmlEnvElem values over an ObjectArray. The add method rejects null and
 * returns a new list, leaving the receiver as it was. Equality, hash and size come from the
 * backing array. ToString prints the elements in brackets, separated by a comma and a space.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvElems : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_xml.types.XmlEnvElems EMPTY = new XmlEnvElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XmlEnvElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XmlEnvElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// There is no null check or identity check here; obj.arr is read directly.
    /// </summary>
    public virtual bool eq(XmlEnvElems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvElems && eq((XmlEnvElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_xml.types.XmlEnvElems add(elmevio.odl_xml.types.XmlEnvElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlEnvElems(arr.add((object) elem));
    }

    public virtual elmevio.odl_xml.types.XmlEnvElem get(int ix) {
      return (elmevio.odl_xml.types.XmlEnvElem) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator goes only between elements, so two elements print as [a, b] and an empty
        // list prints as [].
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
