/*
 * Immutable ordered list of non-null NamedTreeData values over an ObjectArray; add, insert and
 * remove each return a new list, starting from the shared EMPTY value, and leave the receiver
 * unchanged.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Fathers : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.Fathers EMPTY = new Fathers();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Fathers(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Fathers() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is delegated to ObjectArray.Equals; a null obj throws here, while Equals screens
    /// null out through its type test.
    /// </summary>
    public virtual bool eq(Fathers obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Fathers && eq((Fathers) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.Fathers add(elmevio.odl.intf.types.datatypes.NamedTreeData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Fathers(arr.add((object) elem));
    }

    /// <summary>
    /// A null element is rejected before insertion; the accepted range of pos is whatever
    /// ObjectArray.insert allows.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.Fathers insert(int pos, elmevio.odl.intf.types.datatypes.NamedTreeData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Fathers(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.Fathers remove(int index) {
      return new Fathers(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.datatypes.NamedTreeData get(int ix) {
      return (elmevio.odl.intf.types.datatypes.NamedTreeData) arr.get(ix);
    }

    /// <summary>
    /// Renders the elements as [a, b, c], with no separator after the last one.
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

    /// <summary>
    /// The hash is not cached and is recomputed from the array on each call.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
