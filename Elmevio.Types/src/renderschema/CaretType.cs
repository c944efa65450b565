/*
 * Represents one of two fixed kinds, caret or sel, as an immutable value whose variant is 0 or 1.
 * The constructor is private, and createCaret and createSel return the same shared instance on
 * every call, so only these two objects exist.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1806012733;

    private static readonly CaretType CONST_CARET = new CaretType(0);

    private static readonly CaretType CONST_SEL = new CaretType(1);

    private readonly int variant;

    private CaretType(int variant) {
      this.variant = variant;
    }

    public static elmevio.renderschema.CaretType createCaret() {
      return CONST_CARET;
    }

    public static elmevio.renderschema.CaretType createSel() {
      return CONST_SEL;
    }

    /// <summary>
    /// Throws through Err.errM only when variant is neither 0 nor 1. The two shared instances never
    /// reach that branch.
    /// </summary>
    public virtual void match() {
      if (!isCaret() && !isSel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isCaret() {
      return variant == 0;
    }

    public virtual bool isSel() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isCaret()) {
        name = "caret";
      } else if (isSel()) {
        name = "sel";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CaretType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CaretType && eq((CaretType) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than ^, so caret hashes to 1601 ^ TYPE_HASH and sel to
      // (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
