/*
 * Names the four sides of a cell (top, bottom, left and right) as singleton instances tagged 0 to
 * 3. The create methods return the shared constants, the is methods test the tag, and equality and
 * hashing depend only on the tag.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2006104523;

    private static readonly ConvertBorderPos CONST_TOP = new ConvertBorderPos(0);

    private static readonly ConvertBorderPos CONST_BOTTOM = new ConvertBorderPos(1);

    private static readonly ConvertBorderPos CONST_LEFT = new ConvertBorderPos(2);

    private static readonly ConvertBorderPos CONST_RIGHT = new ConvertBorderPos(3);

    /// <summary>
    /// The tag is 0 for top, 1 for bottom, 2 for left and 3 for right.
    /// </summary>
    private readonly int variant;

    private ConvertBorderPos(int variant) {
      this.variant = variant;
    }

    public static elmevio.convertschema.ConvertBorderPos createTop() {
      return CONST_TOP;
    }

    public static elmevio.convertschema.ConvertBorderPos createBottom() {
      return CONST_BOTTOM;
    }

    public static elmevio.convertschema.ConvertBorderPos createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.convertschema.ConvertBorderPos createRight() {
      return CONST_RIGHT;
    }

    /// <summary>
    /// Throws Err.errM for a tag outside 0 to 3.
    /// </summary>
    public virtual void match() {
      if (!isTop() && !isBottom() && !isLeft() && !isRight()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isTop() {
      return variant == 0;
    }

    public virtual bool isBottom() {
      return variant == 1;
    }

    public virtual bool isLeft() {
      return variant == 2;
    }

    public virtual bool isRight() {
      return variant == 3;
    }

    /// <summary>
    /// Returns the lowercase side name; the else branch throws SchemaException for an unknown tag.
    /// </summary>
    public override string ToString() {
      string name;
      if (isTop()) {
        name = "top";
      } else if (isBottom()) {
        name = "bottom";
      } else if (isLeft()) {
        name = "left";
      } else if (isRight()) {
        name = "right";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ConvertBorderPos obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ConvertBorderPos && eq((ConvertBorderPos) obj);
    }

    /// <summary>
    /// Computed on each call from the tag: left, tag 2, gives 2*(2-79)+1601 = 1447, which is then
    /// XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
