/*
 * Immutable triple of x, y and height as signed 64-bit values. Values are made through create, and
 * each setter returns a new instance with one field replaced. Equality compares all three fields,
 * and ToString prints them in the form "{x=1, y=2, height=3}".
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretCoord : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 135821650;

    /// <summary>
    /// Cached hash; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly long height;

    /// <summary>
    /// Any long is accepted for each of the three fields, including negative values and zero.
    /// </summary>
    private CaretCoord(long x, long y, long height) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.height = height;
    }

    public static elmevio.renderschema.CaretCoord create(long x, long y, long height) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new CaretCoord(x, y, height);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual long getHeight() {
      return height;
    }

    /// <summary>
    /// Returns a copy with only x replaced, leaving the receiver unchanged; setY and setHeight work
    /// the same way.
    /// </summary>
    public virtual elmevio.renderschema.CaretCoord setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CaretCoord(x, y, height);
    }

    public virtual elmevio.renderschema.CaretCoord setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CaretCoord(x, y, height);
    }

    public virtual elmevio.renderschema.CaretCoord setHeight(long height) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CaretCoord(x, y, height);
    }

    public override bool Equals(object obj) {
      return obj is CaretCoord && eq((CaretCoord) obj);
    }

    /// <summary>
    /// Null gives false, and the same reference gives true without comparing fields; otherwise all
    /// three fields must match exactly.
    /// </summary>
    public virtual bool eq(CaretCoord obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so height is compared only when x and y are equal.
      return eqX(this, obj) && eqY(this, obj) && eqHeight(this, obj);
    }

    private static bool eqX(elmevio.renderschema.CaretCoord o1, elmevio.renderschema.CaretCoord o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.CaretCoord o1, elmevio.renderschema.CaretCoord o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqHeight(elmevio.renderschema.CaretCoord o1, elmevio.renderschema.CaretCoord o2) {
      return o1.getHeight() == o2.getHeight();
    }

    public override string ToString() {
      // Example: x 10, y 20 and height 14 print as "{x=10, y=20, height=14}".
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append(getHeight());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
