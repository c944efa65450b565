/*
 * Holds an ordered, immutable list of DrawCmd values on top of an ObjectArray. add returns a new
 * DrawCmds built from the array that arr.add returns, while the receiver keeps its own arr. EMPTY
 * and the public constructor both start from ObjectArray.ZERO. Equality and hashing are those of
 * the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawCmds : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.renderschema.DrawCmds EMPTY = new DrawCmds();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DrawCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DrawCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(DrawCmds obj) {
      // obj must not be null, because obj.arr is read without a check.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DrawCmds && eq((DrawCmds) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.renderschema.DrawCmds add(elmevio.renderschema.DrawCmd elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DrawCmds(arr.add((object) elem));
    }

    public virtual elmevio.renderschema.DrawCmd get(int ix) {
      return (elmevio.renderschema.DrawCmd) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written only between elements, so two commands print as [a, b] and an
      // empty list prints as [].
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
