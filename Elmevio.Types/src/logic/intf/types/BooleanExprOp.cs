/*
 * Represents an immutable two-case flag, isTrue (variant 0) or isFalse (variant 1), with no
 * payload. The private constructor is used only for the two shared constants, and the factories
 * return those constants. As a result, each case has exactly one object. Equality compares only
 * the tag, and the hash is recomputed on each call rather than cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BooleanExprOp : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2067733282;

    private static readonly BooleanExprOp CONST_ISTRUE = new BooleanExprOp(0);

    private static readonly BooleanExprOp CONST_ISFALSE = new BooleanExprOp(1);

    private readonly int variant;

    private BooleanExprOp(int variant) {
      this.variant = variant;
    }

    public static elmevio.logic.intf.types.BooleanExprOp createIsTrue() {
      return CONST_ISTRUE;
    }

    public static elmevio.logic.intf.types.BooleanExprOp createIsFalse() {
      return CONST_ISFALSE;
    }

    public virtual void match() {
      if (!isIsTrue() && !isIsFalse()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isIsTrue() {
      return variant == 0;
    }

    public virtual bool isIsFalse() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isIsTrue()) {
        name = "isTrue";
      } else if (isIsFalse()) {
        name = "isFalse";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags only; the null check keeps a missing argument from counting as equal.
    /// </summary>
    public virtual bool eq(BooleanExprOp obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is BooleanExprOp && eq((BooleanExprOp) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than XOR, so the seed is computed first. isTrue gives 1601 ^
      // TYPE_HASH, and isFalse gives (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
