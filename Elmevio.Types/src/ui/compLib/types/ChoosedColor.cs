/*
 * Represents an immutable two-case value: either a default with no payload or an RGBColor. The
 * case is held as an integer tag beside an untyped payload. Factories pick the tag, the is-methods
 * test it, and the as-methods cast the payload only after checking the tag, so callers must test
 * before they unpack.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChoosedColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -311395754;

    private int hash;

    /// <summary>
    /// Shared instance for tag 0, so every value returned by createDefault is the same object and
    /// matches on the reference check in eq.
    /// </summary>
    private static readonly ChoosedColor CONST_DEFAULT = new ChoosedColor(0);

    private readonly int variant;

    private readonly object value;

    private ChoosedColor(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used for tag 1. SchemaException.ensure rejects a null payload, so value is null only in the
    /// default case.
    /// </summary>
    private ChoosedColor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.ChoosedColor createDefault() {
      return CONST_DEFAULT;
    }

    public static elmevio.ui.compLib.types.ChoosedColor createRgb(RGBColor value) {
      return new ChoosedColor(1, value);
    }

    public virtual bool isDefault() {
      return variant == 0;
    }

    public virtual bool isRgb() {
      return variant == 1;
    }

    public virtual RGBColor asRgb() {
      // Fails in ensure when the tag is not 1, instead of casting a null or wrong payload.
      schema.runtime.err.SchemaException.ensure(isRgb());
      return (RGBColor) value;
    }

    public virtual void match() {
      if (!isDefault() && !isRgb()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDefault()) {
      } else if (isRgb()) {
        asRgb();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isDefault()) {
        name = "default";
      } else if (isRgb()) {
        name = new java.lang.StringBuffer().append("rgb(").append((object) asRgb()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ChoosedColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and equal payloads. For the default case both payloads are null, so
      // any two defaults are equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ChoosedColor && eq((ChoosedColor) obj);
    }

    public override int GetHashCode() {
      // Zero marks a hash not yet computed, and a computed zero is replaced by TYPE_HASH so the
      // cache still counts as filled. For tag 1 the seed is 1*(1-79)+1601 = 1523, XORed with the
      // payload hash; the default XORs 1601 with TYPE_HASH.
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
