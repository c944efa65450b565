/*
 * A two-valued direction, forwards or backwards. Both values are shared singletons distinguished
 * by an internal variant number of 0 or 1, and equality, hashing and the string form depend only
 * on that number.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SearchDirection : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 465458839;

    /// <summary>
    /// Variant 0 means forwards and variant 1 means backwards; isForwards and isBackwards test
    /// exactly these numbers.
    /// </summary>
    private static readonly SearchDirection CONST_FORWARDS = new SearchDirection(0);

    private static readonly SearchDirection CONST_BACKWARDS = new SearchDirection(1);

    private readonly int variant;

    private SearchDirection(int variant) {
      this.variant = variant;
    }

    public static elmevio.ui.appLogic.mgrs.types.SearchDirection createForwards() {
      return CONST_FORWARDS;
    }

    public static elmevio.ui.appLogic.mgrs.types.SearchDirection createBackwards() {
      return CONST_BACKWARDS;
    }

    /// <summary>
    /// Throws only for a variant that is neither 0 nor 1, which the two create methods never
    /// produce.
    /// </summary>
    public virtual void match() {
      if (!isForwards() && !isBackwards()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isForwards() {
      return variant == 0;
    }

    public virtual bool isBackwards() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isForwards()) {
        name = "forwards";
      } else if (isBackwards()) {
        name = "backwards";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares the variant numbers only; a null argument gives false.
    /// </summary>
    public virtual bool eq(SearchDirection obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SearchDirection && eq((SearchDirection) obj);
    }

    /// <summary>
    /// By operator precedence this is (variant*(variant-79)+1601) ^ TYPE_HASH, so forwards gives
    /// 1601 ^ TYPE_HASH and backwards gives 1523 ^ TYPE_HASH. The result is recomputed on each call
    /// rather than cached.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
