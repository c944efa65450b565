/*
 * Holds six long coordinates, x1/y1, x2/y2 and x3/y3, as an immutable value built through create.
 * Each setter returns a new instance that differs in one field and leaves the receiver unchanged.
 * Equality compares all six values and stops at the first one that differs. ToString lists them in
 * the same field order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CubicSegmentTo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1316035324;

    private int hash;

    private readonly long x1;

    private readonly long y1;

    private readonly long x2;

    private readonly long y2;

    private readonly long x3;

    private readonly long y3;

    private CubicSegmentTo(long x1, long y1, long x2, long y2, long x3, long y3) {
      hash = 0;
      this.x1 = x1;
      this.y1 = y1;
      this.x2 = x2;
      this.y2 = y2;
      this.x3 = x3;
      this.y3 = y3;
    }

    public static elmevio.renderschema.CubicSegmentTo create(long x1, long y1, long x2, long y2, long x3, long y3) {
      // The six ensure(true) calls place no condition on the coordinates, so any long is accepted,
      // including zero and negative values.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual long getX1() {
      return x1;
    }

    public virtual long getY1() {
      return y1;
    }

    public virtual long getX2() {
      return x2;
    }

    public virtual long getY2() {
      return y2;
    }

    public virtual long getX3() {
      return x3;
    }

    public virtual long getY3() {
      return y3;
    }

    /// <summary>
    /// The parameter x1 shadows the field, so the constructor gets the new x1 and the current
    /// values of the other five fields. Every setter below follows the same pattern for its own
    /// field.
    /// </summary>
    public virtual elmevio.renderschema.CubicSegmentTo setX1(long x1) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual elmevio.renderschema.CubicSegmentTo setY1(long y1) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual elmevio.renderschema.CubicSegmentTo setX2(long x2) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual elmevio.renderschema.CubicSegmentTo setY2(long y2) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual elmevio.renderschema.CubicSegmentTo setX3(long x3) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual elmevio.renderschema.CubicSegmentTo setY3(long y3) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    /// <summary>
    /// Only CubicSegmentTo arguments reach eq; null or any other type fails the is test and gives
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is CubicSegmentTo && eq((CubicSegmentTo) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true before any field is read.
    /// Otherwise the helpers run in the order x1, y1, x2, y2, x3, y3, and &amp;&amp; stops at the
    /// first mismatch.
    /// </summary>
    public virtual bool eq(CubicSegmentTo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX1(this, obj) && eqY1(this, obj) && eqX2(this, obj) && eqY2(this, obj) && eqX3(this, obj) && eqY3(this, obj);
    }

    /// <summary>
    /// Reads values through the virtual getters rather than the fields, so a subclass overriding
    /// getX1 would change equality. The other five helpers follow the same rule.
    /// </summary>
    private static bool eqX1(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getX1() == o2.getX1();
    }

    private static bool eqY1(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getY1() == o2.getY1();
    }

    private static bool eqX2(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getX2() == o2.getX2();
    }

    private static bool eqY2(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getY2() == o2.getY2();
    }

    private static bool eqX3(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getX3() == o2.getX3();
    }

    private static bool eqY3(elmevio.renderschema.CubicSegmentTo o1, elmevio.renderschema.CubicSegmentTo o2) {
      return o1.getY3() == o2.getY3();
    }

    /// <summary>
    /// For example, create(0, 0, 10, 5, 20, 0) prints {x1=0, y1=0, x2=10, y2=5, x3=20, y3=0}, with
    /// a comma and a space between entries.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x1=");
      buffer.append(getX1());
      buffer.append(", ");
      buffer.append("y1=");
      buffer.append(getY1());
      buffer.append(", ");
      buffer.append("x2=");
      buffer.append(getX2());
      buffer.append(", ");
      buffer.append("y2=");
      buffer.append(getY2());
      buffer.append(", ");
      buffer.append("x3=");
      buffer.append(getX3());
      buffer.append(", ");
      buffer.append("y3=");
      buffer.append(getY3());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
