/*
 * Keeps an immutable ordered list of ColorChooserExternalCmd values on top of ObjectArray. add
 * returns a new list built from the array's add result instead of changing this one. Equality,
 * size, element access and hashing all delegate to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorChooserExternalCmds : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.compLib.types.ColorChooserExternalCmds EMPTY = new ColorChooserExternalCmds();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ColorChooserExternalCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Starts from ObjectArray.ZERO, the same contents as EMPTY.
    /// </summary>
    public ColorChooserExternalCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ColorChooserExternalCmds obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ColorChooserExternalCmds && eq((ColorChooserExternalCmds) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.compLib.types.ColorChooserExternalCmds add(elmevio.ui.compLib.types.ColorChooserExternalCmd elem) {
      // Null commands are refused, so every stored element is a real command.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ColorChooserExternalCmds(arr.add((object) elem));
    }

    public virtual elmevio.ui.compLib.types.ColorChooserExternalCmd get(int ix) {
      return (elmevio.ui.compLib.types.ColorChooserExternalCmd) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Joins the elements with ", " inside brackets; for example, two cancels render as "[cancel,
      // cancel]".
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
