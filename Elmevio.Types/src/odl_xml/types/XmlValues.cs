/*
 * An ordered list of non-null strings is backed by an ObjectArray, with a shared EMPTY starting
 * instance. add rejects null and wraps the array returned by ObjectArray.add. get casts back to
 * string, and equality and hashing are taken directly from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlValues : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_xml.types.XmlValues EMPTY = new XmlValues();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XmlValues(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XmlValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XmlValues obj) {
      // Equality is decided by ObjectArray.Equals on the backing arrays; obj is dereferenced
      // without a null check.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XmlValues && eq((XmlValues) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null strings are rejected before reaching the backing array.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlValues add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlValues(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Prints elements separated by ", " with no separator after the last: ["x", "y"] gives [x, y],
    /// and an empty list gives [].
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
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
