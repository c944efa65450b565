using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Strike : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1808118830;

    private static readonly Strike CONST_NONE = new Strike(0);

    private static readonly Strike CONST_SINGLE = new Strike(1);

    private static readonly Strike CONST_DOUBLE = new Strike(2);

    private readonly int variant;

    private Strike(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.@base.Strike createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Strike createSingle() {
      return CONST_SINGLE;
    }

    public static elmevio.reportschema.@base.Strike createDouble() {
      return CONST_DOUBLE;
    }

    public virtual void match() {
      if (!isNone() && !isSingle() && !isDouble()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSingle() {
      return variant == 1;
    }

    public virtual bool isDouble() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSingle()) {
        name = "single";
      } else if (isDouble()) {
        name = "double";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Strike obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Strike && eq((Strike) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
