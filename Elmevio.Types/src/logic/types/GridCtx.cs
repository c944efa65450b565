/*
 * A three-valued enumeration (other, pageHeader, pageFooter) encoded as an int variant. The create
 * methods return one shared instance per value, and the is-methods, ToString, eq and GetHashCode
 * all test that variant number. match and ToString throw for any variant outside 0–2.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GridCtx : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1951992033;

    /// <summary>
    /// One shared instance per variant; eq compares variants, so equal values do not need to be the
    /// same object.
    /// </summary>
    private static readonly GridCtx CONST_OTHER = new GridCtx(0);

    private static readonly GridCtx CONST_PAGEHEADER = new GridCtx(1);

    private static readonly GridCtx CONST_PAGEFOOTER = new GridCtx(2);

    private readonly int variant;

    private GridCtx(int variant) {
      this.variant = variant;
    }

    public static elmevio.logic.types.GridCtx createOther() {
      return CONST_OTHER;
    }

    public static elmevio.logic.types.GridCtx createPageHeader() {
      return CONST_PAGEHEADER;
    }

    public static elmevio.logic.types.GridCtx createPageFooter() {
      return CONST_PAGEFOOTER;
    }

    /// <summary>
    /// Throws for a variant that none of the three predicates recognises; the only instances here
    /// are the three constants, which use 0, 1 and 2.
    /// </summary>
    public virtual void match() {
      if (!isOther() && !isPageHeader() && !isPageFooter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOther() {
      return variant == 0;
    }

    public virtual bool isPageHeader() {
      return variant == 1;
    }

    public virtual bool isPageFooter() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isOther()) {
        name = "other";
      } else if (isPageHeader()) {
        name = "pageHeader";
      } else if (isPageFooter()) {
        name = "pageFooter";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares the variant numbers alone.
    /// </summary>
    public virtual bool eq(GridCtx obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is GridCtx && eq((GridCtx) obj);
    }

    public override int GetHashCode() {
      // Since + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH: variant 0
      // gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2 gives 2*(-77)+1601 = 1447, each XORed with
      // TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
