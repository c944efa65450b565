/*
 * An immutable list of HTMLImage values, backed by an ObjectArray. add returns a new HTMLImages
 * that wraps the array returned by ObjectArray.add, and the receiver keeps its own array. Equality
 * and hashing come from the backing array, and get casts the stored entries back to HTMLImage.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLImages : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty list. It and the public constructor both wrap ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.renderschema.HTMLImages EMPTY = new HTMLImages();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private HTMLImages(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public HTMLImages() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(HTMLImages obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is HTMLImages && eq((HTMLImages) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null image is rejected through ensure before the backing array sees it.
    /// </summary>
    public virtual elmevio.renderschema.HTMLImages add(elmevio.renderschema.HTMLImage elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new HTMLImages(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back to HTMLImage. The index range is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.renderschema.HTMLImage get(int ix) {
      return (elmevio.renderschema.HTMLImage) arr.get(ix);
    }

    /// <summary>
    /// Lists the elements in index order, separated by ", ". One image x gives [x], and an empty
    /// list gives [].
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
