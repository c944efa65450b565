using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSHPosType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -723264633;

    private static readonly RSHPosType CONST_LEFT = new RSHPosType(0);

    private static readonly RSHPosType CONST_RIGHT = new RSHPosType(1);

    private static readonly RSHPosType CONST_CENTER = new RSHPosType(2);

    private readonly int variant;

    private RSHPosType(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSHPosType createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.reportschema.document.RSHPosType createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.reportschema.document.RSHPosType createCenter() {
      return CONST_CENTER;
    }

    public virtual void match() {
      if (!isLeft() && !isRight() && !isCenter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeft() {
      return variant == 0;
    }

    public virtual bool isRight() {
      return variant == 1;
    }

    public virtual bool isCenter() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isRight()) {
        name = "right";
      } else if (isCenter()) {
        name = "center";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSHPosType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSHPosType && eq((RSHPosType) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
