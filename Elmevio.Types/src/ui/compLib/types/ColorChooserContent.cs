/*
 * Holds the state a colour chooser hands back: an optional chosen colour and a required RGBColors
 * list of user colours. Instances are immutable. create and the set-methods build new objects and
 * check that userColors is not null, while the colour may be null. Equality compares the two
 * fields one by one, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorChooserContent : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -366948127;

    private int hash;

    private readonly elmevio.ui.compLib.types.ChoosedColor color;

    private readonly RGBColors userColors;

    /// <summary>
    /// Private so that every instance passes through create or a set-method, which enforce the
    /// non-null userColors rule.
    /// </summary>
    private ColorChooserContent(elmevio.ui.compLib.types.ChoosedColor color, RGBColors userColors) {
      hash = 0;
      this.color = color;
      this.userColors = userColors;
    }

    public static elmevio.ui.compLib.types.ColorChooserContent create(elmevio.ui.compLib.types.ChoosedColor colorOrNull, RGBColors userColors) {
      schema.runtime.err.SchemaException.ensure(userColors != null);
      return new ColorChooserContent(colorOrNull, userColors);
    }

    /// <summary>
    /// Returns null when no colour was chosen, as create allows.
    /// </summary>
    public virtual elmevio.ui.compLib.types.ChoosedColor tryGetColor() {
      return color;
    }

    public virtual RGBColors getUserColors() {
      return userColors;
    }

    /// <summary>
    /// Keeps the current userColors and replaces only the colour, which may be null.
    /// </summary>
    public virtual elmevio.ui.compLib.types.ColorChooserContent setColor(elmevio.ui.compLib.types.ChoosedColor colorOrNull) {
      return new ColorChooserContent(colorOrNull, userColors);
    }

    public virtual elmevio.ui.compLib.types.ColorChooserContent setUserColors(RGBColors userColors) {
      schema.runtime.err.SchemaException.ensure(userColors != null);
      return new ColorChooserContent(color, userColors);
    }

    public override bool Equals(object obj) {
      return obj is ColorChooserContent && eq((ColorChooserContent) obj);
    }

    public virtual bool eq(ColorChooserContent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColor(this, obj) && eqUserColors(this, obj);
    }

    private static bool eqColor(elmevio.ui.compLib.types.ColorChooserContent o1, elmevio.ui.compLib.types.ColorChooserContent o2) {
      elmevio.ui.compLib.types.ChoosedColor color1 = o1.tryGetColor();
      elmevio.ui.compLib.types.ChoosedColor color2 = o2.tryGetColor();
      // Two missing colours count as equal, and a missing colour never equals a present one.
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqUserColors(elmevio.ui.compLib.types.ColorChooserContent o1, elmevio.ui.compLib.types.ColorChooserContent o2) {
      RGBColors userColors1 = o1.getUserColors();
      RGBColors userColors2 = o2.getUserColors();
      if (userColors1 == null) {
        return userColors2 == null;
      }
      return userColors2 != null && userColors1.eq(userColors2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append(", ");
      buffer.append("userColors=");
      buffer.append((object) getUserColors());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null colour contributes only the offset. Because a ChoosedColor hash is never zero, a
        // present colour always contributes a different term.
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        // Calls GetHashCode directly because the factories guarantee userColors is non-null.
        h ^= userColors.GetHashCode() + -965184917;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
