/*
 * Two-valued page orientation: portrait (variant 0) or landscape (variant 1), each kept as one
 * shared instance that the factories hand out. Equality and hashing go by the variant number
 * alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderPageOrient : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 4812298;

    /// <summary>
    /// The private constructor is called only for these two constants, so no other variant can
    /// exist and factory results can also be compared by reference.
    /// </summary>
    private static readonly RenderPageOrient CONST_PORTRAIT = new RenderPageOrient(0);

    private static readonly RenderPageOrient CONST_LANDSCAPE = new RenderPageOrient(1);

    private readonly int variant;

    private RenderPageOrient(int variant) {
      this.variant = variant;
    }

    public static elmevio.renderschema.RenderPageOrient createPortrait() {
      return CONST_PORTRAIT;
    }

    public static elmevio.renderschema.RenderPageOrient createLandscape() {
      return CONST_LANDSCAPE;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is neither 0 nor 1; with only the two constants
    /// built, it returns normally.
    /// </summary>
    public virtual void match() {
      if (!isPortrait() && !isLandscape()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPortrait() {
      return variant == 0;
    }

    public virtual bool isLandscape() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isPortrait()) {
        name = "portrait";
      } else if (isLandscape()) {
        name = "landscape";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RenderPageOrient obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RenderPageOrient && eq((RenderPageOrient) obj);
    }

    /// <summary>
    /// Addition binds before XOR, so portrait hashes as 1601 ^ TYPE_HASH and landscape as (1 * -78
    /// + 1601) = 1523 ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
