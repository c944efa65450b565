/*
 * Wraps an ObjectArray of TextMarker elements as a list value. add refuses null and returns a new
 * TextMarkers around the array produced by ObjectArray.add. get casts stored elements back to
 * TextMarker. Equality and hash codes both come straight from the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.search {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TextMarkers : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty marker list, built on ObjectArray.ZERO, which add chains start from.
    /// </summary>
    public static readonly elmevio.sybelia.search.TextMarkers EMPTY = new TextMarkers();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private TextMarkers(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public TextMarkers() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares only the wrapped arrays, so the outcome follows ObjectArray.Equals.
    /// </summary>
    public virtual bool eq(TextMarkers obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is TextMarkers && eq((TextMarkers) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.search.TextMarkers add(elmevio.sybelia.search.types.TextMarker elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new TextMarkers(arr.add((object) elem));
    }

    /// <summary>
    /// The array handles the index. There is no range check in this method.
    /// </summary>
    public virtual elmevio.sybelia.search.types.TextMarker get(int ix) {
      return (elmevio.sybelia.search.types.TextMarker) arr.get(ix);
    }

    /// <summary>
    /// Commas go between markers only: two markers give [m1, m2], and an empty list gives [].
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
