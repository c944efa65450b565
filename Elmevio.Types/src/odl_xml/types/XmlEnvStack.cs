/*
 * Immutable ordered sequence of XmlEnvStackElem entries over an ObjectArray. The add method
 * appends and insert places an element at a given index. Both reject null and return a new
 * sequence, leaving the receiver unchanged. Equality, size and hash come straight from the backing
 * array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvStack : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty sequence built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_xml.types.XmlEnvStack EMPTY = new XmlEnvStack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XmlEnvStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XmlEnvStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Reads obj.arr without a null check or identity check.
    /// </summary>
    public virtual bool eq(XmlEnvStack obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvStack && eq((XmlEnvStack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_xml.types.XmlEnvStack add(elmevio.odl_xml.types.XmlEnvStackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlEnvStack(arr.add((object) elem));
    }

    /// <summary>
    /// The result holds elem at index pos. Bounds handling is that of ObjectArray.insert.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEnvStack insert(int pos, elmevio.odl_xml.types.XmlEnvStackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlEnvStack(arr.insert(pos, (object) elem));
    }

    /// <summary>
    /// The index rules are those of ObjectArray.get.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEnvStackElem get(int ix) {
      return (elmevio.odl_xml.types.XmlEnvStackElem) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // Adds a separator only between entries, so an empty sequence prints as [].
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
