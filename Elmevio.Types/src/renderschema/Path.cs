/*
 * Describes a path as a 64-bit starting position x and y, a bounding Rect, and a PathSegments
 * list, all in one immutable value. bounds and segments must be non-null in create and in their
 * setters, while every coordinate is accepted. Each setter returns a new Path that reuses the
 * other three fields. Two paths are equal when the coordinates match exactly and bounds and
 * segments match through their own eq.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Path : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2480197;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly elmevio.renderschema.Rect bounds;

    private readonly elmevio.renderschema.PathSegments segments;

    /// <summary>
    /// Private, so every Path goes through create or a setter. It stores the values as given.
    /// </summary>
    private Path(long x, long y, elmevio.renderschema.Rect bounds, elmevio.renderschema.PathSegments segments) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.bounds = bounds;
      this.segments = segments;
    }

    /// <summary>
    /// The coordinate checks are ensure(true) and always pass. Only a null bounds or a null
    /// segments fails.
    /// </summary>
    public static elmevio.renderschema.Path create(long x, long y, elmevio.renderschema.Rect bounds, elmevio.renderschema.PathSegments segments) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(bounds != null);
      schema.runtime.err.SchemaException.ensure(segments != null);
      return new Path(x, y, bounds, segments);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual elmevio.renderschema.Rect getBounds() {
      return bounds;
    }

    public virtual elmevio.renderschema.PathSegments getSegments() {
      return segments;
    }

    /// <summary>
    /// Returns a copy with the new x. The y, bounds and segments references are carried over
    /// unchanged.
    /// </summary>
    public virtual elmevio.renderschema.Path setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Path(x, y, bounds, segments);
    }

    public virtual elmevio.renderschema.Path setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Path(x, y, bounds, segments);
    }

    /// <summary>
    /// A new bounds Rect is stored as given. Nothing here checks it against x, y or the segments.
    /// </summary>
    public virtual elmevio.renderschema.Path setBounds(elmevio.renderschema.Rect bounds) {
      schema.runtime.err.SchemaException.ensure(bounds != null);
      return new Path(x, y, bounds, segments);
    }

    /// <summary>
    /// Replaces the whole segment list, keeping the start point and bounds as they were.
    /// </summary>
    public virtual elmevio.renderschema.Path setSegments(elmevio.renderschema.PathSegments segments) {
      schema.runtime.err.SchemaException.ensure(segments != null);
      return new Path(x, y, bounds, segments);
    }

    public override bool Equals(object obj) {
      return obj is Path && eq((Path) obj);
    }

    public virtual bool eq(Path obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The cheap long comparisons run before bounds and segments, so a different start point
      // skips the nested comparisons.
      return eqX(this, obj) && eqY(this, obj) && eqBounds(this, obj) && eqSegments(this, obj);
    }

    private static bool eqX(elmevio.renderschema.Path o1, elmevio.renderschema.Path o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.Path o1, elmevio.renderschema.Path o2) {
      return o1.getY() == o2.getY();
    }

    /// <summary>
    /// For paths built through create or setBounds, bounds is never null, so the null branches only
    /// keep this helper total.
    /// </summary>
    private static bool eqBounds(elmevio.renderschema.Path o1, elmevio.renderschema.Path o2) {
      elmevio.renderschema.Rect bounds1 = o1.getBounds();
      elmevio.renderschema.Rect bounds2 = o2.getBounds();
      if (bounds1 == null) {
        return bounds2 == null;
      }
      return bounds2 != null && bounds1.eq(bounds2);
    }

    /// <summary>
    /// Matches segments only through PathSegments.eq. Whether the segment order matters depends on
    /// that method.
    /// </summary>
    private static bool eqSegments(elmevio.renderschema.Path o1, elmevio.renderschema.Path o2) {
      elmevio.renderschema.PathSegments segments1 = o1.getSegments();
      elmevio.renderschema.PathSegments segments2 = o2.getSegments();
      if (segments1 == null) {
        return segments2 == null;
      }
      return segments2 != null && segments1.eq(segments2);
    }

    /// <summary>
    /// Gives text of the form {x=..., y=..., bounds=..., segments=...}, with bounds and segments
    /// rendered by their own string conversion.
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
      buffer.append("bounds=");
      buffer.append((object) getBounds());
      buffer.append(", ");
      buffer.append("segments=");
      buffer.append((object) getSegments());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
