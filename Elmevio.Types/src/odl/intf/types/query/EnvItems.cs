/*
 * Holds an immutable, ordered sequence of EnvItem values on top of an ObjectArray. Every change
 * (add, insert, remove) leaves this instance untouched and returns a new EnvItems wrapping the
 * array that the ObjectArray operation returns. Equality and hashing are delegated to that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvItems : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance. The public constructor builds the same empty state from
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.EnvItems EMPTY = new EnvItems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EnvItems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EnvItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(EnvItems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EnvItems && eq((EnvItems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here and in insert, so get can cast every stored element back to
    /// EnvItem.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.EnvItems add(elmevio.odl.intf.types.query.EnvItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EnvItems(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.EnvItems insert(int pos, elmevio.odl.intf.types.query.EnvItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EnvItems(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.EnvItems remove(int index) {
      return new EnvItems(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.query.EnvItem get(int ix) {
      return (elmevio.odl.intf.types.query.EnvItem) arr.get(ix);
    }

    /// <summary>
    /// Renders the elements comma-separated inside brackets. For example, two items a and b give
    /// "[a, b]" and an empty list gives "[]".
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
