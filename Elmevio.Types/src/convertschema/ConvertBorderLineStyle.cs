/*
 * Enumerates five border line styles as shared singleton instances, each tagged by an int variant
 * from 0 to 4. Callers obtain them through the create methods and test them with the is methods.
 * The constructor is private and only the five constants call it, so match and the throwing branch
 * of ToString act only as guards. Equality compares the variant, so it also holds between distinct
 * objects that carry the same tag.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderLineStyle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1831551682;

    private static readonly ConvertBorderLineStyle CONST_NONE = new ConvertBorderLineStyle(0);

    private static readonly ConvertBorderLineStyle CONST_SOLID = new ConvertBorderLineStyle(1);

    private static readonly ConvertBorderLineStyle CONST_DOTTED = new ConvertBorderLineStyle(2);

    private static readonly ConvertBorderLineStyle CONST_DASHED = new ConvertBorderLineStyle(3);

    private static readonly ConvertBorderLineStyle CONST_DOTDASH = new ConvertBorderLineStyle(4);

    /// <summary>
    /// Tag values are 0 none, 1 solid, 2 dotted, 3 dashed and 4 dotdash; all is tests and ToString
    /// key off this number.
    /// </summary>
    private readonly int variant;

    private ConvertBorderLineStyle(int variant) {
      this.variant = variant;
    }

    public static elmevio.convertschema.ConvertBorderLineStyle createNone() {
      return CONST_NONE;
    }

    public static elmevio.convertschema.ConvertBorderLineStyle createSolid() {
      return CONST_SOLID;
    }

    public static elmevio.convertschema.ConvertBorderLineStyle createDotted() {
      return CONST_DOTTED;
    }

    public static elmevio.convertschema.ConvertBorderLineStyle createDashed() {
      return CONST_DASHED;
    }

    public static elmevio.convertschema.ConvertBorderLineStyle createDotdash() {
      return CONST_DOTDASH;
    }

    /// <summary>
    /// Throws Err.errM when the variant matches none of the five tests, and returns silently
    /// otherwise.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isSolid() && !isDotted() && !isDashed() && !isDotdash()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSolid() {
      return variant == 1;
    }

    public virtual bool isDotted() {
      return variant == 2;
    }

    public virtual bool isDashed() {
      return variant == 3;
    }

    public virtual bool isDotdash() {
      return variant == 4;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSolid()) {
        name = "solid";
      } else if (isDotted()) {
        name = "dotted";
      } else if (isDashed()) {
        name = "dashed";
      } else if (isDotdash()) {
        name = "dotdash";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Returns false for null; no hash cache is kept, and the hash below is computed from the
    /// variant on each call.
    /// </summary>
    public virtual bool eq(ConvertBorderLineStyle obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ConvertBorderLineStyle && eq((ConvertBorderLineStyle) obj);
    }

    /// <summary>
    /// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH; for
    /// solid, 1*(1-79)+1601 = 1523 is XORed with TYPE_HASH, and for dashed it is 3*(-76)+1601 =
    /// 1373.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
