/*
 * Wraps an immutable ObjectArray as a positional list of XSDKey. Add and concat return new lists
 * and leave the receiver as it was. Equality and hashing are handed to the ObjectArray, so two
 * lists match only as that array's Equals decides.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDKeys : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.XSDKeys EMPTY = new XSDKeys();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XSDKeys(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XSDKeys() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XSDKeys obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XSDKeys && eq((XSDKeys) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null key. The returned list wraps the array from ObjectArray.add.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDKeys add(elmevio.odl.intf.types.erschema.XSDKey elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XSDKeys(arr.add((object) elem));
    }

    /// <summary>
    /// Passes each key of obj to add in index order, from 0 to size-1, building one intermediate
    /// list per key. An empty obj returns this same instance. For example, an obj of size 2 means
    /// two add calls and two new lists.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDKeys concat(elmevio.odl.intf.types.erschema.XSDKeys obj) {
      elmevio.odl.intf.types.erschema.XSDKeys result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    /// <summary>
    /// ObjectArray.get decides the valid index range. The element is cast to XSDKey.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDKey get(int ix) {
      return (elmevio.odl.intf.types.erschema.XSDKey) arr.get(ix);
    }

    /// <summary>
    /// Prints the entries in index order with a separator between them, so an empty list prints as
    /// [].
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
