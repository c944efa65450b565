/*
 * Represents horizontal alignment as one of three shared immutable instances, picked by the
 * factory methods and told apart by an integer tag. The predicates, match, ToString, equality and
 * hashing all read only that tag, so two instances with the same tag are interchangeable.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.chart.layout.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Align : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 63350501;

    private static readonly Align CONST_LEFT = new Align(0);

    private static readonly Align CONST_CENTER = new Align(1);

    private static readonly Align CONST_RIGHT = new Align(2);

    /// <summary>
    /// The tag is 0 for left, 1 for center and 2 for right. The constructor is private, so only the
    /// three static instances exist.
    /// </summary>
    private readonly int variant;

    private Align(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Hands back the shared instance, so repeated calls return the same object.
    /// </summary>
    public static elmevio.sybelia.chart.layout.impl.types.Align createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.sybelia.chart.layout.impl.types.Align createCenter() {
      return CONST_CENTER;
    }

    public static elmevio.sybelia.chart.layout.impl.types.Align createRight() {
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

    public virtual bool eq(Align obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Align && eq((Align) obj);
    }

    public override int GetHashCode() {
      // Operators bind as (variant*(variant-79)+1601)^TYPE_HASH, so left seeds 1601, center 1523
      // and right 1447 before the XOR.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
