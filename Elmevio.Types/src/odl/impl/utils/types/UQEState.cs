/*
 * Two-valued enumeration with variants rmFromCurr (0) and cpFromOld (1), each a shared instance;
 * the private constructor means no other values are created here. Equality compares the variant
 * number.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.impl.utils.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UQEState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1256006424;

    private static readonly UQEState CONST_RMFROMCURR = new UQEState(0);

    private static readonly UQEState CONST_CPFROMOLD = new UQEState(1);

    private readonly int variant;

    private UQEState(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.impl.utils.types.UQEState createRmFromCurr() {
      return CONST_RMFROMCURR;
    }

    public static elmevio.odl.impl.utils.types.UQEState createCpFromOld() {
      return CONST_CPFROMOLD;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is neither 0 nor 1.
    /// </summary>
    public virtual void match() {
      if (!isRmFromCurr() && !isCpFromOld()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isRmFromCurr() {
      return variant == 0;
    }

    public virtual bool isCpFromOld() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isRmFromCurr()) {
        name = "rmFromCurr";
      } else if (isCpFromOld()) {
        name = "cpFromOld";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(UQEState obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is UQEState && eq((UQEState) obj);
    }

    public override int GetHashCode() {
      // Addition binds before XOR, so variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives
      // 1*(1-79)+1601 = 1523, then ^ TYPE_HASH; the value is cheap, so it is not cached.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
