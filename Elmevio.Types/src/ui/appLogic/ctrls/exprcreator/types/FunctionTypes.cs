/*
 * Immutable list of FunctionType values over an ObjectArray. add returns a new list and get casts
 * elements back. Equality and hashing defer to the backing array, which holds each FunctionType
 * that GetHashCode and eq then handle.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionTypes : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list that wraps the same ObjectArray.ZERO as the public constructor.
    /// </summary>
    public static readonly elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionTypes EMPTY = new FunctionTypes();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private FunctionTypes(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public FunctionTypes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(FunctionTypes obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is FunctionTypes && eq((FunctionTypes) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null is refused, so the cast in get always meets a FunctionType.
    /// </summary>
    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionTypes add(elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new FunctionTypes(arr.add((object) elem));
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType get(int ix) {
      return (elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType) arr.get(ix);
    }

    /// <summary>
    /// Separators go only between entries, so a single entry prints as [x] and none prints as [].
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
