/*
 * Three-way alignment choice (left, center, right) with exactly one shared instance per value,
 * created when the type loads. Callers obtain them through the create methods and test them with
 * the is* methods. Equality compares only the tag, and the hash is a fixed function of the tag, so
 * no cache is kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PageNumberAlign : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 925011725;

    /// <summary>
    /// Tags 0, 1 and 2 stand for left, center and right. The constructor is private, so these three
    /// are the only instances.
    /// </summary>
    private static readonly PageNumberAlign CONST_LEFT = new PageNumberAlign(0);

    private static readonly PageNumberAlign CONST_CENTER = new PageNumberAlign(1);

    private static readonly PageNumberAlign CONST_RIGHT = new PageNumberAlign(2);

    private readonly int variant;

    private PageNumberAlign(int variant) {
      this.variant = variant;
    }

    public static elmevio.logic.intf.types.PageNumberAlign createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.logic.intf.types.PageNumberAlign createCenter() {
      return CONST_CENTER;
    }

    public static elmevio.logic.intf.types.PageNumberAlign createRight() {
      return CONST_RIGHT;
    }

    /// <summary>
    /// Throws only for a tag outside 0–2, which the three constants never have.
    /// </summary>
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

    /// <summary>
    /// Compares tags only; with one instance per tag, this agrees with reference equality.
    /// </summary>
    public virtual bool eq(PageNumberAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is PageNumberAlign && eq((PageNumberAlign) obj);
    }

    public override int GetHashCode() {
      // Since + binds tighter than ^, this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
      // Before the XOR, left gives 1601, center 1523 and right 2 * (2 - 79) + 1601 = 1447.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
