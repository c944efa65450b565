/*
 * Represents one step of a drawn path as an immutable tagged union with three cases: a straight
 * line to a point, a cubic curve, or closing the path. The int variant picks the case (0 line, 1
 * cubic, 2 close), and value holds that case's payload, which is null only for close. Callers
 * build instances through the create and mk factories, test the case with the is methods, and then
 * read the payload with the matching as accessor, which throws on the wrong case. Equality and
 * hashing follow both variant and payload, and the hash is computed once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PathSegment : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1386575662;

    /// <summary>
    /// Cached hash code. The value 0 means it has not been computed yet (see GetHashCode).
    /// </summary>
    private int hash;

    /// <summary>
    /// The close case carries no payload, so createClosePath hands back this one shared instance
    /// every time instead of allocating.
    /// </summary>
    private static readonly PathSegment CONST_CLOSEPATH = new PathSegment(2);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the payload-free close case, so value stays null.
    /// </summary>
    private PathSegment(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Cases that carry a payload must have a non-null value. A null makes ensure throw before any
    /// field is assigned.
    /// </summary>
    private PathSegment(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.renderschema.PathSegment createLineTo(elmevio.renderschema.LineSegmentTo value) {
      return new PathSegment(0, value);
    }

    public static elmevio.renderschema.PathSegment createCubicTo(elmevio.renderschema.CubicSegmentTo value) {
      return new PathSegment(1, value);
    }

    public static elmevio.renderschema.PathSegment createClosePath() {
      return CONST_CLOSEPATH;
    }

    /// <summary>
    /// Convenience factory that first builds the LineSegmentTo payload from raw coordinates, then
    /// wraps it as a line case.
    /// </summary>
    public static elmevio.renderschema.PathSegment mkLineTo(long x, long y) {
      return createLineTo(elmevio.renderschema.LineSegmentTo.create(x, y));
    }

    public static elmevio.renderschema.PathSegment mkCubicTo(long x1, long y1, long x2, long y2, long x3, long y3) {
      return createCubicTo(elmevio.renderschema.CubicSegmentTo.create(x1, y1, x2, y2, x3, y3));
    }

    public virtual bool isLineTo() {
      return variant == 0;
    }

    /// <summary>
    /// Precondition: isLineTo() must hold. Otherwise ensure throws, instead of the cast returning a
    /// payload of the wrong type.
    /// </summary>
    public virtual elmevio.renderschema.LineSegmentTo asLineTo() {
      schema.runtime.err.SchemaException.ensure(isLineTo());
      return (elmevio.renderschema.LineSegmentTo) value;
    }

    public virtual bool isCubicTo() {
      return variant == 1;
    }

    public virtual elmevio.renderschema.CubicSegmentTo asCubicTo() {
      schema.runtime.err.SchemaException.ensure(isCubicTo());
      return (elmevio.renderschema.CubicSegmentTo) value;
    }

    public virtual bool isClosePath() {
      return variant == 2;
    }

    /// <summary>
    /// The private constructors are only ever called with 0, 1 or 2, so this throws only for a
    /// variant outside those cases. Calling it asserts that the value is a known case.
    /// </summary>
    public virtual void match() {
      if (!isLineTo() && !isCubicTo() && !isClosePath()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match, but also runs the as accessor for the current case, so a payload whose
    /// type check fails surfaces here.
    /// </summary>
    public virtual void matchUnpack() {
      if (isLineTo()) {
        asLineTo();
      } else if (isCubicTo()) {
        asCubicTo();
      } else if (isClosePath()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces text such as lineTo(...) or closePath. The payload's own ToString supplies the text
    /// inside the parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isLineTo()) {
        name = new java.lang.StringBuffer().append("lineTo(").append((object) asLineTo()).append(")").ToString();
      } else if (isCubicTo()) {
        name = new java.lang.StringBuffer().append("cubicTo(").append((object) asCubicTo()).append(")").ToString();
      } else if (isClosePath()) {
        name = "closePath";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PathSegment obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both payloads are null only in the close case. Otherwise the payloads are compared with
      // their own Equals after the variants match.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PathSegment && eq((PathSegment) obj);
    }

    /// <summary>
    /// Worked example: close has variant 2, giving 2*(2-79)+1601 = 1447, which is XORed with
    /// TYPE_HASH because there is no payload. A line has variant 0, giving 1601, which is XORed
    /// with the payload's hash. String payloads go through StringImpl.hashCode rather than
    /// string.GetHashCode.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH, so a filled cache never looks empty and is never
        // recomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
