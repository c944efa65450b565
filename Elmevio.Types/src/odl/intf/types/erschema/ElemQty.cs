/*
 * An enumeration of three quantities, one, oneOrNone and many, each backed by a single shared
 * instance that holds a variant number. The constructor is private and only the three constants
 * call it, so variant is always 0, 1 or 2. Tests, equality, text and hash all go by that number
 * alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemQty : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1797255;

    /// <summary>
    /// One shared instance per variant; create methods return these, so reference comparison also
    /// works between values.
    /// </summary>
    private static readonly ElemQty CONST_ONE = new ElemQty(0);

    private static readonly ElemQty CONST_ONEORNONE = new ElemQty(1);

    private static readonly ElemQty CONST_MANY = new ElemQty(2);

    private readonly int variant;

    private ElemQty(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.ElemQty createOne() {
      return CONST_ONE;
    }

    public static elmevio.odl.intf.types.erschema.ElemQty createOneOrNone() {
      return CONST_ONEORNONE;
    }

    public static elmevio.odl.intf.types.erschema.ElemQty createMany() {
      return CONST_MANY;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM if the variant is none of the three; with only the
    /// three constants in existence, every shown instance passes.
    /// </summary>
    public virtual void match() {
      if (!isOne() && !isOneOrNone() && !isMany()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOne() {
      return variant == 0;
    }

    public virtual bool isOneOrNone() {
      return variant == 1;
    }

    public virtual bool isMany() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isOne()) {
        name = "one";
      } else if (isOneOrNone()) {
        name = "oneOrNone";
      } else if (isMany()) {
        name = "many";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers only; null is never equal.
    /// </summary>
    public virtual bool eq(ElemQty obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ElemQty && eq((ElemQty) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH;
      // before the XOR, variant 0 gives 1601, variant 1 gives 1523 and variant 2 gives 1447, so
      // the three hashes differ.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
