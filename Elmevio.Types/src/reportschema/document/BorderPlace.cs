/*
 * Models a closed set of eight border positions (four sides and four corners) as an immutable
 * value whose identity is a single int variant from 0 to 7. Callers obtain instances only through
 * the createX factories, which hand back one shared constant per position, and then test them with
 * the matching isX predicates. ToString, eq, Equals and GetHashCode all work from that variant
 * number alone. Because every instance is a shared constant and the constructor is private, no
 * caller can create an out-of-range variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BorderPlace : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into GetHashCode so that BorderPlace values hash differently from other variant types
    /// that use the same per-variant formula.
    /// </summary>
    private const int TYPE_HASH = -1892362213;

    /// <summary>
    /// One shared instance per position: the factories return these, so two requests for the same
    /// position give the same object.
    /// </summary>
    private static readonly BorderPlace CONST_LEFT = new BorderPlace(0);

    private static readonly BorderPlace CONST_RIGHT = new BorderPlace(1);

    private static readonly BorderPlace CONST_TOP = new BorderPlace(2);

    private static readonly BorderPlace CONST_BOTTOM = new BorderPlace(3);

    private static readonly BorderPlace CONST_ANGLETOPLEFT = new BorderPlace(4);

    private static readonly BorderPlace CONST_ANGLETOPRIGHT = new BorderPlace(5);

    private static readonly BorderPlace CONST_ANGLEBOTTOMLEFT = new BorderPlace(6);

    private static readonly BorderPlace CONST_ANGLEBOTTOMRIGHT = new BorderPlace(7);

    /// <summary>
    /// The numbers 0..7 match the order of the isX predicates and of the names in ToString.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private so that only the eight constants below can ever exist.
    /// </summary>
    private BorderPlace(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.BorderPlace createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.reportschema.document.BorderPlace createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.reportschema.document.BorderPlace createTop() {
      return CONST_TOP;
    }

    public static elmevio.reportschema.document.BorderPlace createBottom() {
      return CONST_BOTTOM;
    }

    public static elmevio.reportschema.document.BorderPlace createAngleTopLeft() {
      return CONST_ANGLETOPLEFT;
    }

    public static elmevio.reportschema.document.BorderPlace createAngleTopRight() {
      return CONST_ANGLETOPRIGHT;
    }

    public static elmevio.reportschema.document.BorderPlace createAngleBottomLeft() {
      return CONST_ANGLEBOTTOMLEFT;
    }

    public static elmevio.reportschema.document.BorderPlace createAngleBottomRight() {
      return CONST_ANGLEBOTTOMRIGHT;
    }

    /// <summary>
    /// Passes for every variant 0..7; any other value goes to the exception returned by
    /// ocean.common.Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isLeft() && !isRight() && !isTop() && !isBottom() && !isAngleTopLeft() && !isAngleTopRight() && !isAngleBottomLeft() && !isAngleBottomRight()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeft() {
      return variant == 0;
    }

    public virtual bool isRight() {
      return variant == 1;
    }

    public virtual bool isTop() {
      return variant == 2;
    }

    public virtual bool isBottom() {
      return variant == 3;
    }

    public virtual bool isAngleTopLeft() {
      return variant == 4;
    }

    public virtual bool isAngleTopRight() {
      return variant == 5;
    }

    public virtual bool isAngleBottomLeft() {
      return variant == 6;
    }

    public virtual bool isAngleBottomRight() {
      return variant == 7;
    }

    /// <summary>
    /// Returns the lower camel-case name of the position, for example "angleTopLeft" for variant 4.
    /// </summary>
    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isRight()) {
        name = "right";
      } else if (isTop()) {
        name = "top";
      } else if (isBottom()) {
        name = "bottom";
      } else if (isAngleTopLeft()) {
        name = "angleTopLeft";
      } else if (isAngleTopRight()) {
        name = "angleTopRight";
      } else if (isAngleBottomLeft()) {
        name = "angleBottomLeft";
      } else if (isAngleBottomRight()) {
        name = "angleBottomRight";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// A null argument gives false rather than an exception. Otherwise only the variant numbers are
    /// compared, so two instances of the same position are equal even if they are distinct objects.
    /// </summary>
    public virtual bool eq(BorderPlace obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is BorderPlace && eq((BorderPlace) obj);
    }

    /// <summary>
    /// Addition binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH; for
    /// example, Right (1) gives (1*-78+1601) = 1523, which is then XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
