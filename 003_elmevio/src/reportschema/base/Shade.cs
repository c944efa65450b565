using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Shade : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 79846925;

    private static readonly Shade CONST_NONE = new Shade(0);

    private static readonly Shade CONST_SOME = new Shade(1);

    private readonly int variant;

    private Shade(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.@base.Shade createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Shade createSome() {
      return CONST_SOME;
    }

    public virtual void match() {
      if (!isNone() && !isSome()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSome() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSome()) {
        name = "some";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Shade obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Shade && eq((Shade) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
