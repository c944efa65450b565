/*
 * Holds an immutable, ordered sequence of EnvStackItem entries backed by an ObjectArray. add,
 * insert and remove do not alter this instance; each returns a new EnvStack around the array the
 * matching ObjectArray call yields. Equality and hashing come straight from that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvStack : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty stack, with the same state the public constructor builds from ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.EnvStack EMPTY = new EnvStack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EnvStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EnvStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(EnvStack obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EnvStack && eq((EnvStack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null entries are refused here and in insert, which lets get cast every element back to
    /// EnvStackItem.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.EnvStack add(elmevio.odl.intf.types.query.EnvStackItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EnvStack(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.EnvStack insert(int pos, elmevio.odl.intf.types.query.EnvStackItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EnvStack(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.EnvStack remove(int index) {
      return new EnvStack(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.query.EnvStackItem get(int ix) {
      return (elmevio.odl.intf.types.query.EnvStackItem) arr.get(ix);
    }

    /// <summary>
    /// Output looks like "[x, y]" for two entries and "[]" when empty; each entry prints through
    /// its own ToString.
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
