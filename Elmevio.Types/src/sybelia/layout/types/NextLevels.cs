/*
 * Wraps an ObjectArray of BidiLevel elements as a list value. add rejects null elements and
 * returns a new NextLevels around whatever ObjectArray.add returns. get casts the stored element
 * back to BidiLevel. Equality and hashing both defer entirely to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NextLevels : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO, which serves as the starting point for chains
    /// of add calls.
    /// </summary>
    public static readonly elmevio.sybelia.layout.types.NextLevels EMPTY = new NextLevels();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NextLevels(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NextLevels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(NextLevels obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NextLevels && eq((NextLevels) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element fails ensure before the array is touched.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.NextLevels add(elmevio.sybelia.layout.types.BidiLevel elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new NextLevels(arr.add((object) elem));
    }

    /// <summary>
    /// The index goes straight to the array; this method itself does no bounds check.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.BidiLevel get(int ix) {
      return (elmevio.sybelia.layout.types.BidiLevel) arr.get(ix);
    }

    /// <summary>
    /// The separator goes only between items: two items give [a, b], and an empty list gives [].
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
