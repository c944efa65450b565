/*
 * Names a horizontal position as one of three fixed values: left, right or center. Each value is a
 * single shared instance chosen by an int variant, and the create methods hand those instances
 * out. The is methods, ToString, equality and the hash all work only from that variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HPosType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2094161338;

    /// <summary>
    /// The variants are 0 for left, 1 for right and 2 for center; the constructor is private, so
    /// these three objects are the only instances.
    /// </summary>
    private static readonly HPosType CONST_LEFT = new HPosType(0);

    private static readonly HPosType CONST_RIGHT = new HPosType(1);

    private static readonly HPosType CONST_CENTER = new HPosType(2);

    private readonly int variant;

    private HPosType(int variant) {
      this.variant = variant;
    }

    public static elmevio.ui.compLib.types.HPosType createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.ui.compLib.types.HPosType createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.ui.compLib.types.HPosType createCenter() {
      return CONST_CENTER;
    }

    /// <summary>
    /// Throws if the variant is not one of the three known ones.
    /// </summary>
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

    /// <summary>
    /// Compares only the variant, so the result matches reference equality for the three shared
    /// instances.
    /// </summary>
    public virtual bool eq(HPosType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is HPosType && eq((HPosType) obj);
    }

    public override int GetHashCode() {
      // The addition binds tighter than ^, so the value is (variant * (variant - 79) + 1601) ^
      // TYPE_HASH. The part before the XOR is 1601 for left, 1523 for right and 1447 for center.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
