/*
 * Represents a three-way comparison result (less, equal or greater) as shared instances told apart
 * by an integer variant. The create methods return those instances and the is methods test them.
 * Equality and hashing depend on the variant alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretCmpResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 411332832;

    private static readonly CaretCmpResult CONST_LESS = new CaretCmpResult(0);

    private static readonly CaretCmpResult CONST_EQUAL = new CaretCmpResult(1);

    private static readonly CaretCmpResult CONST_GREATER = new CaretCmpResult(2);

    /// <summary>
    /// Always 0 for less, 1 for equal or 2 for greater, since only the three constants call the
    /// private constructor.
    /// </summary>
    private readonly int variant;

    private CaretCmpResult(int variant) {
      this.variant = variant;
    }

    public static elmevio.sybelia.intf.types.CaretCmpResult createLess() {
      return CONST_LESS;
    }

    public static elmevio.sybelia.intf.types.CaretCmpResult createEqual() {
      return CONST_EQUAL;
    }

    public static elmevio.sybelia.intf.types.CaretCmpResult createGreater() {
      return CONST_GREATER;
    }

    /// <summary>
    /// Throws through Err.errM only if the variant is none of the three.
    /// </summary>
    public virtual void match() {
      if (!isLess() && !isEqual() && !isGreater()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLess() {
      return variant == 0;
    }

    public virtual bool isEqual() {
      return variant == 1;
    }

    public virtual bool isGreater() {
      return variant == 2;
    }

    /// <summary>
    /// Returns the lowercase names less, equal and greater; the final else is reached only for a
    /// variant outside 0 to 2.
    /// </summary>
    public override string ToString() {
      string name;
      if (isLess()) {
        name = "less";
      } else if (isEqual()) {
        name = "equal";
      } else if (isGreater()) {
        name = "greater";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CaretCmpResult obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CaretCmpResult && eq((CaretCmpResult) obj);
    }

    /// <summary>
    /// Uses the same formula as DisplayMode, (variant * (variant - 79) + 1601) ^ TYPE_HASH, which
    /// gives 1601, 1523 and 1447 before the XOR for less, equal and greater.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
