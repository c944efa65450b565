/*
 * Holds an immutable colour that is either an RGB payload (tag 0) or transparent (tag 1). It uses
 * the same tag-plus-payload layout, tag-checked accessors, equality and cached hash as the other
 * tagged types here. Unlike ChoosedColor, the payload case is tag 0 and the empty case is tag 1.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Color : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 65290051;

    private int hash;

    /// <summary>
    /// Single shared transparent value returned by createTransparent: tag 1 with a null payload.
    /// </summary>
    private static readonly Color CONST_TRANSPARENT = new Color(1);

    private readonly int variant;

    private readonly object value;

    private Color(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private Color(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.Color createColor(RGB value) {
      return new Color(0, value);
    }

    public static elmevio.ui.compLib.types.Color createTransparent() {
      return CONST_TRANSPARENT;
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    public virtual RGB asColor() {
      // Guards the cast, so asking for the RGB of a transparent value fails in ensure.
      schema.runtime.err.SchemaException.ensure(isColor());
      return (RGB) value;
    }

    public virtual bool isTransparent() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isColor() && !isTransparent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isColor()) {
        // Called only for its tag check; the returned RGB is discarded.
        asColor();
      } else if (isTransparent()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append((object) asColor()).append(")").ToString();
      } else if (isTransparent()) {
        name = "transparent";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Color obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Color && eq((Color) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds work out as follows: tag 0 gives 0*(0-79)+1601 = 1601, XORed with the RGB hash.
        // Transparent gives 1*(1-79)+1601 = 1523, XORed with TYPE_HASH because it has no payload.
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
