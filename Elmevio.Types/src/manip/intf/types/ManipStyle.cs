/*
 * Holds the full formatting of a manipulated element as an immutable value. Font, border and
 * paragraph margin are required, while tab position, alignments, cell margin, text alignment,
 * direction, line spacing and indentation may be null, as the OrNull parameters and tryGet
 * accessors mark. create checks the three required parts with SchemaException.ensure, and their
 * setters repeat that check; the optional-field setters accept null to clear a value. Every setter
 * copies all eleven fields into a new instance with one replaced. eq compares field by field
 * through per-field helpers, and GetHashCode mixes every field into a value cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ManipStyle : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the value stored instead when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1055154608;

    /// <summary>
    /// Cache for GetHashCode, zero until first computed; it is not readonly because it is filled in
    /// lazily.
    /// </summary>
    private int hash;

    /// <summary>
    /// Required; create and setFont refuse null.
    /// </summary>
    private readonly ManipFontStyle font;

    /// <summary>
    /// Required; create and setBorder refuse null.
    /// </summary>
    private readonly ManipBorderStyle border;

    /// <summary>
    /// Optional; null means no horizontal tab position is set.
    /// </summary>
    private readonly elmevio.reportschema.RSHTabPosStyle hTabPos;

    /// <summary>
    /// Optional vertical alignment; null leaves it unset.
    /// </summary>
    private readonly RSVAlign vAlign;

    private readonly RSHAlign hAlign;

    /// <summary>
    /// Optional cell margin, kept separate from the required paragraph margin in the margin field.
    /// </summary>
    private readonly RSMargin cellMargin;

    /// <summary>
    /// Required paragraph margin; create and setMargin refuse null.
    /// </summary>
    private readonly ParMargin margin;

    private readonly RSTextAlign textAlign;

    private readonly RSDirection direction;

    /// <summary>
    /// Optional line spacing; null leaves it unset.
    /// </summary>
    private readonly RSLineSpacing lineSpacing;

    private readonly RSTextIndent indentation;

    /// <summary>
    /// Stores its arguments as given, with no checks; the null checks for the required fields live
    /// in create and the setters, so it must only be reached through them.
    /// </summary>
    private ManipStyle(ManipFontStyle font, ManipBorderStyle border, elmevio.reportschema.RSHTabPosStyle hTabPos, RSVAlign vAlign, RSHAlign hAlign, RSMargin cellMargin, ParMargin margin, RSTextAlign textAlign, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indentation) {
      hash = 0;
      this.font = font;
      this.border = border;
      this.hTabPos = hTabPos;
      this.vAlign = vAlign;
      this.hAlign = hAlign;
      this.cellMargin = cellMargin;
      this.margin = margin;
      this.textAlign = textAlign;
      this.direction = direction;
      this.lineSpacing = lineSpacing;
      this.indentation = indentation;
    }

    /// <summary>
    /// Only font, border and margin are checked here; every OrNull argument is stored as is, even
    /// when null.
    /// </summary>
    public static elmevio.manip.intf.types.ManipStyle create(ManipFontStyle font, ManipBorderStyle border, elmevio.reportschema.RSHTabPosStyle hTabPosOrNull, RSVAlign vAlignOrNull, RSHAlign hAlignOrNull, RSMargin cellMarginOrNull, ParMargin margin, RSTextAlign textAlignOrNull, RSDirection directionOrNull, RSLineSpacing lineSpacingOrNull, RSTextIndent indentationOrNull) {
      schema.runtime.err.SchemaException.ensure(font != null);
      schema.runtime.err.SchemaException.ensure(border != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ManipStyle(font, border, hTabPosOrNull, vAlignOrNull, hAlignOrNull, cellMarginOrNull, margin, textAlignOrNull, directionOrNull, lineSpacingOrNull, indentationOrNull);
    }

    public virtual ManipFontStyle getFont() {
      return font;
    }

    public virtual ManipBorderStyle getBorder() {
      return border;
    }

    /// <summary>
    /// May return null when no tab position was given, so callers must test before using the
    /// result; the other tryGet accessors behave the same way.
    /// </summary>
    public virtual elmevio.reportschema.RSHTabPosStyle tryGetHTabPos() {
      return hTabPos;
    }

    public virtual RSVAlign tryGetVAlign() {
      return vAlign;
    }

    public virtual RSHAlign tryGetHAlign() {
      return hAlign;
    }

    /// <summary>
    /// Returns null when no cell margin was set, unlike getMargin, which always has a value for
    /// instances built through create or the setters.
    /// </summary>
    public virtual RSMargin tryGetCellMargin() {
      return cellMargin;
    }

    /// <summary>
    /// Never null for instances built through create or the setters.
    /// </summary>
    public virtual ParMargin getMargin() {
      return margin;
    }

    public virtual RSTextAlign tryGetTextAlign() {
      return textAlign;
    }

    public virtual RSDirection tryGetDirection() {
      return direction;
    }

    public virtual RSLineSpacing tryGetLineSpacing() {
      return lineSpacing;
    }

    public virtual RSTextIndent tryGetIndentation() {
      return indentation;
    }

    /// <summary>
    /// Returns a copy with only the font replaced, and the receiver is unchanged, so callers must
    /// keep the returned instance. A chain such as style.setFont(f).setMargin(m) builds one new
    /// object per step.
    /// </summary>
    public virtual elmevio.manip.intf.types.ManipStyle setFont(ManipFontStyle font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setBorder(ManipBorderStyle border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    /// <summary>
    /// Accepts null, which clears the tab position in the returned copy.
    /// </summary>
    public virtual elmevio.manip.intf.types.ManipStyle setHTabPos(elmevio.reportschema.RSHTabPosStyle hTabPosOrNull) {
      return new ManipStyle(font, border, hTabPosOrNull, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    /// <summary>
    /// Like the other optional-field setters, this passes its argument straight through, so null
    /// removes the value from the copy.
    /// </summary>
    public virtual elmevio.manip.intf.types.ManipStyle setVAlign(RSVAlign vAlignOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlignOrNull, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setHAlign(RSHAlign hAlignOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlignOrNull, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setCellMargin(RSMargin cellMarginOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMarginOrNull, margin, textAlign, direction, lineSpacing, indentation);
    }

    /// <summary>
    /// Like setFont and setBorder, this re-checks for non-null, so the required-field rule holds
    /// across updates as well as at creation.
    /// </summary>
    public virtual elmevio.manip.intf.types.ManipStyle setMargin(ParMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setTextAlign(RSTextAlign textAlignOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlignOrNull, direction, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setDirection(RSDirection directionOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, directionOrNull, lineSpacing, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setLineSpacing(RSLineSpacing lineSpacingOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacingOrNull, indentation);
    }

    public virtual elmevio.manip.intf.types.ManipStyle setIndentation(RSTextIndent indentationOrNull) {
      return new ManipStyle(font, border, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentationOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ManipStyle && eq((ManipStyle) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true at once. Otherwise all eleven
    /// helpers run in order joined by &amp;&amp;, so the first differing field stops the
    /// comparison.
    /// </summary>
    public virtual bool eq(ManipStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The helpers run in the same field order used by ToString and by the hash.
      return eqFont(this, obj) && eqBorder(this, obj) && eqHTabPos(this, obj) && eqVAlign(this, obj) && eqHAlign(this, obj) && eqCellMargin(this, obj) && eqMargin(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndentation(this, obj);
    }

    /// <summary>
    /// Each eq helper follows the same pattern: two nulls are equal, exactly one null is unequal,
    /// and two values defer to the field type's eq.
    /// </summary>
    private static bool eqFont(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      ManipFontStyle font1 = o1.getFont();
      ManipFontStyle font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    private static bool eqBorder(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      ManipBorderStyle border1 = o1.getBorder();
      ManipBorderStyle border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqHTabPos(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      elmevio.reportschema.RSHTabPosStyle hTabPos1 = o1.tryGetHTabPos();
      elmevio.reportschema.RSHTabPosStyle hTabPos2 = o2.tryGetHTabPos();
      // For optional fields, this branch is how a value left unset in both styles compares equal.
      if (hTabPos1 == null) {
        return hTabPos2 == null;
      }
      return hTabPos2 != null && hTabPos1.eq(hTabPos2);
    }

    private static bool eqVAlign(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSVAlign vAlign1 = o1.tryGetVAlign();
      RSVAlign vAlign2 = o2.tryGetVAlign();
      if (vAlign1 == null) {
        return vAlign2 == null;
      }
      return vAlign2 != null && vAlign1.eq(vAlign2);
    }

    private static bool eqHAlign(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSHAlign hAlign1 = o1.tryGetHAlign();
      RSHAlign hAlign2 = o2.tryGetHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqCellMargin(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSMargin cellMargin1 = o1.tryGetCellMargin();
      RSMargin cellMargin2 = o2.tryGetCellMargin();
      if (cellMargin1 == null) {
        return cellMargin2 == null;
      }
      return cellMargin2 != null && cellMargin1.eq(cellMargin2);
    }

    private static bool eqMargin(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      ParMargin margin1 = o1.getMargin();
      ParMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqTextAlign(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSTextAlign textAlign1 = o1.tryGetTextAlign();
      RSTextAlign textAlign2 = o2.tryGetTextAlign();
      if (textAlign1 == null) {
        return textAlign2 == null;
      }
      return textAlign2 != null && textAlign1.eq(textAlign2);
    }

    private static bool eqDirection(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSDirection direction1 = o1.tryGetDirection();
      RSDirection direction2 = o2.tryGetDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqLineSpacing(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSLineSpacing lineSpacing1 = o1.tryGetLineSpacing();
      RSLineSpacing lineSpacing2 = o2.tryGetLineSpacing();
      if (lineSpacing1 == null) {
        return lineSpacing2 == null;
      }
      return lineSpacing2 != null && lineSpacing1.eq(lineSpacing2);
    }

    private static bool eqIndentation(elmevio.manip.intf.types.ManipStyle o1, elmevio.manip.intf.types.ManipStyle o2) {
      RSTextIndent indentation1 = o1.tryGetIndentation();
      RSTextIndent indentation2 = o2.tryGetIndentation();
      if (indentation1 == null) {
        return indentation2 == null;
      }
      return indentation2 != null && indentation1.eq(indentation2);
    }

    /// <summary>
    /// Builds {font=..., border=..., ...} in field order. Optional fields are appended even when
    /// null, so every field name always appears in the text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append(", ");
      buffer.append("hTabPos=");
      buffer.append((object) tryGetHTabPos());
      buffer.append(", ");
      buffer.append("vAlign=");
      buffer.append((object) tryGetVAlign());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) tryGetHAlign());
      buffer.append(", ");
      buffer.append("cellMargin=");
      buffer.append((object) tryGetCellMargin());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("textAlign=");
      buffer.append((object) tryGetTextAlign());
      buffer.append(", ");
      buffer.append("direction=");
      buffer.append((object) tryGetDirection());
      buffer.append(", ");
      buffer.append("lineSpacing=");
      buffer.append((object) tryGetLineSpacing());
      buffer.append(", ");
      buffer.append("indentation=");
      buffer.append((object) tryGetIndentation());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Required fields add their constant to their own hash. Optional fields contribute their hash
    /// plus the constant when set and the bare constant when null, so an unset field still changes
    /// the result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Font, border and margin are dereferenced without null tests; this depends on the checks
        // in create and the setters.
        h ^= font.GetHashCode() + -606049889;
        h ^= border.GetHashCode() + 1587199356;
        // For example, with hTabPos null this XORs in only the constant; with a tab position whose
        // hash is 5, it XORs in 5 plus the constant.
        h ^= hTabPos != null ? hTabPos.GetHashCode() + -2095139401 : -2095139401;
        h ^= vAlign != null ? vAlign.GetHashCode() + 2117126527 : 2117126527;
        h ^= hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413;
        h ^= cellMargin != null ? cellMargin.GetHashCode() + 664865536 : 664865536;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= textAlign != null ? textAlign.GetHashCode() + -301790584 : -301790584;
        h ^= direction != null ? direction.GetHashCode() + -198869969 : -198869969;
        h ^= lineSpacing != null ? lineSpacing.GetHashCode() + -2128758177 : -2128758177;
        h ^= indentation != null ? indentation.GetHashCode() + 1482022521 : 1482022521;
        // Zero is replaced by TYPE_HASH so the cache field never stores its own "not computed"
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
