/*
 * An immutable sequence of non-null GridCtx values stored in an ObjectArray. Each add, insert or
 * remove returns a new GridCtxStack around the array that the ObjectArray call produces. get casts
 * elements back to GridCtx, which works because add and insert accept only GridCtx. Equality and
 * hashing are delegated to the array, and EMPTY is a shared instance that starts from
 * ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GridCtxStack : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.logic.types.GridCtxStack EMPTY = new GridCtxStack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private GridCtxStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public GridCtxStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is decided only by the backing arrays, element by element as ObjectArray defines
    /// it.
    /// </summary>
    public virtual bool eq(GridCtxStack obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is GridCtxStack && eq((GridCtxStack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null context fails the ensure check, so every stored element is a GridCtx that can be cast
    /// back.
    /// </summary>
    public virtual elmevio.logic.types.GridCtxStack add(elmevio.logic.types.GridCtx elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GridCtxStack(arr.add((object) elem));
    }

    /// <summary>
    /// pos is passed straight to ObjectArray.insert, so any range rules are whatever that method
    /// enforces.
    /// </summary>
    public virtual elmevio.logic.types.GridCtxStack insert(int pos, elmevio.logic.types.GridCtx elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GridCtxStack(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.logic.types.GridCtxStack remove(int index) {
      return new GridCtxStack(arr.remove(index));
    }

    public virtual elmevio.logic.types.GridCtx get(int ix) {
      return (elmevio.logic.types.GridCtx) arr.get(ix);
    }

    /// <summary>
    /// A stack holding pageHeader then other prints as "[pageHeader, other]", using
    /// GridCtx.ToString for each element.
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
