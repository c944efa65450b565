/*
 * Holds an immutable border description made of an optional width (Length), line style (LineStyle)
 * and color (Color), each null when unset; it is the per-side value held by
 * SimplifiedTableBorderCSS. New values come from create or from the set methods, which return a
 * fresh instance with one field replaced. Equality compares the three fields pairwise with their
 * own eq, with two nulls counting as equal. The hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedTableBorderCSSStyle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1264723312;

    /// <summary>
    /// Cache for GetHashCode, where zero means not yet computed; the readonly fields keep the
    /// cached value valid.
    /// </summary>
    private int hash;

    private readonly Length width;

    private readonly LineStyle style;

    private readonly Color color;

    private SimplifiedTableBorderCSSStyle(Length width, LineStyle style, Color color) {
      hash = 0;
      this.width = width;
      this.style = style;
      this.color = color;
    }

    /// <summary>
    /// Accepts any mix of null and non-null parts, including all three null.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle create(Length widthOrNull, LineStyle styleOrNull, Color colorOrNull) {
      return new SimplifiedTableBorderCSSStyle(widthOrNull, styleOrNull, colorOrNull);
    }

    public virtual Length tryGetWidth() {
      return width;
    }

    public virtual LineStyle tryGetStyle() {
      return style;
    }

    public virtual Color tryGetColor() {
      return color;
    }

    /// <summary>
    /// Returns a new instance and leaves the receiver unchanged, and null clears the width.
    /// setStyle and setColor work the same way for their field.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setWidth(Length widthOrNull) {
      return new SimplifiedTableBorderCSSStyle(widthOrNull, style, color);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setStyle(LineStyle styleOrNull) {
      return new SimplifiedTableBorderCSSStyle(width, styleOrNull, color);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setColor(Color colorOrNull) {
      return new SimplifiedTableBorderCSSStyle(width, style, colorOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedTableBorderCSSStyle && eq((SimplifiedTableBorderCSSStyle) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise width, style and color must
    /// all match, checked in that order.
    /// </summary>
    public virtual bool eq(SimplifiedTableBorderCSSStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqStyle(this, obj) && eqColor(this, obj);
    }

    /// <summary>
    /// Both null counts as equal, exactly one null is a mismatch, and otherwise Length.eq decides.
    /// The style and color comparisons use the same rule.
    /// </summary>
    private static bool eqWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o2) {
      Length width1 = o1.tryGetWidth();
      Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o2) {
      LineStyle style1 = o1.tryGetStyle();
      LineStyle style2 = o2.tryGetStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle o2) {
      Color color1 = o1.tryGetColor();
      Color color2 = o2.tryGetColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    /// <summary>
    /// Output looks like {width=..., style=..., color=...}, with each part's own text and null for
    /// a missing part.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append(", ");
      buffer.append("style=");
      buffer.append((object) tryGetStyle());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses the same scheme as the table border hash: TYPE_HASH XORed with one term per field, each
    /// term being the field's hash plus a field-specific constant, or only the constant when the
    /// field is null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= style != null ? style.GetHashCode() + -1595512223 : -1595512223;
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        // Zero is swapped for TYPE_HASH so a computed zero is not taken for an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
