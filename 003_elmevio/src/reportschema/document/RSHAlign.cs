using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSHAlign : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -345429730;

    private static readonly RSHAlign CONST_LEFT = new RSHAlign(0);

    private static readonly RSHAlign CONST_CENTER = new RSHAlign(1);

    private static readonly RSHAlign CONST_RIGHT = new RSHAlign(2);

    private readonly int variant;

    private RSHAlign(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSHAlign createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.reportschema.document.RSHAlign createCenter() {
      return CONST_CENTER;
    }

    public static elmevio.reportschema.document.RSHAlign createRight() {
      return CONST_RIGHT;
    }

    public virtual void match() {
      if (!isLeft() && !isCenter() && !isRight()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeft() {
      return variant == 0;
    }

    public virtual bool isCenter() {
      return variant == 1;
    }

    public virtual bool isRight() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isCenter()) {
        name = "center";
      } else if (isRight()) {
        name = "right";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSHAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSHAlign && eq((RSHAlign) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
