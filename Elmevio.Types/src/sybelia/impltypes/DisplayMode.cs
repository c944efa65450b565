/*
 * Represents one of three fixed display modes (document, main content or header/footer) as shared
 * instances that differ only by an integer variant. Callers get an instance from a create method
 * and test it with the is methods. Equality and hashing depend only on the variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.impltypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DisplayMode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -912966299;

    private static readonly DisplayMode CONST_DOCUMENT = new DisplayMode(0);

    private static readonly DisplayMode CONST_MAINCONTENT = new DisplayMode(1);

    private static readonly DisplayMode CONST_HEADERFOOTER = new DisplayMode(2);

    /// <summary>
    /// Always 0, 1 or 2, because the constructor is private and only the three constants call it.
    /// </summary>
    private readonly int variant;

    private DisplayMode(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Returns the shared instance rather than allocating, so every document mode is the same
    /// object; the other create methods do likewise.
    /// </summary>
    public static elmevio.sybelia.impltypes.DisplayMode createDocument() {
      return CONST_DOCUMENT;
    }

    public static elmevio.sybelia.impltypes.DisplayMode createMainContent() {
      return CONST_MAINCONTENT;
    }

    public static elmevio.sybelia.impltypes.DisplayMode createHeaderFooter() {
      return CONST_HEADERFOOTER;
    }

    /// <summary>
    /// Throws through Err.errM only for a variant outside 0 to 2.
    /// </summary>
    public virtual void match() {
      if (!isDocument() && !isMainContent() && !isHeaderFooter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isDocument() {
      return variant == 0;
    }

    public virtual bool isMainContent() {
      return variant == 1;
    }

    public virtual bool isHeaderFooter() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isDocument()) {
        name = "document";
      } else if (isMainContent()) {
        name = "mainContent";
      } else if (isHeaderFooter()) {
        name = "headerFooter";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DisplayMode obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is DisplayMode && eq((DisplayMode) obj);
    }

    public override int GetHashCode() {
      // Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH, since + binds tighter than ^.
      // Variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR, so the three modes hash
      // differently.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
