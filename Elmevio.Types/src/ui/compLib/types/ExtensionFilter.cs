/*
 * Stores an immutable ordered list of ExtensionFilterEntry values over ObjectArray. add yields a
 * new list, and size, get, equality and hashing delegate to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtensionFilter : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO, the same contents the public constructor produces.
    /// </summary>
    public static readonly elmevio.ui.compLib.types.ExtensionFilter EMPTY = new ExtensionFilter();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ExtensionFilter(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ExtensionFilter() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ExtensionFilter obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ExtensionFilter && eq((ExtensionFilter) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.compLib.types.ExtensionFilter add(elmevio.ui.compLib.types.ExtensionFilterEntry elem) {
      // A null entry is refused, so every element that get returns was a non-null entry when
      // added.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ExtensionFilter(arr.add((object) elem));
    }

    public virtual elmevio.ui.compLib.types.ExtensionFilterEntry get(int ix) {
      return (elmevio.ui.compLib.types.ExtensionFilterEntry) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is skipped after the last element, so a single entry renders as "[entry]"
      // with no trailing comma.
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
