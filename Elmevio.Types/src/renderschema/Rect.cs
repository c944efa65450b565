/*
 * Immutable rectangle of four long values, x, y, w and h. create and the four setters take any
 * values, zero or negative sizes included, and each setter returns a new Rect with one field
 * changed. eq compares all four fields by value after a shortcut for identity, and ToString prints
 * them as {x=..., y=..., w=..., h=...}.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Rect : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2543108;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    /// <summary>
    /// Takes its values as given; create and the setters are its only callers.
    /// </summary>
    private Rect(long x, long y, long w, long h) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
    }

    public static elmevio.renderschema.Rect create(long x, long y, long w, long h) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new Rect(x, y, w, h);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual long getW() {
      return w;
    }

    public virtual long getH() {
      return h;
    }

    /// <summary>
    /// For example, Rect.create(0, 0, 10, 5).setX(3) returns a new {x=3, y=0, w=10, h=5}, and the
    /// original keeps x=0.
    /// </summary>
    public virtual elmevio.renderschema.Rect setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Rect(x, y, w, h);
    }

    public virtual elmevio.renderschema.Rect setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Rect(x, y, w, h);
    }

    public virtual elmevio.renderschema.Rect setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Rect(x, y, w, h);
    }

    public virtual elmevio.renderschema.Rect setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Rect(x, y, w, h);
    }

    public override bool Equals(object obj) {
      return obj is Rect && eq((Rect) obj);
    }

    /// <summary>
    /// A null argument gives false; otherwise the fields are checked in the order x, y, w, h, and
    /// the first difference ends the comparison. Gradient.eq relies on this method for its rect
    /// field.
    /// </summary>
    public virtual bool eq(Rect obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
    }

    private static bool eqX(elmevio.renderschema.Rect o1, elmevio.renderschema.Rect o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.Rect o1, elmevio.renderschema.Rect o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqW(elmevio.renderschema.Rect o1, elmevio.renderschema.Rect o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.renderschema.Rect o1, elmevio.renderschema.Rect o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Reads through the getters, so Rect.create(1, 2, 3, 4) prints {x=1, y=2, w=3, h=4}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append(", ");
      buffer.append("w=");
      buffer.append(getW());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
