using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Underline : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 977004204;

    private static readonly Underline CONST_NONE = new Underline(0);

    private static readonly Underline CONST_SINGLE = new Underline(1);

    private static readonly Underline CONST_DOUBLE = new Underline(2);

    private static readonly Underline CONST_STRONG = new Underline(3);

    private static readonly Underline CONST_DOTTED = new Underline(4);

    private static readonly Underline CONST_DASHED = new Underline(5);

    private readonly int variant;

    private Underline(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.@base.Underline createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Underline createSingle() {
      return CONST_SINGLE;
    }

    public static elmevio.reportschema.@base.Underline createDouble() {
      return CONST_DOUBLE;
    }

    public static elmevio.reportschema.@base.Underline createStrong() {
      return CONST_STRONG;
    }

    public static elmevio.reportschema.@base.Underline createDotted() {
      return CONST_DOTTED;
    }

    public static elmevio.reportschema.@base.Underline createDashed() {
      return CONST_DASHED;
    }

    public virtual void match() {
      if (!isNone() && !isSingle() && !isDouble() && !isStrong() && !isDotted() && !isDashed()) {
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

    public virtual bool isStrong() {
      return variant == 3;
    }

    public virtual bool isDotted() {
      return variant == 4;
    }

    public virtual bool isDashed() {
      return variant == 5;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSingle()) {
        name = "single";
      } else if (isDouble()) {
        name = "double";
      } else if (isStrong()) {
        name = "strong";
      } else if (isDotted()) {
        name = "dotted";
      } else if (isDashed()) {
        name = "dashed";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Underline obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Underline && eq((Underline) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
