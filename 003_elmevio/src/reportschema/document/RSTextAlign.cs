using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTextAlign : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 486581399;

    private static readonly RSTextAlign CONST_LEFT = new RSTextAlign(0);

    private static readonly RSTextAlign CONST_CENTER = new RSTextAlign(1);

    private static readonly RSTextAlign CONST_RIGHT = new RSTextAlign(2);

    private static readonly RSTextAlign CONST_JUSTIFY = new RSTextAlign(3);

    private readonly int variant;

    private RSTextAlign(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSTextAlign createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.reportschema.document.RSTextAlign createCenter() {
      return CONST_CENTER;
    }

    public static elmevio.reportschema.document.RSTextAlign createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.reportschema.document.RSTextAlign createJustify() {
      return CONST_JUSTIFY;
    }

    public virtual void match() {
      if (!isLeft() && !isCenter() && !isRight() && !isJustify()) {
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

    public virtual bool isJustify() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isCenter()) {
        name = "center";
      } else if (isRight()) {
        name = "right";
      } else if (isJustify()) {
        name = "justify";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSTextAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSTextAlign && eq((RSTextAlign) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
