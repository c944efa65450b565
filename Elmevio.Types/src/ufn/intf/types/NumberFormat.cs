/*
 * Three-valued enumeration: european (0), arabicIndic (1) and easternArabicIndic (2). Each value
 * is a single shared instance created once in a static field and returned by its create method.
 * There is no payload, so equality compares only the variant. The hash is computed on each call
 * from the variant and is not cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NumberFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 843036864;

    /// <summary>
    /// One preallocated instance per variant; the create methods return these instead of building
    /// new objects.
    /// </summary>
    private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);

    private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);

    private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);

    private readonly int variant;

    /// <summary>
    /// Only the three static fields call this constructor, so the variant is always 0, 1 or 2.
    /// </summary>
    private NumberFormat(int variant) {
      this.variant = variant;
    }

    public static elmevio.ufn.intf.types.NumberFormat createEuropean() {
      return CONST_EUROPEAN;
    }

    public static elmevio.ufn.intf.types.NumberFormat createArabicIndic() {
      return CONST_ARABICINDIC;
    }

    public static elmevio.ufn.intf.types.NumberFormat createEasternArabicIndic() {
      return CONST_EASTERNARABICINDIC;
    }

    /// <summary>
    /// Throws for any variant other than the three known ones.
    /// </summary>
    public virtual void match() {
      if (!isEuropean() && !isArabicIndic() && !isEasternArabicIndic()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isEuropean() {
      return variant == 0;
    }

    public virtual bool isArabicIndic() {
      return variant == 1;
    }

    public virtual bool isEasternArabicIndic() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isEuropean()) {
        name = "european";
      } else if (isArabicIndic()) {
        name = "arabicIndic";
      } else if (isEasternArabicIndic()) {
        name = "easternArabicIndic";
      } else {
        // Only reachable if the variant is outside 0 to 2.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NumberFormat obj) {
      if (obj == null) {
        return false;
      }
      // There is no payload, so the integer variant alone decides equality.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is NumberFormat && eq((NumberFormat) obj);
    }

    public override int GetHashCode() {
      // + binds tighter than ^, so this computes (variant * (variant - 79) + 1601) ^ TYPE_HASH.
      // For example, european gives 1601 ^ TYPE_HASH and arabicIndic gives 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
