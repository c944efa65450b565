/*
 * Immutable ordered list of XmlTypedValue elements backed by an ObjectArray. add returns a new
 * SortKey around the array that ObjectArray.add gives back. Equality and hashing are both
 * delegated to that array, so the two stay consistent.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SortKey : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty key; the public constructor builds an equal one from ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.SortKey EMPTY = new SortKey();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SortKey(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SortKey() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SortKey obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SortKey && eq((SortKey) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.SortKey add(elmevio.odl_xml.types.XmlTypedValue elem) {
      // Null elements are checked here before being appended.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SortKey(arr.add((object) elem));
    }

    public virtual elmevio.odl_xml.types.XmlTypedValue get(int ix) {
      return (elmevio.odl_xml.types.XmlTypedValue) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Writes the elements as [a, b, c] and leaves the separator off after the last one, so an
      // empty key prints [].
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
