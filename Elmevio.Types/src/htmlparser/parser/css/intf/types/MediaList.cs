/*
 * Holds an immutable, ordered list of strings backed by an ObjectArray. add never reassigns the
 * receiver's field; it wraps whatever arr.add returns in a new MediaList, so callers must keep the
 * returned value. Equality and hashing both defer to the wrapped array, which keeps them
 * consistent with each other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class MediaList : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point for building lists by chaining calls, e.g. EMPTY.add(a).add(b).
    /// </summary>
    public static readonly elmevio.htmlparser.parser.css.intf.types.MediaList EMPTY = new MediaList();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private MediaList(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public MediaList() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(MediaList obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is MediaList && eq((MediaList) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.MediaList add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new MediaList(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // For two elements a and b the separator is written only after index 0, giving [a, b]; an
      // empty list yields [].
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
