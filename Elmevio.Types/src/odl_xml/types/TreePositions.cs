/*
 * Immutable ordered list of TreePosition values backed by an ObjectArray. The add, put and concat
 * methods return new lists wrapping the array that ObjectArray hands back, and they leave the
 * receiver unchanged. The add and put methods reject null elements. Equality, size and hashing are
 * delegated to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TreePositions : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_xml.types.TreePositions EMPTY = new TreePositions();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private TreePositions(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public TreePositions() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Unlike the record types, there is no null check or identity check here; obj.arr is read
    /// directly.
    /// </summary>
    public virtual bool eq(TreePositions obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is TreePositions && eq((TreePositions) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_xml.types.TreePositions add(elmevio.odl_xml.types.TreePosition elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new TreePositions(arr.add((object) elem));
    }

    /// <summary>
    /// The result holds elem at index i. Index limits are those of ObjectArray.put.
    /// </summary>
    public virtual elmevio.odl_xml.types.TreePositions put(int i, elmevio.odl_xml.types.TreePosition elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new TreePositions(arr.put(i, (object) elem));
    }

    /// <summary>
    /// Appends the elements of obj one at a time, in order. An empty obj returns this same
    /// instance. For example, [a] concat [b, c] builds [a, b] and then [a, b, c].
    /// </summary>
    public virtual elmevio.odl_xml.types.TreePositions concat(elmevio.odl_xml.types.TreePositions obj) {
      elmevio.odl_xml.types.TreePositions result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.odl_xml.types.TreePosition get(int ix) {
      return (elmevio.odl_xml.types.TreePosition) arr.get(ix);
    }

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
