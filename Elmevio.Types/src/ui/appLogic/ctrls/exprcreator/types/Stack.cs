/*
 * Immutable sequence of StackElem values held in an ObjectArray. add rejects null and wraps the
 * array returned by arr.add in a new Stack, so the receiver's own field is never reassigned.
 * Equality, size, indexing and hashing all go to that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Stack : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.ctrls.exprcreator.types.Stack EMPTY = new Stack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Stack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Stack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must be non-null because its arr is read directly. Equals guards this with its type
    /// test.
    /// </summary>
    public virtual bool eq(Stack obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Stack && eq((Stack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.Stack add(elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Stack(arr.add((object) elem));
    }

    /// <summary>
    /// The cast holds because add only accepts StackElem values.
    /// </summary>
    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem get(int ix) {
      return (elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // Separators go only between elements, so two elements print as [a, b] with no trailing
        // comma.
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
