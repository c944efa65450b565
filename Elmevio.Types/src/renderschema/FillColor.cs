/*
 * Immutable choice of fill: a plain color string, an AlphaColor, a Gradient, or transparent. The
 * choice is tagged by the variant numbers 0 to 3, and the payload is held as an object. The create
 * methods pick the tag; transparent has no payload and is served from one shared instance. Callers
 * test with the is methods and read with the matching as method, which fails on a mismatched tag.
 * Equality and the cached hash both combine the tag with the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FillColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 862086016;

    private int hash;

    /// <summary>
    /// Shared instance for variant 3; its value stays null, so eq and GetHashCode take their null
    /// branches for it.
    /// </summary>
    private static readonly FillColor CONST_TRANSPARENT = new FillColor(3);

    private readonly int variant;

    private readonly object value;

    private FillColor(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Every variant that has a payload must carry a value, so createColor(null) and the other
    /// create methods fail here on a null argument.
    /// </summary>
    private FillColor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.renderschema.FillColor createColor(string value) {
      return new FillColor(0, value);
    }

    public static elmevio.renderschema.FillColor createAlphaColor(elmevio.renderschema.AlphaColor value) {
      return new FillColor(1, value);
    }

    public static elmevio.renderschema.FillColor createGradient(elmevio.renderschema.Gradient value) {
      return new FillColor(2, value);
    }

    public static elmevio.renderschema.FillColor createTransparent() {
      return CONST_TRANSPARENT;
    }

    /// <summary>
    /// Builds the Gradient first, so a null color or rect fails in Gradient.create before any
    /// FillColor exists.
    /// </summary>
    public static elmevio.renderschema.FillColor mkGradient(string color1, string color2, elmevio.renderschema.Rect rect) {
      return createGradient(elmevio.renderschema.Gradient.create(color1, color2, rect));
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure guards the cast: asColor on a gradient fill fails here instead of with a cast
    /// error.
    /// </summary>
    public virtual string asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (string) value;
    }

    public virtual bool isAlphaColor() {
      return variant == 1;
    }

    public virtual elmevio.renderschema.AlphaColor asAlphaColor() {
      schema.runtime.err.SchemaException.ensure(isAlphaColor());
      return (elmevio.renderschema.AlphaColor) value;
    }

    public virtual bool isGradient() {
      return variant == 2;
    }

    public virtual elmevio.renderschema.Gradient asGradient() {
      schema.runtime.err.SchemaException.ensure(isGradient());
      return (elmevio.renderschema.Gradient) value;
    }

    public virtual bool isTransparent() {
      return variant == 3;
    }

    public virtual void match() {
      if (!isColor() && !isAlphaColor() && !isGradient() && !isTransparent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Takes the same branches as match but also reads the payload through the matching as method
    /// and discards it.
    /// </summary>
    public virtual void matchUnpack() {
      if (isColor()) {
        asColor();
      } else if (isAlphaColor()) {
        asAlphaColor();
      } else if (isGradient()) {
        asGradient();
      } else if (isTransparent()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append(asColor()).append(")").ToString();
      } else if (isAlphaColor()) {
        name = new java.lang.StringBuffer().append("alphaColor(").append((object) asAlphaColor()).append(")").ToString();
      } else if (isGradient()) {
        name = new java.lang.StringBuffer().append("gradient(").append((object) asGradient()).append(")").ToString();
      } else if (isTransparent()) {
        name = "transparent";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FillColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same tag and an equal payload; the payload compares through its own Equals, so
      // two gradient fills compare their Gradient fields and two color fills compare string
      // content.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FillColor && eq((FillColor) obj);
    }

    /// <summary>
    /// A hash of 0 means not yet computed. For transparent (variant 3), h starts at 3 * (3 - 79) +
    /// 1601 = 1373 and is XORed with TYPE_HASH; a color fill starts at 1601 and is XORed with its
    /// string hash. A zero result is stored as TYPE_HASH so the cache holds.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
