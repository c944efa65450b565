/*
 * Defines a parameter mode as one of three fixed values: in, out and inout. Each is a single
 * shared instance, selected by variant 0, 1 or 2. Comparison and hashing use only the variant
 * number, and the hash is recomputed on each call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Mode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2403779;

    private static readonly Mode CONST_IN = new Mode(0);

    private static readonly Mode CONST_OUT = new Mode(1);

    private static readonly Mode CONST_INOUT = new Mode(2);

    private readonly int variant;

    /// <summary>
    /// The constructor is private, so the three constants are the only Mode instances.
    /// </summary>
    private Mode(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.Mode createIn() {
      return CONST_IN;
    }

    public static elmevio.odl.intf.types.erschema.Mode createOut() {
      return CONST_OUT;
    }

    public static elmevio.odl.intf.types.erschema.Mode createInout() {
      return CONST_INOUT;
    }

    public virtual void match() {
      if (!isIn() && !isOut() && !isInout()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isIn() {
      return variant == 0;
    }

    public virtual bool isOut() {
      return variant == 1;
    }

    public virtual bool isInout() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isIn()) {
        name = "in";
      } else if (isOut()) {
        name = "out";
      } else if (isInout()) {
        name = "inout";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers only. Because the constants are shared, equal modes are also the
    /// same object.
    /// </summary>
    public virtual bool eq(Mode obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Mode && eq((Mode) obj);
    }

    /// <summary>
    /// Addition binds before XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. The left part
    /// is 1601 for in, 1523 for out, and 2*(-77)+1601 = 1447 for inout.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
