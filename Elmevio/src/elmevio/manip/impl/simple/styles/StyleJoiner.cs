/*
 * Merges the styles of several selected items into one ManipStyle that keeps only the properties
 * they all share. Each join call feeds in one item's font, margin, alignment, spacing,
 * indentation, direction, tab positions or border lines. The set field records which properties
 * have received a first value, and ret holds the agreed value, which becomes null once a later
 * value disagrees. Table and grid calls walk the outer and inner border lines of a cell range and
 * pass each one through the same per-edge joins. getResult must come last: it fills in a fallback
 * font when no font name was joined, and it drops horizontal and text alignment unless the two
 * agree.
 */
namespace elmevio.manip.impl.simple.styles;

/// <summary>
/// Holds state across join calls, so one instance merges one selection; join calls made after
/// getResult keep combining with the earlier values.
/// </summary>
public class StyleJoiner {
  /// <summary>
  /// Running common value for each property: it takes the first value, becomes null as soon as a
  /// later value differs, and is never restored, because later joins skip a property whose value
  /// here is null.
  /// </summary>
  private elmevio.manip.intf.types.ManipStyle ret;
  /// <summary>
  /// Seen-marker for each property: a non-null entry means a first value has been taken, which
  /// switches later joins from seeding to comparing; its values are never returned as a result.
  /// </summary>
  private elmevio.manip.intf.types.ManipStyle set;
  /// <summary>
  /// Fallback font that getResult uses only when set never received a font name; when it is null,
  /// ret's font is left as joined.
  /// </summary>
  private readonly elmevio.manip.intf.types.ManipFontStyle styleOrNull;

  public StyleJoiner(elmevio.manip.intf.types.ManipFontStyle styleOrNull)
  {
    // Both styles start with every font, border, margin and paragraph field null, and every join
    // method reads that as not yet seen.
    ret = elmevio.manip.intf.types.ManipStyle.create(elmevio.manip.intf.types.ManipFontStyle.create((string)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Color)null, (elmevio.reportschema.@base.Color)null, (java.lang.Boolean)null, (java.lang.Boolean)null, (elmevio.reportschema.@base.Strike)null, (elmevio.reportschema.@base.SubSup)null, (elmevio.reportschema.@base.Underline)null, (elmevio.reportschema.@base.Shade)null), elmevio.manip.intf.types.ManipBorderStyle.create((elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.LineStyle)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Color)null), (elmevio.reportschema.RSHTabPosStyle)null, (elmevio.reportschema.document.RSVAlign)null, (elmevio.reportschema.document.RSHAlign)null, (elmevio.reportschema.document.RSMargin)null, elmevio.manip.intf.types.ParMargin.create((elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null), (elmevio.reportschema.document.RSTextAlign)null, (elmevio.reportschema.document.RSDirection)null, (elmevio.reportschema.document.RSLineSpacing)null, (elmevio.reportschema.document.RSTextIndent)null);
    set = elmevio.manip.intf.types.ManipStyle.create(elmevio.manip.intf.types.ManipFontStyle.create((string)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Color)null, (elmevio.reportschema.@base.Color)null, (java.lang.Boolean)null, (java.lang.Boolean)null, (elmevio.reportschema.@base.Strike)null, (elmevio.reportschema.@base.SubSup)null, (elmevio.reportschema.@base.Underline)null, (elmevio.reportschema.@base.Shade)null), elmevio.manip.intf.types.ManipBorderStyle.create((elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.RSBorderLine)null, (elmevio.reportschema.@base.LineStyle)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Color)null), (elmevio.reportschema.RSHTabPosStyle)null, (elmevio.reportschema.document.RSVAlign)null, (elmevio.reportschema.document.RSHAlign)null, (elmevio.reportschema.document.RSMargin)null, elmevio.manip.intf.types.ParMargin.create((elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null, (elmevio.reportschema.@base.Length)null), (elmevio.reportschema.document.RSTextAlign)null, (elmevio.reportschema.document.RSDirection)null, (elmevio.reportschema.document.RSLineSpacing)null, (elmevio.reportschema.document.RSTextIndent)null);
    this.styleOrNull = styleOrNull;
  }

  /// <summary>
  /// Builds the final joined style, so call it after all joins. It may reassign ret, both through
  /// joinFontIfNeeded and by clearing mismatched alignments, so a second call sees the changed
  /// state.
  /// </summary>
  public virtual elmevio.manip.intf.types.ManipStyle getResult()
  {
    joinFontIfNeeded();
    // isSame maps each HAlign to one TextAlign, so when both were joined they are kept only as a
    // matching pair; for example, HAlign left with TextAlign center clears both, while left with
    // left keeps both.
    if (set.tryGetHAlign() != null && set.tryGetTextAlign() != null) {
      elmevio.reportschema.document.RSTextAlign textAlign = ret.tryGetTextAlign();
      elmevio.reportschema.document.RSHAlign hAlign = ret.tryGetHAlign();
      // If one of the two has already collapsed to null, the other is dropped as well; these early
      // returns hand back the changed style without storing it into ret.
      if (textAlign == null) {
        return ret.setHAlign((elmevio.reportschema.document.RSHAlign)null);
      }
      if (hAlign == null) {
        return ret.setTextAlign((elmevio.reportschema.document.RSTextAlign)null);
      }
      if (!isSame(textAlign, hAlign)) {
        ret = ret.setTextAlign((elmevio.reportschema.document.RSTextAlign)null);
        ret = ret.setHAlign((elmevio.reportschema.document.RSHAlign)null);
      }
    }
    return ret;
  }

  /// <summary>
  /// Applies the fallback font only while set holds no font name, meaning joinFontStyle was never
  /// called or every name it passed was null. The fallback replaces ret's whole font but keeps
  /// ret's background color, which joinBgColor may have joined without any full font.
  /// </summary>
  private void joinFontIfNeeded()
  {
    if (set.getFont().tryGetFontName() == null) {
      if (styleOrNull != null) {
        elmevio.manip.intf.types.ManipFontStyle font = styleOrNull.setBgColor(ret.getFont().tryGetBgColor());
        ret = ret.setFont(font);
      }
    }
  }

  /// <summary>
  /// Maps an HAlign of left, center or right to the matching text alignment and compares it with
  /// eq; any other HAlign raises an internal error, so getResult fails for alignments outside those
  /// three.
  /// </summary>
  private bool isSame(elmevio.reportschema.document.RSTextAlign textAlign, elmevio.reportschema.document.RSHAlign align)
  {
    elmevio.reportschema.document.RSTextAlign expected;
    if (align.isLeft()) {
      expected = elmevio.reportschema.document.RSTextAlign.createLeft();
    } else if (align.isCenter()) {
      expected = elmevio.reportschema.document.RSTextAlign.createCenter();
    } else if (align.isRight()) {
      expected = elmevio.reportschema.document.RSTextAlign.createRight();
    } else {
      throw elmevio.manip.impl.err.ManipErrors.internalError();
    }
    return textAlign.eq(expected);
  }

  /// <summary>
  /// Joins every font attribute of one item. Each attribute is tracked on its own, so one item with
  /// a different color clears only color, while bold, size and the rest can still match.
  /// </summary>
  public virtual void joinFontStyle(elmevio.reportschema.document.RSFont font)
  {
    joinBgColorStyle(font.getBgColor());
    // Bold and italic are wrapped in new Boolean objects, so they are never null here: the first
    // call always seeds them and later calls compare them with Equals.
    joinBoldStyle(new java.lang.Boolean(font.getBold()));
    joinColorStyle(font.getColor());
    joinFontNameStyle(font.getFontName());
    joinFontSizeStyle(font.getFontSize());
    joinDensityStyle(font.getDensity());
    joinItalicStyle(new java.lang.Boolean(font.getItalic()));
    joinStrikeStyle(font.getStrike());
    joinSubStyle(font.getSubSup());
    joinUnderlineStyle(font.getUnderline());
    joinShadeStyle(font.getShade());
  }

  /// <summary>
  /// Follows the seed-then-compare pattern shared by the per-property joins. The first value goes
  /// into both set and ret; later, while ret still holds a value, it stays only if Equals matches
  /// the new one and otherwise becomes null for good. Once ret is null the else branch is skipped,
  /// so the sequence single, single, double ends as null.
  /// </summary>
  private void joinUnderlineStyle(elmevio.reportschema.@base.Underline underline)
  {
    if (set.getFont().tryGetUnderline() == null) {
      set = set.setFont(set.getFont().setUnderline(underline));
      ret = ret.setFont(ret.getFont().setUnderline(underline));
    } else if (ret.getFont().tryGetUnderline() != null) {
      ret = ret.setFont(ret.getFont().setUnderline(!ret.getFont().tryGetUnderline().Equals(underline) ? null : ret.getFont().tryGetUnderline()));
    }
  }

  private void joinSubStyle(elmevio.reportschema.@base.SubSup sup)
  {
    if (set.getFont().tryGetSubSup() == null) {
      set = set.setFont(set.getFont().setSubSup(sup));
      ret = ret.setFont(ret.getFont().setSubSup(sup));
    } else if (ret.getFont().tryGetSubSup() != null) {
      ret = ret.setFont(ret.getFont().setSubSup(!ret.getFont().tryGetSubSup().Equals(sup) ? null : ret.getFont().tryGetSubSup()));
    }
  }

  private void joinStrikeStyle(elmevio.reportschema.@base.Strike strike)
  {
    if (set.getFont().tryGetStrike() == null) {
      set = set.setFont(set.getFont().setStrike(strike));
      ret = ret.setFont(ret.getFont().setStrike(strike));
    } else if (ret.getFont().tryGetStrike() != null) {
      ret = ret.setFont(ret.getFont().setStrike(!ret.getFont().tryGetStrike().Equals(strike) ? null : ret.getFont().tryGetStrike()));
    }
  }

  private void joinShadeStyle(elmevio.reportschema.@base.Shade shade)
  {
    if (set.getFont().tryGetShade() == null) {
      set = set.setFont(set.getFont().setShade(shade));
      ret = ret.setFont(ret.getFont().setShade(shade));
    } else if (ret.getFont().tryGetShade() != null) {
      ret = ret.setFont(ret.getFont().setShade(!ret.getFont().tryGetShade().Equals(shade) ? null : ret.getFont().tryGetShade()));
    }
  }

  private void joinBgColorStyle(elmevio.reportschema.@base.Color color)
  {
    if (set.getFont().tryGetBgColor() == null) {
      set = set.setFont(set.getFont().setBgColor(color));
      ret = ret.setFont(ret.getFont().setBgColor(color));
    } else if (ret.getFont().tryGetBgColor() != null) {
      ret = ret.setFont(ret.getFont().setBgColor(!ret.getFont().tryGetBgColor().Equals(color) ? null : ret.getFont().tryGetBgColor()));
    }
  }

  private void joinColorStyle(elmevio.reportschema.@base.Color color)
  {
    if (set.getFont().tryGetColor() == null) {
      set = set.setFont(set.getFont().setColor(color));
      ret = ret.setFont(ret.getFont().setColor(color));
    } else if (ret.getFont().tryGetColor() != null) {
      ret = ret.setFont(ret.getFont().setColor(!ret.getFont().tryGetColor().Equals(color) ? null : ret.getFont().tryGetColor()));
    }
  }

  /// <summary>
  /// Joins paragraph margins side by side, so left can survive while right is cleared. Sides are
  /// compared with LengthHelper.cmp rather than Equals, and the updated margins are written back to
  /// set and ret only after all four sides are done.
  /// </summary>
  public virtual void joinMargin(elmevio.reportschema.document.RSMargin margin)
  {
    elmevio.manip.intf.types.ParMargin setMargins = set.getMargin();
    elmevio.manip.intf.types.ParMargin retMargins = ret.getMargin();
    if (setMargins.tryGetLeft() == null) {
      setMargins = setMargins.setLeft(margin.getLeft());
      retMargins = retMargins.setLeft(margin.getLeft());
    } else if (retMargins.tryGetLeft() != null) {
      retMargins = retMargins.setLeft(tryGetMargin(retMargins.tryGetLeft(), margin.getLeft()));
    }
    if (setMargins.tryGetRight() == null) {
      setMargins = setMargins.setRight(margin.getRight());
      retMargins = retMargins.setRight(margin.getRight());
    } else if (retMargins.tryGetRight() != null) {
      retMargins = retMargins.setRight(tryGetMargin(retMargins.tryGetRight(), margin.getRight()));
    }
    if (setMargins.tryGetTop() == null) {
      setMargins = setMargins.setTop(margin.getTop());
      retMargins = retMargins.setTop(margin.getTop());
    } else if (retMargins.tryGetTop() != null) {
      retMargins = retMargins.setTop(tryGetMargin(retMargins.tryGetTop(), margin.getTop()));
    }
    if (setMargins.tryGetBottom() == null) {
      setMargins = setMargins.setBottom(margin.getBottom());
      retMargins = retMargins.setBottom(margin.getBottom());
    } else if (retMargins.tryGetBottom() != null) {
      retMargins = retMargins.setBottom(tryGetMargin(retMargins.tryGetBottom(), margin.getBottom()));
    }
    set = set.setMargin(setMargins);
    ret = ret.setMargin(retMargins);
  }

  /// <summary>
  /// Returns the running value only when both lengths are non-null and cmp reports them equal; a
  /// null on either side clears that side of the margin.
  /// </summary>
  private elmevio.reportschema.@base.Length tryGetMargin(elmevio.reportschema.@base.Length mretOrNull, elmevio.reportschema.@base.Length marginOrNull)
  {
    if (mretOrNull != null && marginOrNull != null && elmevio.reportschema.@base.LengthHelper.cmp(mretOrNull, marginOrNull) == 0) {
      return mretOrNull;
    }
    return null;
  }

  /// <summary>
  /// Line spacing, indentation and direction use their types' own eq method instead of Equals;
  /// otherwise they follow the same seed-then-compare rule.
  /// </summary>
  public virtual void joinSpacing(elmevio.reportschema.document.RSLineSpacing lineSpacing)
  {
    elmevio.reportschema.document.RSLineSpacing setSpacing = set.tryGetLineSpacing();
    elmevio.reportschema.document.RSLineSpacing retSpacing = ret.tryGetLineSpacing();
    if (setSpacing == null) {
      set = set.setLineSpacing(lineSpacing);
      ret = ret.setLineSpacing(lineSpacing);
    } else if (retSpacing != null) {
      ret = ret.setLineSpacing(!retSpacing.eq(lineSpacing) ? null : retSpacing);
    }
  }

  public virtual void joinIndentation(elmevio.reportschema.document.RSTextIndent textIndent)
  {
    elmevio.reportschema.document.RSTextIndent setIndent = set.tryGetIndentation();
    elmevio.reportschema.document.RSTextIndent retIndent = ret.tryGetIndentation();
    if (setIndent == null) {
      set = set.setIndentation(textIndent);
      ret = ret.setIndentation(textIndent);
    } else if (retIndent != null) {
      ret = ret.setIndentation(!retIndent.eq(textIndent) ? null : retIndent);
    }
  }

  /// <summary>
  /// Each direct alignment join tracks its own property; the cross-check between HAlign and
  /// TextAlign happens only in getResult.
  /// </summary>
  public virtual void joinHAlign(elmevio.reportschema.document.RSHAlign align)
  {
    if (set.tryGetHAlign() == null) {
      set = set.setHAlign(align);
      ret = ret.setHAlign(align);
    } else if (ret.tryGetHAlign() != null) {
      ret = ret.setHAlign(!ret.tryGetHAlign().Equals(align) ? null : ret.tryGetHAlign());
    }
  }

  public virtual void joinVAlign(elmevio.reportschema.document.RSVAlign align)
  {
    if (set.tryGetVAlign() == null) {
      set = set.setVAlign(align);
      ret = ret.setVAlign(align);
    } else if (ret.tryGetVAlign() != null) {
      ret = ret.setVAlign(!ret.tryGetVAlign().Equals(align) ? null : ret.tryGetVAlign());
    }
  }

  public virtual void joinTextAlign(elmevio.reportschema.document.RSTextAlign align)
  {
    if (set.tryGetTextAlign() == null) {
      set = set.setTextAlign(align);
      ret = ret.setTextAlign(align);
    } else if (ret.tryGetTextAlign() != null) {
      ret = ret.setTextAlign(!ret.tryGetTextAlign().Equals(align) ? null : ret.tryGetTextAlign());
    }
  }

  public virtual void joinDirection(elmevio.reportschema.document.RSDirection direction)
  {
    if (set.tryGetDirection() == null) {
      set = set.setDirection(direction);
      ret = ret.setDirection(direction);
    } else if (ret.tryGetDirection() != null) {
      elmevio.reportschema.document.RSDirection current = ret.tryGetDirection();
      ret = ret.setDirection(current == null || !current.eq(direction) ? null : current);
    }
  }

  private void joinFontSizeStyle(elmevio.reportschema.@base.Length length)
  {
    if (set.getFont().tryGetFontSize() == null) {
      set = set.setFont(set.getFont().setFontSize(length));
      ret = ret.setFont(ret.getFont().setFontSize(length));
    } else if (ret.getFont().tryGetFontSize() != null) {
      ret = ret.setFont(ret.getFont().setFontSize(!ret.getFont().tryGetFontSize().Equals(length) ? null : ret.getFont().tryGetFontSize()));
    }
  }

  private void joinDensityStyle(elmevio.reportschema.@base.Length length)
  {
    elmevio.reportschema.@base.Length density = ret.getFont().tryGetDensity();
    if (set.getFont().tryGetDensity() == null) {
      set = set.setFont(set.getFont().setDensity(length));
      ret = ret.setFont(ret.getFont().setDensity(length));
    } else if (density != null) {
      ret = ret.setFont(ret.getFont().setDensity(!density.Equals(length) ? null : density));
    }
  }

  private void joinBoldStyle(java.lang.Boolean bold)
  {
    if (set.getFont().tryGetBold() == null) {
      set = set.setFont(set.getFont().setBold(bold));
      ret = ret.setFont(ret.getFont().setBold(bold));
    } else if (ret.getFont().tryGetBold() != null) {
      ret = ret.setFont(ret.getFont().setBold(!ret.getFont().tryGetBold().Equals(bold) ? null : ret.getFont().tryGetBold()));
    }
  }

  private void joinItalicStyle(java.lang.Boolean italic)
  {
    if (set.getFont().tryGetItalic() == null) {
      set = set.setFont(set.getFont().setItalic(italic));
      ret = ret.setFont(ret.getFont().setItalic(italic));
    } else if (ret.getFont().tryGetItalic() != null) {
      ret = ret.setFont(ret.getFont().setItalic(!ret.getFont().tryGetItalic().Equals(italic) ? null : ret.getFont().tryGetItalic()));
    }
  }

  /// <summary>
  /// Font names are compared as strings. The font-name entry in set is also what getResult checks
  /// to decide whether the fallback font applies.
  /// </summary>
  private void joinFontNameStyle(string name)
  {
    if (set.getFont().tryGetFontName() == null) {
      set = set.setFont(set.getFont().setFontName(name));
      ret = ret.setFont(ret.getFont().setFontName(name));
    } else if (ret.getFont().tryGetFontName() != null) {
      ret = ret.setFont(ret.getFont().setFontName(!com.ms.vjsharp.lang.StringImpl.equals(ret.getFont().tryGetFontName(), name) ? null : ret.getFont().tryGetFontName()));
    }
  }

  /// <summary>
  /// Joins a background color given on its own. It shares the font's bgColor slot, so it combines
  /// with colors passed through joinFontStyle, and it is the value kept when getResult swaps in the
  /// fallback font.
  /// </summary>
  public virtual void joinBgColor(elmevio.reportschema.@base.Color color)
  {
    joinBgColorStyle(color);
  }

  /// <summary>
  /// A paragraph border feeds its four sides straight into the per-edge joins; the inner horizontal
  /// and vertical lines are untouched here and come only from the table and grid joins.
  /// </summary>
  public virtual void joinParBorder(elmevio.reportschema.document.RSParBorder border)
  {
    joinTop(border.getTop());
    joinRight(border.getRight());
    joinLeft(border.getLeft());
    joinBottom(border.getBottom());
  }

  /// <summary>
  /// Border edges follow the seed-then-compare rule but match lines with isLineEquals instead of
  /// Equals. The incoming line must be non-null when ret already holds one, because isLineEquals
  /// reads its style and thickness.
  /// </summary>
  private void joinTop(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetTop() == null) {
      set = set.setBorder(set.getBorder().setTop(line));
      ret = ret.setBorder(ret.getBorder().setTop(line));
    } else if (ret.getBorder().tryGetTop() != null) {
      ret = ret.setBorder(ret.getBorder().setTop(!isLineEquals(ret.getBorder().tryGetTop(), line) ? null : ret.getBorder().tryGetTop()));
    }
  }

  private void joinBottom(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetBottom() == null) {
      set = set.setBorder(set.getBorder().setBottom(line));
      ret = ret.setBorder(ret.getBorder().setBottom(line));
    } else if (ret.getBorder().tryGetBottom() != null) {
      ret = ret.setBorder(ret.getBorder().setBottom(!isLineEquals(ret.getBorder().tryGetBottom(), line) ? null : ret.getBorder().tryGetBottom()));
    }
  }

  private void joinLeft(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetLeft() == null) {
      set = set.setBorder(set.getBorder().setLeft(line));
      ret = ret.setBorder(ret.getBorder().setLeft(line));
    } else if (ret.getBorder().tryGetLeft() != null) {
      ret = ret.setBorder(ret.getBorder().setLeft(!isLineEquals(ret.getBorder().tryGetLeft(), line) ? null : ret.getBorder().tryGetLeft()));
    }
  }

  private void joinRight(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetRight() == null) {
      set = set.setBorder(set.getBorder().setRight(line));
      ret = ret.setBorder(ret.getBorder().setRight(line));
    } else if (ret.getBorder().tryGetRight() != null) {
      ret = ret.setBorder(ret.getBorder().setRight(!isLineEquals(ret.getBorder().tryGetRight(), line) ? null : ret.getBorder().tryGetRight()));
    }
  }

  /// <summary>
  /// Every line between rows of a multi-row selection is joined here, so the inner horizontal keeps
  /// a value only when all those lines match.
  /// </summary>
  private void joinHorizontal(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetHorizontal() == null) {
      set = set.setBorder(set.getBorder().setHorizontal(line));
      ret = ret.setBorder(ret.getBorder().setHorizontal(line));
    } else if (ret.getBorder().tryGetHorizontal() != null) {
      ret = ret.setBorder(ret.getBorder().setHorizontal(!isLineEquals(ret.getBorder().tryGetHorizontal(), line) ? null : ret.getBorder().tryGetHorizontal()));
    }
  }

  private void joinVertical(elmevio.reportschema.@base.RSBorderLine line)
  {
    if (set.getBorder().tryGetVertical() == null) {
      set = set.setBorder(set.getBorder().setVertical(line));
      ret = ret.setBorder(ret.getBorder().setVertical(line));
    } else if (ret.getBorder().tryGetVertical() != null) {
      ret = ret.setBorder(ret.getBorder().setVertical(!isLineEquals(ret.getBorder().tryGetVertical(), line) ? null : ret.getBorder().tryGetVertical()));
    }
  }

  /// <summary>
  /// Joins the borders of a rectangular cell range: columns ixCB..ixCE and rows ixRB..ixRE,
  /// inclusive. Both arrays are indexed by row, then column; vertical entry c is the line left of
  /// column c and horizontal entry r is the line above row r, so ixCE + 1 and ixRE + 1 address the
  /// right and bottom edges.
  /// </summary>
  public virtual void joinTableBorders(elmevio.reportschema.document.RSBorderLinesArray horizontal, elmevio.reportschema.document.RSBorderLinesArray vertical, int ixCB, int ixRB, int ixCE, int ixRE)
  {
    // Every row contributes its outer left and right line, so the left edge survives only if it is
    // the same on all rows.
    for (int row = ixRB; row <= ixRE; row++) {
      joinLeft(vertical.get(row).get(ixCB));
      joinRight(vertical.get(row).get(ixCE + 1));
    }
    // Every column contributes its top line from row ixRB and its bottom line from row ixRE + 1.
    for (int col = ixCB; col <= ixCE; col++) {
      joinTop(horizontal.get(ixRB).get(col));
      joinBottom(horizontal.get(ixRE + 1).get(col));
    }
    // Inner lines, for example with columns 2..3 and rows 0..1: horizontal[1][2] and
    // horizontal[1][3] join the inner horizontal, and vertical[0][3] and vertical[1][3] join the
    // inner vertical; a single row or column adds none.
    for (int col = ixCB; col <= ixCE; col++) {
      for (int row = ixRB + 1; row <= ixRE; row++) {
        joinHorizontal(horizontal.get(row).get(col));
      }
    }
    for (int row = ixRB; row <= ixRE; row++) {
      for (int col = ixCB + 1; col <= ixCE; col++) {
        joinVertical(vertical.get(row).get(col));
      }
    }
  }

  /// <summary>
  /// Tab positions are kept as a whole array plus a flag saying all paragraphs share it. The first
  /// call stores arr with the flag true in both styles; later calls keep the stored first array and
  /// only clear the flag in ret once an array differs under HTabPosHelper.equal. ret has a tab
  /// style whenever set does, because both are seeded together.
  /// </summary>
  public virtual void joinHTabPos(elmevio.reportschema.document.RSHTabPosArray arr)
  {
    if (set.tryGetHTabPos() == null) {
      set = set.setHTabPos(elmevio.reportschema.RSHTabPosStyle.create(arr, true));
      ret = ret.setHTabPos(elmevio.reportschema.RSHTabPosStyle.create(arr, true));
    } else if (ret.tryGetHTabPos().getEqualInAllPar()) {
      elmevio.reportschema.document.RSHTabPosArray firstTabPos = ret.tryGetHTabPos().getFirstParTabPos();
      if (!elmevio.manip.impl.helpers.HTabPosHelper.equal(firstTabPos, arr)) {
        ret = ret.setHTabPos(ret.tryGetHTabPos().setEqualInAllPar(false));
      }
    }
  }

  /// <summary>
  /// Joins the borders of columns colB..colE across the grid sections the selection covers, taken
  /// in the order header (1), page header (2), detail (3), page footer (4) and footer (5). For each
  /// selected section its vertical lines are joined. The first selected section supplies the top
  /// edge, the last one supplies the bottom edge, and each boundary between two selected sections
  /// counts as an inner horizontal line. Header sections carry the line above them, footer sections
  /// the line below them, and detail uses the grid border's top, middle and bottom.
  /// </summary>
  public virtual void joinGridBorders(elmevio.reportschema.document.RSGrid grid, int colB, int colE, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
  {
    if (isHead) {
      joinVerticalGridBorders(colB, colE, grid.tryGetNormalHeader().getVertBorders());
    }
    if (isFirst(1, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinTopGridBorders(colB, colE, grid.tryGetNormalHeader().getHorizBorders());
    }
    // When the header is the last section, its bottom edge is the line above what follows: the
    // page header's line if that section exists and is always shown, otherwise the detail's top
    // line.
    if (isLast(1, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      if (isPageHead) {
        joinBottomGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
      } else if (grid.tryGetPageHeader() != null && grid.tryGetPageHeader().getAlways()) {
        joinBottomGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
      } else {
        joinBottomGridBorders(colB, colE, grid.getBorder().getTop());
      }
    }
    // Boundary 1.5 lies between header and page header and is joined only when the page header is
    // selected; a header and detail without a page header meet at boundary 2.5 instead, through
    // the detail's top line.
    if (isPageHead && isBetween(1.5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinHorizontalGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
    }
    if (isPageHead) {
      joinVerticalGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getVertBorders());
    }
    if (isFirst(2, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinTopGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
    }
    if (isLast(2, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinBottomGridBorders(colB, colE, grid.getBorder().getTop());
    }
    if (isDetail && isBetween(2.5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinHorizontalGridBorders(colB, colE, grid.getBorder().getTop());
    }
    if (isDetail) {
      joinVerticalGridBorders(colB, colE, grid.getBorder().getVertical());
    }
    if (isFirst(3, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinTopGridBorders(colB, colE, grid.getBorder().getTop());
    }
    if (isLast(3, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinBottomGridBorders(colB, colE, grid.getBorder().getBottom());
    }
    // Middle is the line between detail rows, joined whenever detail is selected, even when it is
    // the only section.
    if (isDetail) {
      joinHorizontalGridBorders(colB, colE, grid.getBorder().getMiddle());
    }
    if (isDetail && isBetween(3.5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinHorizontalGridBorders(colB, colE, grid.getBorder().getBottom());
    }
    if (isPageFoot) {
      joinVerticalGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getVertBorders());
    }
    if (isFirst(4, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinTopGridBorders(colB, colE, grid.getBorder().getBottom());
    }
    if (isLast(4, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinBottomGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
    }
    if (isPageFoot && isBetween(4.5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinHorizontalGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
    }
    if (isFoot) {
      joinVerticalGridBorders(colB, colE, grid.tryGetNormalFooter().getVertBorders());
    }
    // Mirrors the header case: the footer's top edge comes from the page footer's line when that
    // section is selected or always shown, otherwise from the detail's bottom line.
    if (isFirst(5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      if (isPageFoot) {
        joinTopGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
      } else if (grid.tryGetPageFooter() != null && grid.tryGetPageFooter().getAlways()) {
        joinTopGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
      } else {
        joinTopGridBorders(colB, colE, grid.getBorder().getBottom());
      }
    }
    if (isLast(5, isHead, isPageHead, isDetail, isPageFoot, isFoot)) {
      joinBottomGridBorders(colB, colE, grid.tryGetNormalFooter().getHorizBorders());
    }
  }

  /// <summary>
  /// d is a half-step boundary, for example 2.5 for the line between sections 2 and 3. The result
  /// is true when a selected section lies at or below the lower number and another lies above it;
  /// with only header and footer selected, every boundary gives true. Whole numbers, or values
  /// outside 1..5, raise an internal error.
  /// </summary>
  private bool isBetween(double d, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
  {
    if (1d < d && d < 2d) {
      return isHead && (isPageHead || isDetail || isPageFoot || isFoot);
    }
    if (2d < d && d < 3d) {
      return (isHead || isPageHead) && (isDetail || isPageFoot || isFoot);
    }
    if (3d < d && d < 4d) {
      return (isHead || isPageHead || isDetail) && (isPageFoot || isFoot);
    }
    if (4d < d && d < 5d) {
      return (isHead || isPageHead || isDetail || isPageFoot) && isFoot;
    }
    throw elmevio.manip.impl.err.ManipErrors.internalError();
  }

  /// <summary>
  /// True when section i is selected and no lower-numbered section is; with only detail and footer
  /// selected, isFirst(3) is true and isFirst(5) is false. An i outside 1..5 raises an internal
  /// error.
  /// </summary>
  private bool isFirst(int i, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
  {
    if (i == 1) {
      return isHead;
    }
    if (i == 2) {
      return !isHead && isPageHead;
    }
    if (i == 3) {
      return !isHead && !isPageHead && isDetail;
    }
    if (i == 4) {
      return !isHead && !isPageHead && !isDetail && isPageFoot;
    }
    if (i == 5) {
      return !isHead && !isPageHead && !isDetail && !isPageFoot && isFoot;
    }
    throw elmevio.manip.impl.err.ManipErrors.internalError();
  }

  /// <summary>
  /// True when section i is selected and no later section is; isLast(5) is simply isFoot.
  /// </summary>
  private bool isLast(int i, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
  {
    if (i == 1) {
      return isHead && !isPageHead && !isDetail && !isPageFoot && !isFoot;
    }
    if (i == 2) {
      return isPageHead && !isDetail && !isPageFoot && !isFoot;
    }
    if (i == 3) {
      return isDetail && !isPageFoot && !isFoot;
    }
    if (i == 4) {
      return isPageFoot && !isFoot;
    }
    if (i == 5) {
      return isFoot;
    }
    throw elmevio.manip.impl.err.ManipErrors.internalError();
  }

  private void joinTopGridBorders(int colB, int colE, elmevio.reportschema.document.RSBorderLines borders)
  {
    for (int col = colB; col <= colE; col++) {
      joinTop(borders.get(col));
    }
  }

  private void joinBottomGridBorders(int colB, int colE, elmevio.reportschema.document.RSBorderLines borders)
  {
    for (int col = colB; col <= colE; col++) {
      joinBottom(borders.get(col));
    }
  }

  private void joinHorizontalGridBorders(int colB, int colE, elmevio.reportschema.document.RSBorderLines borders)
  {
    for (int col = colB; col <= colE; col++) {
      joinHorizontal(borders.get(col));
    }
  }

  /// <summary>
  /// A section's vertical lines hold one entry per column gap: colB is the left edge, colE + 1 the
  /// right edge, and the entries in between are inner lines. For example, colB 1 and colE 3 join
  /// entry 1 as left, 4 as right, and 2 and 3 as inner.
  /// </summary>
  private void joinVerticalGridBorders(int colB, int colE, elmevio.reportschema.document.RSBorderLines borders)
  {
    joinLeft(borders.get(colB));
    joinRight(borders.get(colE + 1));
    for (int col = colB + 1; col < colE + 1; col++) {
      joinVertical(borders.get(col));
    }
  }

  /// <summary>
  /// Two lines match when their line styles are eq and LengthHelper.cmp finds their thicknesses
  /// equal; a null first line never matches.
  /// </summary>
  private bool isLineEquals(elmevio.reportschema.@base.RSBorderLine lineOrNull, elmevio.reportschema.@base.RSBorderLine line)
  {
    return lineOrNull != null && lineOrNull.getLineStyle().eq(line.getLineStyle()) && elmevio.reportschema.@base.LengthHelper.cmp(lineOrNull.getThickness(), line.getThickness()) == 0;
  }

  /// <summary>
  /// Cell margin compares whole margins with eq and, unlike the other joins, takes the new margin
  /// when they match. Once ret's margin is null the else branch keeps writing null, so the margin
  /// still cannot recover.
  /// </summary>
  public virtual void joinCellMargin(elmevio.reportschema.document.RSMargin margin)
  {
    if (set.tryGetCellMargin() == null) {
      set = set.setCellMargin(margin);
      ret = ret.setCellMargin(margin);
    } else {
      elmevio.reportschema.document.RSMargin current = ret.tryGetCellMargin();
      if (current != null && current.eq(margin)) {
        ret = ret.setCellMargin(margin);
      } else {
        ret = ret.setCellMargin((elmevio.reportschema.document.RSMargin)null);
      }
    }
  }

  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [com.ms.vjsharp.cor.JavaFlags(4227076)]
  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object copy = base.MemberwiseClone();
    return copy;
  }

  [com.ms.vjsharp.cor.JavaFlags(4227073)]
  public override string ToString()
  {
    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }
}
