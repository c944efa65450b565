using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSDirection : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 589502014;

    private static readonly RSDirection CONST_LEFTTORIGHT = new RSDirection(0);

    private static readonly RSDirection CONST_RIGHTTOLEFT = new RSDirection(1);

    private readonly int variant;

    private RSDirection(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSDirection createLeftToRight() {
      return CONST_LEFTTORIGHT;
    }

    public static elmevio.reportschema.document.RSDirection createRightToLeft() {
      return CONST_RIGHTTOLEFT;
    }

    public virtual void match() {
      if (!isLeftToRight() && !isRightToLeft()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeftToRight() {
      return variant == 0;
    }

    public virtual bool isRightToLeft() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isLeftToRight()) {
        name = "leftToRight";
      } else if (isRightToLeft()) {
        name = "rightToLeft";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSDirection obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSDirection && eq((RSDirection) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
