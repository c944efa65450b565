/*
 * A list of strings is backed by an ObjectArray, with a shared EMPTY instance as the starting
 * point. add and put check for a null element, then wrap whatever the array's add or put returns
 * in a new XmlRecordKeys. Lookups, equality and hashing are delegated to the underlying
 * ObjectArray, so two instances are equal exactly when their arrays are.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlRecordKeys : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_xml.types.XmlRecordKeys EMPTY = new XmlRecordKeys();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XmlRecordKeys(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XmlRecordKeys() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XmlRecordKeys obj) {
      // Equality is decided by ObjectArray.Equals on the two backing arrays; obj is dereferenced
      // directly.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XmlRecordKeys && eq((XmlRecordKeys) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null strings are rejected before reaching the array; the result wraps the array returned by
    /// arr.add.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlRecordKeys add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlRecordKeys(arr.add((object) elem));
    }

    /// <summary>
    /// Replaces the entry at index i through arr.put; index bounds are handled by ObjectArray.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlRecordKeys put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XmlRecordKeys(arr.put(i, (object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Returns whatever arr.find reports for the string, including its result for a string that is
    /// absent.
    /// </summary>
    public virtual int find(string elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Separators go after every element except the last: ["a", "b"] prints as [a, b], and an empty
    /// list prints as [].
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
