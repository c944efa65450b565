/*
 * Immutable ordered list of XmlEnvElems lists, backed by an ObjectArray. The add method rejects
 * null and returns a new list, while the receiver stays unchanged. Equality, size and hashing
 * defer to the backing array, and ToString lists the inner lists in brackets separated by a comma
 * and a space.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvStackRecords : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_xml.types.XmlEnvStackRecords EMPTY = new XmlEnvStackRecords();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XmlEnvStackRecords(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XmlEnvStackRecords() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Reads obj.arr without a null check or identity check.
    /// </summary>
    public virtual bool eq(XmlEnvStackRecords obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvStackRecords && eq((XmlEnvStackRecords) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The argument is one whole XmlEnvElems list, which is stored as a single entry rather than
    /// being flattened.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEnvStackRecords add(elmevio.odl_xml.types.XmlEnvElems elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlEnvStackRecords(arr.add((object) elem));
    }

    public virtual elmevio.odl_xml.types.XmlEnvElems get(int ix) {
      return (elmevio.odl_xml.types.XmlEnvElems) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator falls only between entries, so one entry prints as [x] and none prints as
        // [].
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
