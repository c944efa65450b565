/*
 * Holds the end point of a line segment as two 64-bit coordinates, x and y, in an immutable value.
 * Each ensure is given true, so every coordinate is accepted. setX and setY return new instances
 * with the other coordinate reused. Two values are equal when both coordinates match exactly.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LineSegmentTo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1751972698;

    private int hash;

    private readonly long x;

    private readonly long y;

    /// <summary>
    /// Private, so instances come only from create, setX or setY. It stores the coordinates without
    /// any checks.
    /// </summary>
    private LineSegmentTo(long x, long y) {
      hash = 0;
      this.x = x;
      this.y = y;
    }

    /// <summary>
    /// Both checks always pass, so any long, including long.MinValue and long.MaxValue, is
    /// accepted.
    /// </summary>
    public static elmevio.renderschema.LineSegmentTo create(long x, long y) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new LineSegmentTo(x, y);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    /// <summary>
    /// Returns a new point with the given x and the same y. The receiver is not changed.
    /// </summary>
    public virtual elmevio.renderschema.LineSegmentTo setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LineSegmentTo(x, y);
    }

    public virtual elmevio.renderschema.LineSegmentTo setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LineSegmentTo(x, y);
    }

    public override bool Equals(object obj) {
      return obj is LineSegmentTo && eq((LineSegmentTo) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true. Otherwise, x is compared
    /// first and y only when x matches.
    /// </summary>
    public virtual bool eq(LineSegmentTo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj);
    }

    private static bool eqX(elmevio.renderschema.LineSegmentTo o1, elmevio.renderschema.LineSegmentTo o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.LineSegmentTo o1, elmevio.renderschema.LineSegmentTo o2) {
      return o1.getY() == o2.getY();
    }

    /// <summary>
    /// Gives text such as {x=3, y=-7}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
