/*
 * Wraps an ObjectArray of BidiLevelForParElem elements as a list value. add rejects a null element
 * and wraps the array returned by ObjectArray.add in a new NextLevelsForParElem. get casts each
 * stored element back to BidiLevelForParElem. Equality and hash codes come from the wrapped array
 * alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NextLevelsForParElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO, which add calls can grow from.
    /// </summary>
    public static readonly elmevio.sybelia.layout.types.NextLevelsForParElem EMPTY = new NextLevelsForParElem();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NextLevelsForParElem(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NextLevelsForParElem() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares only the wrapped arrays, so the result follows ObjectArray.Equals for element order
    /// and element equality.
    /// </summary>
    public virtual bool eq(NextLevelsForParElem obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NextLevelsForParElem && eq((NextLevelsForParElem) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.layout.types.NextLevelsForParElem add(elmevio.sybelia.layout.types.BidiLevelForParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new NextLevelsForParElem(arr.add((object) elem));
    }

    /// <summary>
    /// Index checking is left to the array's get; nothing is checked here.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.BidiLevelForParElem get(int ix) {
      return (elmevio.sybelia.layout.types.BidiLevelForParElem) arr.get(ix);
    }

    /// <summary>
    /// Puts a comma between items and none after the last: one item gives [a], and none gives [].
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
