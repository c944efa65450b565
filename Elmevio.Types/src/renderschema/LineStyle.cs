/*
 * Line style chosen from solid, dashed, dotted and dotdash, tagged 0 to 3, with one shared
 * instance per style handed out by the create methods. Styles carry no data, so eq compares only
 * the tag, and the hash is worked out from the tag on each call without caching.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LineStyle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 196834813;

    private static readonly LineStyle CONST_SOLID = new LineStyle(0);

    private static readonly LineStyle CONST_DASHED = new LineStyle(1);

    private static readonly LineStyle CONST_DOTTED = new LineStyle(2);

    private static readonly LineStyle CONST_DOTDASH = new LineStyle(3);

    private readonly int variant;

    private LineStyle(int variant) {
      this.variant = variant;
    }

    public static elmevio.renderschema.LineStyle createSolid() {
      return CONST_SOLID;
    }

    public static elmevio.renderschema.LineStyle createDashed() {
      return CONST_DASHED;
    }

    public static elmevio.renderschema.LineStyle createDotted() {
      return CONST_DOTTED;
    }

    public static elmevio.renderschema.LineStyle createDotdash() {
      return CONST_DOTDASH;
    }

    /// <summary>
    /// Fails only for a tag outside 0 to 3, which none of the four shared instances holds.
    /// </summary>
    public virtual void match() {
      if (!isSolid() && !isDashed() && !isDotted() && !isDotdash()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isSolid() {
      return variant == 0;
    }

    public virtual bool isDashed() {
      return variant == 1;
    }

    public virtual bool isDotted() {
      return variant == 2;
    }

    public virtual bool isDotdash() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isSolid()) {
        name = "solid";
      } else if (isDashed()) {
        name = "dashed";
      } else if (isDotted()) {
        name = "dotted";
      } else if (isDotdash()) {
        name = "dotdash";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(LineStyle obj) {
      if (obj == null) {
        return false;
      }
      // Comparing tags rather than references keeps two instances of one style equal even if they
      // are distinct objects.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is LineStyle && eq((LineStyle) obj);
    }

    public override int GetHashCode() {
      // Subtraction, multiplication and addition bind before ^, so solid (0) gives 1601 ^
      // TYPE_HASH and dotdash (3) gives 3 * (3 - 79) + 1601 = 1373, XORed with TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
