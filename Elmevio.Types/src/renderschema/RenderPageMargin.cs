/*
 * Immutable record of four long margin values: left, right, top and bottom. Values are made
 * through create, and each setter returns a new record with one field replaced and the other three
 * copied from the receiver. Equality compares the four fields one by one with ==.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderPageMargin : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -67875981;

    private int hash;

    private readonly long left;

    private readonly long right;

    private readonly long top;

    private readonly long bottom;

    /// <summary>
    /// Private, so records come into being only through create and the setters.
    /// </summary>
    private RenderPageMargin(long left, long right, long top, long bottom) {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    /// <summary>
    /// The ensure(true) calls never fail, so any long value, negative or zero included, is accepted
    /// for every side.
    /// </summary>
    public static elmevio.renderschema.RenderPageMargin create(long left, long right, long top, long bottom) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderPageMargin(left, right, top, bottom);
    }

    public virtual long getLeft() {
      return left;
    }

    public virtual long getRight() {
      return right;
    }

    public virtual long getTop() {
      return top;
    }

    public virtual long getBottom() {
      return bottom;
    }

    /// <summary>
    /// Only left changes; right, top and bottom come from this record, which itself stays
    /// unchanged. The other three setters follow the same pattern for their own field.
    /// </summary>
    public virtual elmevio.renderschema.RenderPageMargin setLeft(long left) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderPageMargin(left, right, top, bottom);
    }

    public virtual elmevio.renderschema.RenderPageMargin setRight(long right) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderPageMargin(left, right, top, bottom);
    }

    public virtual elmevio.renderschema.RenderPageMargin setTop(long top) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderPageMargin(left, right, top, bottom);
    }

    public virtual elmevio.renderschema.RenderPageMargin setBottom(long bottom) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderPageMargin(left, right, top, bottom);
    }

    public override bool Equals(object obj) {
      return obj is RenderPageMargin && eq((RenderPageMargin) obj);
    }

    /// <summary>
    /// Returns false for null and true at once for the same reference; otherwise all four sides
    /// must match, with the helpers evaluated left, right, top, bottom and stopping at the first
    /// difference.
    /// </summary>
    public virtual bool eq(RenderPageMargin obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// Plain value comparison of two longs, so the helper cannot fail on the fields themselves; the
    /// other three helpers do the same for their side.
    /// </summary>
    private static bool eqLeft(elmevio.renderschema.RenderPageMargin o1, elmevio.renderschema.RenderPageMargin o2) {
      return o1.getLeft() == o2.getLeft();
    }

    private static bool eqRight(elmevio.renderschema.RenderPageMargin o1, elmevio.renderschema.RenderPageMargin o2) {
      return o1.getRight() == o2.getRight();
    }

    private static bool eqTop(elmevio.renderschema.RenderPageMargin o1, elmevio.renderschema.RenderPageMargin o2) {
      return o1.getTop() == o2.getTop();
    }

    private static bool eqBottom(elmevio.renderschema.RenderPageMargin o1, elmevio.renderschema.RenderPageMargin o2) {
      return o1.getBottom() == o2.getBottom();
    }

    /// <summary>
    /// Prints fields in a fixed order, for example left 10, right 20, top 5, bottom 5 gives
    /// "{left=10, right=20, top=5, bottom=5}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("left=");
      buffer.append(getLeft());
      buffer.append(", ");
      buffer.append("right=");
      buffer.append(getRight());
      buffer.append(", ");
      buffer.append("top=");
      buffer.append(getTop());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append(getBottom());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
