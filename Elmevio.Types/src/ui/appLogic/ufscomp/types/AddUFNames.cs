/*
 * Three-way choice between ask, auto and never, each a shared singleton identified by a variant
 * number of 0, 1 or 2. The is methods, match, ToString, eq and GetHashCode all depend only on that
 * number.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AddUFNames : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1850446954;

    /// <summary>
    /// Variant numbers are 0 ask, 1 auto and 2 never; the is methods test exactly these.
    /// </summary>
    private static readonly AddUFNames CONST_ASK = new AddUFNames(0);

    private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);

    private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);

    private readonly int variant;

    private AddUFNames(int variant) {
      this.variant = variant;
    }

    public static elmevio.ui.appLogic.ufscomp.types.AddUFNames createAsk() {
      return CONST_ASK;
    }

    public static elmevio.ui.appLogic.ufscomp.types.AddUFNames createAuto() {
      return CONST_AUTO;
    }

    public static elmevio.ui.appLogic.ufscomp.types.AddUFNames createNever() {
      return CONST_NEVER;
    }

    /// <summary>
    /// Throws only when the variant is none of the three, which the create methods never produce.
    /// </summary>
    public virtual void match() {
      if (!isAsk() && !isAuto() && !isNever()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isAsk() {
      return variant == 0;
    }

    public virtual bool isAuto() {
      return variant == 1;
    }

    public virtual bool isNever() {
      return variant == 2;
    }

    /// <summary>
    /// Produces the lowercase name of the variant. The throw is reached only for an unknown
    /// variant.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAsk()) {
        name = "ask";
      } else if (isAuto()) {
        name = "auto";
      } else if (isNever()) {
        name = "never";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares the variant numbers; a null argument gives false.
    /// </summary>
    public virtual bool eq(AddUFNames obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is AddUFNames && eq((AddUFNames) obj);
    }

    /// <summary>
    /// This is (variant*(variant-79)+1601) ^ TYPE_HASH by precedence: ask gives 1601 ^ TYPE_HASH,
    /// auto gives 1523 ^ TYPE_HASH and never gives 1447 ^ TYPE_HASH. Nothing is cached.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
