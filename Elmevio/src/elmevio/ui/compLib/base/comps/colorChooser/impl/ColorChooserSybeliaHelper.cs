/*
 * Lays out and paints a colour-picker popup as a list of draw commands, and maps mouse positions
 * back onto its regions. updateColorChooserSize stores the column count, row count and pixel size
 * in the state it returns, computed from the base colours and label widths. getSSDrawCmd reads
 * those values back and paints the static picture from top to bottom: default-colour row, base
 * colour grid, one row of recent user colours, then the more-colours label. It then paints a
 * highlight for the current selection on top. Each drawing helper takes the SSDrawCmds returned by
 * the previous add and returns the extended list, so call order is paint order, and the hit-test
 * methods repeat the same pixel offsets, so layout, painting and hit testing must change together.
 */
namespace elmevio.ui.compLib.@base.comps.colorChooser.impl
{
    using System;
    using com.ms.vjsharp.util;
    using elmevio.ui.compLib.types;
    using elmevio.logic.intf;
    using ocean.common;
 public class ColorChooserSybeliaHelper
 {
    /// <summary>
    /// Gray used for the outer panel border and for the outline of every swatch and highlight box.
    /// </summary>
    private static readonly RGBColor LINECOLOR = RGBColor.create(170, 170, 170);
    /// <summary>
    /// Alpha 255, paired with swatch and line colours so they paint fully opaque; only the
    /// selection highlight keeps the alpha from the look settings.
    /// </summary>
    private static readonly java.lang.Integer OPAQUE = new java.lang.Integer(255);
    private const int BORDERSPACE = 10;
    private const int LINEWIDTH = 1;
    private const int COLSQ = 12;
    /// <summary>
    /// 12 + 2 + 2 = 16: a 12-pixel swatch with a 2-pixel margin on each side, the size of a
    /// highlight box and the height of the label rows.
    /// </summary>
    private const int BGSQ = COLSQ + 2 * LINEWIDTH + 2;
    private const int SELSPACE = 2;
    /// <summary>
    /// 65536; each character's metric width times the font size is divided by this when text is
    /// measured.
    /// </summary>
    private const int DPI = 1 << 16;
    private const int SPACEBETWEENCOLORS = 6;


    /// <summary>
    /// Returns an updated state rather than changing the one passed in, so callers must keep the
    /// result; it recurses until the grid is wide enough for the labels.
    /// </summary>
    public static ColorChooserState updateColorChooserSize(ColorChooserState state, FontMS fontMS)
    {
 int numTotalColors = state.getBaseColors().size();
     double tr;
 double calculatedNumRows = 0;
 int colorChooserWidth = 0;

     // Each column takes an 18-pixel stride (12 square plus 6 gap) plus 10 pixels of border on
     // each side; 8 columns give 8 * 18 + 20 = 164.
     colorChooserWidth = state.getNumColorsInColumn() * (COLSQ + SPACEBETWEENCOLORS) + BORDERSPACE + BORDERSPACE;

 // The row count is the base colour count divided by the column count, rounded up to the next
 // whole number. For example, 40 / 8 gives 5 rows, and 42 / 8 = 5.25 gives 6.
 calculatedNumRows = (double)numTotalColors / (double)state.getNumColorsInColumn();
 calculatedNumRows = System.Math.Ceiling(calculatedNumRows);

 state = state.setNumColorsInRow(Utilities.doubleToInt(calculatedNumRows));

     // With 5 rows the height is 50 + 16 * 5 + 4 * 4 + 20 + 16 = 182.
     tr = 50;
     tr += BGSQ * state.getNumColorsInRow();
     tr += 2 * SELSPACE * (state.getNumColorsInRow() - 1); // spacing beetween color fields;
     tr += BGSQ + 2 * SELSPACE; // more text field height
     tr += BGSQ; // default color text field size 

 // ako je label za more preslozen po vise redova (da bude siri od prvog prozora)
 int labelWidth = System.Math.Max(getLabelWidth(state.getLabels().getDefaultLabel(), fontMS), getLabelWidth(state.getLabels().getMoreColors(), fontMS));

 // A too-wide label adds one column (18 pixels) and reruns the whole calculation, so rows and
 // height shrink to match; with width 164 and a 170-pixel label, 190 > 164 gives 9 columns (182),
 // still too narrow, then 10 columns (200), which stops.
 if (labelWidth + 2 * BORDERSPACE > colorChooserWidth)
 {
        state = state.setNumColorsInColumn(state.getNumColorsInColumn() + 1);
     return updateColorChooserSize(state, fontMS);
 }
    state = state.setSize(Size.create(colorChooserWidth, Utilities.doubleToInt(tr) ));
    return state;
 }

 /// <summary>
 /// Sums each character's width from the font metrics, scaled by font size over DPI, then truncates
 /// the total with intValue; empty text gives 0.
 /// </summary>
 private static int getLabelWidth(CCLabel label, FontMS fontMS)
 {
     FontMS.FontM fm = fontMS.getFontMetrics(label.getFont().getFontName(), label.getFont().getBold(), label.getFont().getItalic());

     double labelWidth = 0;
     int z;

     for (z = 0; z < com.ms.vjsharp.lang.StringImpl.length(label.getText()); z++)
     {
       char ch = com.ms.vjsharp.lang.StringImpl.charAt(label.getText(), z);
       labelWidth = labelWidth + (fm.getWidth(ch) * label.getFont().getFontSize() / DPI);
     }

     int retValue = new java.lang.Double(labelWidth).intValue();

    return retValue;
 }
 
public virtual SSDrawCmds getSSDrawCmd(ColorChooserState newState, FontMS fontMS)
 {
  SSDrawCmds tr = SSDrawCmds.EMPTY;

     int borderSpace = 1;
     // The value named as a column count is used as the number of squares per grid row, for both
     // the base grid and the user row.
     int numUserColors = newState.getNumColorsInColumn();
     int numBaseRows = newState.getNumColorsInRow();
     ColorChooserContent content = newState.getContent();
     RGBColors userColors = content.getUserColors();
     // Only the last numUserColors user colours are shown: 11 user colours with 8 columns give
     // offset 3, so slots show entries 3 to 10; fewer colours than columns clamps the offset to 0.
     int offset = userColors.size() - numUserColors;

     if (offset < 0)
    offset = 0;

     RGBColors baseColors = newState.getBaseColors();

     RGBColorOption defColorOption = newState.getDefaultColor();

     RGBColor defColor = tryGetDefaultColor(defColorOption);

     Size size = newState.getSize();
     CCLabels labels = newState.getLabels();
     CCLabel defColorLabel = labels.getDefaultLabel();
     CCLabel moreColorLabel = labels.getMoreColors();

     CCSelection selection = newState.getSelection();

 RGBAColor selColor = newState.getLookSettings().getSelectionColor();

     // The highlight colour keeps its own alpha, unlike swatches and lines, which use OPAQUE.
     DrawColor selectionColor = DrawColor.create(RGBColor.create(selColor.getR(), selColor.getG(), selColor.getB()), new java.lang.Integer(selColor.getA()));

 // borderSpace (1) fills the colorsInUserRow slot, so the more-colours row is placed as if there
 // is exactly one user row; selectionIsMoreColors receives the same 1.
 tr = initialDrawing(tr, content, size, defColorLabel, moreColorLabel, defColor, baseColors, numUserColors, numBaseRows, borderSpace, offset, fontMS, selectionColor);

 // The selection overlay is painted after the static picture so it lands on top; a selection of
 // any other kind throws via Err.errM.
 if (selection.isDefault())
 {
   tr = selectionIsDefault(tr, defColor, size, defColorLabel, selectionColor, fontMS);
 }
 else if (selection.isUser())
 {
     // asUser gives a slot in the displayed user row, which selectionIsUser shifts by offset to
     // reach the user colour list.
     tr = selectionIsUser(tr, userColors, offset, baseColors, selectionColor, selection.asUser(), numUserColors, numBaseRows);
 }
 else if (selection.isBase())
 {
        tr = selectionIsBase(tr, baseColors, selectionColor, selection.asBase(), numUserColors, numBaseRows);
 }
 else if (selection.isMoreColors())
 {
     tr = selectionIsMoreColors(tr, borderSpace, numBaseRows, size, moreColorLabel, selectionColor, fontMS);
 }
 else
 {
     throw Err.errM(selection);
 }

 return tr;
 }

 /// <summary>
 /// Fills a 16-high band at (10,10) across the chooser, outlines it, then repaints the default
 /// swatch and label, because the fill covers what initial drawing put there.
 /// </summary>
 private static SSDrawCmds selectionIsDefault(SSDrawCmds cmds, RGBColor defColorOrNull, Size size, CCLabel defColorLabel, DrawColor selectionColor, FontMS fontMS)
 {
     int y = BORDERSPACE;
     int x = BORDERSPACE;

     Rect r = Rect.create(x, y, size.getW() - (2 * BORDERSPACE), COLSQ + 2 * 2);

     Point fontDrawStart = getFontDrawStart(r, defColorLabel.getFont(), defColorLabel.getText(), fontMS);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, selectionColor));

     // ovaj dio crta pocetak border lijevo gore
     cmds = drawRectBorder(x - 1, y - 1, size.getW() - BORDERSPACE, y + COLSQ + 2 * 2, LINECOLOR, LINEWIDTH, cmds);

     if (defColorOrNull != null)
     {
         DrawColor drawColor = DrawColor.create(defColorOrNull, OPAQUE);

         cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(r.getX() + 2, r.getY() + LINEWIDTH + LINEWIDTH, COLSQ, COLSQ), drawColor));

         cmds = drawRectBorder(r.getX() + 2, r.getY() + LINEWIDTH + LINEWIDTH, r.getX() + 2 + COLSQ - 1, r.getY() + LINEWIDTH + LINEWIDTH + COLSQ - 1, LINECOLOR, LINEWIDTH, cmds);
     }

     cmds = cmds.add(SSDrawCmd.mkText(fontDrawStart.getX(), fontDrawStart.getY(), defColorLabel.getText(), defColorLabel.getFont()));

     return cmds;
 }
 private static SSDrawCmds selectionIsUser(SSDrawCmds cmds, RGBColors userColors, int offset, RGBColors baseColors, DrawColor selectionColor, int index, int colorColumns, int baseRows)
 {
     // Adding offset turns the displayed slot back into a position in the full user colour list.
     RGBColor color = userColors.get(index + offset);

     DrawColor drawColor = DrawColor.create(color, OPAQUE);

     Point point = getPosForColRect(index, baseColors, false, colorColumns, baseRows);

     // getPosForColRect returns the box's top-left, 2 pixels up and left of the swatch, so the
     // 16-pixel box surrounds the 12-pixel swatch.
     Rect r = Rect.create(point.getX(), point.getY(), BGSQ, BGSQ);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, selectionColor));

     // The outline runs from one pixel outside the top-left to x + 16, y + 16, just enclosing the
     // filled box.
     cmds = drawRectBorder(r.getX() - 1, r.getY() - 1, r.getX() + BGSQ, r.getY() + BGSQ, LINECOLOR, LINEWIDTH, cmds);

     // Moving in by 2 and shrinking to 12 places the swatch exactly where initial drawing painted
     // it, so the highlight fill does not hide it.
     r = r.setX(r.getX() + LINEWIDTH + LINEWIDTH);
     r = r.setY(r.getY() + LINEWIDTH + LINEWIDTH);
     r = r.setW(COLSQ);
     r = r.setH(COLSQ);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, drawColor));

     cmds = drawRectBorder(r.getX(), r.getY(), r.getX() + r.getW() - 1, r.getY() + r.getH() - 1, LINECOLOR, LINEWIDTH, cmds);

     return cmds;
 }

 /// <summary>
 /// Same drawing as selectionIsUser, but the index addresses the base colour list directly, with no
 /// offset.
 /// </summary>
 private static SSDrawCmds selectionIsBase(SSDrawCmds cmds, RGBColors baseColors, DrawColor selectionColor, int index, int colorColumns, int baseRows)
 {
     RGBColor color = baseColors.get(index);

     DrawColor drawColor = DrawColor.create(color, OPAQUE);

     Point point = getPosForColRect(index, baseColors, true, colorColumns, baseRows);

     Rect r = Rect.create(point.getX(), point.getY(), BGSQ, BGSQ);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, selectionColor));

     cmds = drawRectBorder(r.getX() - 1, r.getY() - 1, r.getX() + BGSQ, r.getY() + BGSQ, LINECOLOR, LINEWIDTH, cmds);

     r = r.setX(r.getX() + LINEWIDTH + LINEWIDTH);
     r = r.setY(r.getY() + LINEWIDTH + LINEWIDTH);
     r = r.setW(COLSQ);
     r = r.setH(COLSQ);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, drawColor));

     cmds = drawRectBorder(r.getX(), r.getY(), r.getX() + r.getW() - 1, r.getY() + r.getH() - 1, LINECOLOR, LINEWIDTH, cmds);

     return cmds;
 }
 private static SSDrawCmds selectionIsMoreColors(SSDrawCmds cmds, int colorsInUserRow, int baseRows, Size size, CCLabel moreColorLabel, DrawColor selectionColor, FontMS fontMS)
 {
     // Must match drawInitialMoreColors so the highlight sits under the label; with 5 base rows
     // and 1 user row y = 40 + 6 * 5 + 12 * 7 = 154.
     int y = 40 + 6 * (baseRows + colorsInUserRow - 1) + COLSQ * (baseRows + colorsInUserRow + 1);
     int x = BORDERSPACE;

     Rect r = Rect.create(x, y, size.getW() - (2 * BORDERSPACE), COLSQ + 2 * LINEWIDTH + 2);

     Point fontDrawStart = getFontDrawStart(r, moreColorLabel.getFont(), moreColorLabel.getText(), fontMS);

     cmds = cmds.add(SSDrawCmd.mkBgRect(r, selectionColor));

     cmds = drawRectBorder(x, y, size.getW() - BORDERSPACE, y + BGSQ, LINECOLOR, LINEWIDTH, cmds);

     cmds = cmds.add(SSDrawCmd.mkText(fontDrawStart.getX(), fontDrawStart.getY(), moreColorLabel.getText(), moreColorLabel.getFont()));

     return cmds;
 }
 /// <summary>
 /// Paints the white panel, its border, and the four regions in order; colorsInUserRow only
 /// positions the more-colours row.
 /// </summary>
 private static SSDrawCmds initialDrawing(SSDrawCmds cmds, ColorChooserContent content, Size size, CCLabel defColorLabel, CCLabel moreColorLabel, RGBColor defColorOrNull, RGBColors baseColors, int colorColumns, int baseRows, int colorsInUserRow, int offset, FontMS fontMS, DrawColor selectionColor)
 {
     ChoosedColor selectedColorOrNull = content.tryGetColor();

     // Computed once for the whole base loop; it checks every user colour, including entries
     // before offset that are not displayed.
     bool isSelColorUserColor = isColorUserColor(selectedColorOrNull, content.getUserColors());

     // White fill across the whole size, drawn first so every later command paints over it.
     cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(0, 0, size.getW(), size.getH()), DrawColor.create(RGBColor.create(255, 255, 255), OPAQUE)));

     cmds = drawRectBorder(0, 0, size.getW() - 1, size.getH() - 1, LINECOLOR, LINEWIDTH, cmds);
     // all squares are 12px, 18px strides for square + space combination
     cmds = drawInitialDefault(cmds, size, defColorLabel, defColorOrNull, fontMS);

     cmds = drawInitialBaseColors(cmds, baseColors, isSelColorUserColor, content, colorColumns, selectionColor);

     cmds = drawInitialUserColors(cmds, content, colorColumns, baseRows, offset, selectionColor);

     cmds = drawInitialMoreColors(cmds, moreColorLabel, baseRows, colorsInUserRow, size.getW(), fontMS);

  return (cmds);
 }
 private static SSDrawCmds drawInitialMoreColors(SSDrawCmds cmds, CCLabel moreColorLabel, int baseRows, int colorsInUserRow, int chooserWidth, FontMS fontMS)
 {
     SSFont font = moreColorLabel.getFont();

     int y = 40 + 6 * (baseRows + colorsInUserRow - 1) + COLSQ * (baseRows + colorsInUserRow + 1);
     int x = BORDERSPACE;

     Rect r = Rect.create(x, y, chooserWidth - (2 * BORDERSPACE), COLSQ + 2 * LINEWIDTH + 2);
     Point fontDrawStart = getFontDrawStart(r, font, moreColorLabel.getText(), fontMS);

     cmds = cmds.add(SSDrawCmd.mkText(fontDrawStart.getX(), fontDrawStart.getY(), moreColorLabel.getText(), font));

     return cmds;
 }

 /// <summary>
 /// Paints a single row: colsOfNumSquaresIndex stays 0, and the loop returns once colorColumns
 /// squares have been drawn.
 /// </summary>
 private static SSDrawCmds drawInitialUserColors(SSDrawCmds cmds, ColorChooserContent content, int colorColumns, int baseRows, int offset, DrawColor selectionColor)
 {
     RGBColors userColors = content.getUserColors();

  int numSquaresIndex = 0;
     int colsOfNumSquaresIndex = 0;
     int xOffset = COLSQ;
     // The user row starts below the base grid; with 5 base rows it is at y = 42 + 60 + 30 = 132.
     int firstRowOffset = 42 + COLSQ * baseRows /*square height */ + 6 * baseRows /* padding */ ;
     int boxPerRow = colorColumns;

     // Outlines for every slot are drawn first, so empty slots still show when there are fewer
     // user colours than columns.
     cmds = drawPlaceHolders(cmds, colorColumns, xOffset, firstRowOffset, selectionColor);

     // Starting at offset shows the most recent entries; the square for entry z sits in slot z -
     // offset.
     for (int z = offset; z < userColors.size(); z++)
     {
    DrawColor drawColor = DrawColor.create(userColors.get(z), OPAQUE);

    // stride for next color square
    int currXOffset = xOffset + numSquaresIndex * 6 + numSquaresIndex * COLSQ;
    int currYOffset = firstRowOffset + colsOfNumSquaresIndex * 6 + colsOfNumSquaresIndex * COLSQ;

       // A default selection highlights nothing here, an RGB selection highlights every matching
       // swatch, and any other kind throws.
       ChoosedColor selColorOrNull = content.tryGetColor();

    if (selColorOrNull != null)
    {
        if (selColorOrNull.isDefault())
        {
            // nothing
        }
        else if (selColorOrNull.isRgb())
        {
           if (userColors.get(z).eq(selColorOrNull.asRgb()))
    {
          // The 16-pixel highlight starts 2 pixels up and left of the swatch so it frames it
          // evenly.
          Rect selectionRect = Rect.create(currXOffset - LINEWIDTH - LINEWIDTH, currYOffset - LINEWIDTH - LINEWIDTH, BGSQ, BGSQ);
     cmds = cmds.add(SSDrawCmd.mkBgRect(selectionRect, selectionColor));
     cmds = drawRectBorder(currXOffset - 1  - 2, currYOffset - 1 - 2, currXOffset + COLSQ + 2, currYOffset + COLSQ + 2, LINECOLOR, LINEWIDTH, cmds);
          }
        }
        else
        {
           throw Err.errM(selColorOrNull);
        }
    }
         
    Rect r = Rect.create(currXOffset, currYOffset, COLSQ, COLSQ);

    cmds = cmds.add(SSDrawCmd.mkBgRect(r, drawColor));

    cmds = drawRectBorder(currXOffset, currYOffset, currXOffset + r.getW() - LINEWIDTH, currYOffset + r.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);

    numSquaresIndex++;

    if (numSquaresIndex == boxPerRow)
    {
        return cmds;
    }

     }

     return cmds;
 }
 /// <summary>
 /// Draws colorColumns 12-pixel outlines along one row, 18 pixels apart, in the base colour of the
 /// selection colour.
 /// </summary>
 private static SSDrawCmds drawPlaceHolders(SSDrawCmds cmds, int colorColumns, int x, int y, DrawColor selectionColor)
 {
    int xPlaceholders = x;
    int yPlaceholders = y;

  for (int k = 0; k < colorColumns; k++)
  {
        cmds = drawRectBorder(xPlaceholders, yPlaceholders, xPlaceholders + COLSQ - 1, yPlaceholders + COLSQ - 1, selectionColor.getBase(), 1, cmds);

        xPlaceholders += 18;
  }

  return cmds;
 }
 /// <summary>
 /// Fills a grid from (12,36) on 18-pixel strides, wrapping after colorColumns squares; with 8
 /// columns entry 9 lands at row 1, column 1, x = 30, y = 54.
 /// </summary>
 private static SSDrawCmds drawInitialBaseColors(SSDrawCmds cmds, RGBColors baseColors, bool isSelColorUserColor, ColorChooserContent content, int colorColumns, DrawColor selectionColor)
 {
  int numSquaresIndex = 0;
     int colsOfNumSquaresIndex = 0;
     int xOffset = COLSQ;
     int yOffset = 36;
     int boxPerRow = colorColumns;

  for (int z = 0; z < baseColors.size(); z++)
  {
  DrawColor drawColor = DrawColor.create(baseColors.get(z), OPAQUE);

   // stride for next color square
   int currXOffset = xOffset + numSquaresIndex * 6 + numSquaresIndex * COLSQ;
   int currYOffset = yOffset + colsOfNumSquaresIndex * 6 + colsOfNumSquaresIndex * COLSQ;

      ChoosedColor selColorOrNull = content.tryGetColor();

   // The base highlight is skipped when the selected colour also occurs among the user colours, so
   // only the user swatch is marked; repeated base colours are each highlighted.
   if (selColorOrNull != null && isSelColorUserColor == false)
   {
       if (selColorOrNull.isDefault())
       {
           // nothing
       }
       else if (selColorOrNull.isRgb())
       {
          if (baseColors.get(z).eq(selColorOrNull.asRgb()))
   {
         Rect selectionRect = Rect.create(currXOffset - LINEWIDTH - LINEWIDTH, currYOffset - LINEWIDTH - LINEWIDTH, BGSQ, BGSQ);
    cmds = cmds.add(SSDrawCmd.mkBgRect(selectionRect, selectionColor));
    cmds = drawRectBorder(currXOffset - 1  - LINEWIDTH*2, currYOffset - 1 - LINEWIDTH*2, currXOffset + COLSQ + LINEWIDTH*2, currYOffset + COLSQ + LINEWIDTH*2, LINECOLOR, LINEWIDTH, cmds);
   }
       }
       else
       {
          throw Err.errM(selColorOrNull);
       }
   }
        
   Rect r = Rect.create(currXOffset, currYOffset, COLSQ, COLSQ);
   
   cmds = cmds.add(SSDrawCmd.mkBgRect(r, drawColor));

   cmds = drawRectBorder(currXOffset, currYOffset, currXOffset + r.getW() - LINEWIDTH, currYOffset + r.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);

   numSquaresIndex++;

   if (numSquaresIndex == boxPerRow)
   {
    numSquaresIndex = 0;
    colsOfNumSquaresIndex++;
   }
  }

  return cmds;
 }
 /// <summary>
 /// Centres the default label in the 16-high band at (10,10) and, only when a default colour
 /// exists, paints its swatch afterwards so the swatch sits above the text.
 /// </summary>
 private static SSDrawCmds drawInitialDefault(SSDrawCmds cmds, Size size, CCLabel defColorLabel, RGBColor defColorOrNull, FontMS fontMS)
 {
     // -- NO COLOR -- 10px from top border to start plus 10px height for font to draw
  Rect r = Rect.create(BORDERSPACE, BORDERSPACE, size.getW() - (2 * BORDERSPACE), BGSQ);

     SSFont font = defColorLabel.getFont();

     Point fontDrawStart = getFontDrawStart(r, font, defColorLabel.getText(), fontMS);
     cmds = cmds.add(SSDrawCmd.mkText(fontDrawStart.getX(), fontDrawStart.getY(), defColorLabel.getText(), font));

     // The same rectangle is reused as the 12-pixel swatch at (12,12), the spot selectionIsDefault
     // repaints.
     r = r.setX(COLSQ);
     r = r.setY(COLSQ);
     r = r.setW(COLSQ);
     r = r.setH(COLSQ);

     if (defColorOrNull != null)
     {
      DrawColor drawColor = DrawColor.create(defColorOrNull, OPAQUE);
      cmds = cmds.add(SSDrawCmd.mkBgRect(r, drawColor));

      cmds = drawRectBorder(r.getX(), r.getY(), r.getX() + r.getW() - LINEWIDTH, r.getY()-LINEWIDTH+r.getH(), LINECOLOR, LINEWIDTH, cmds);
    }

     return cmds;
 }

 /// <summary>
 /// Walks the base list cell by cell, wrapping after colorColumns, and returns the cell's top-left
 /// plus the region offset; an index that is never reached, including any user slot at or past the
 /// base colour count, gives (0,0).
 /// </summary>
 private static Point getPosForColRect(int index, RGBColors baseColors, bool isBase, int colorColumns, int baseRows)
 {
  int numColsIndex = 0;
  int numRowsIndex = 0;
     int xOffset = 10;
     int yOffset = 34;
     int x = 0;
     int y = 0;
     int numOffsetRows = 0;

     if (isBase)
     {
         numOffsetRows = colorColumns;
     }
     else
     {
         numOffsetRows = colorColumns;
         // User rows start at 34 + 10 + 12b + 6(b - 1) + 2 = 40 + 18b, 2 pixels above the user
         // squares at 42 + 18b; with 5 base rows this is 130.
         yOffset = yOffset + BORDERSPACE + COLSQ*baseRows + 6*(baseRows-1) + 2;
     }

  Point tr = Point.create(0,0);
  
  for (int z = 0; z < baseColors.size(); z++)
  {
   // With 8 columns, index 9 finds the loop in row 1, column 1, giving 18 + 10 = 28 and 18 + 34 =
   // 52.
   x = numColsIndex * 18;
   y = numRowsIndex * 18;

   numColsIndex++;

   if (z == index)
   {
    tr = Point.create(x + xOffset, y + yOffset);
    break;
   }

   if (numColsIndex == numOffsetRows)
   {
    x = 0;
    y = 0;
    numColsIndex = 0;
    numRowsIndex++;
   }
  }

  return tr;
 }

 /// <summary>
 /// Measures the text the same way as getLabelWidth, then centres it horizontally and puts the
 /// baseline half a font size below the rectangle's middle.
 /// </summary>
 private static Point getFontDrawStart(Rect rect, SSFont font, string text, FontMS fontMS)
 {
  // cute way I haz found to measure font size
  FontMS.FontM fm = fontMS.getFontMetrics(font.getFontName(), font.getBold(), font.getItalic());

  double labelWidth = 0;
  int z;

  for (z = 0; z < com.ms.vjsharp.lang.StringImpl.length(text); z++)
  {
   char ch = com.ms.vjsharp.lang.StringImpl.charAt(text, z);
   labelWidth = labelWidth + (fm.getWidth(ch) * font.getFontSize() / DPI);
  }

  int textLength = new java.lang.Double(labelWidth).intValue();

  // Integer halves: rect (10,10,144,16), a 40-pixel text and font size 10 give x = 10 + 72 - 20 =
  // 62 and y = 10 + 8 + 5 = 23.
  int x = rect.getW() / 2 - textLength / 2;
  x = rect.getX() + x;
  int y = rect.getY() + (rect.getH() / 2 + font.getFontSize() / 2);

  Point retVal = Point.create(x, y);

  return retVal;
 }

 /// <summary>
 /// Outlines with (x2,y2) as the far corner itself, drawing left, bottom, right and top edges with
 /// OPAQUE added to the given colour.
 /// </summary>
 private static SSDrawCmds drawRectBorder(int x1, int y1, int x2, int y2, RGBColor color, int width, SSDrawCmds cmds)
 {
  cmds = cmds.add(SSDrawCmd.mkLine(x1, y1, x1, y2, LineStyle.createSolid(), width, (DrawColor.create(color, OPAQUE))));
  cmds = cmds.add(SSDrawCmd.mkLine(x1, y2, x2, y2, LineStyle.createSolid(), width, (DrawColor.create(color, OPAQUE))));
  cmds = cmds.add(SSDrawCmd.mkLine(x2, y2, x2, y1, LineStyle.createSolid(), width, (DrawColor.create(color, OPAQUE))));
  cmds = cmds.add(SSDrawCmd.mkLine(x2, y1, x1, y1, LineStyle.createSolid(), width, (DrawColor.create(color, OPAQUE))));
  
  return cmds;
 }

 /// <summary>
 /// True only for an RGB selection equal to some user colour; no selection or a default selection
 /// gives false, and other kinds throw.
 /// </summary>
 private static bool isColorUserColor(ChoosedColor colorOrNull, RGBColors userColors)
 {
    bool userColor = false;
     if (colorOrNull != null)
     {
         if (colorOrNull.isDefault())
         {
            userColor = false;
         }
         else if (colorOrNull.isRgb())
         {
            for (int i = 0; i < userColors.size(); i++)
            {
                if (colorOrNull.asRgb().eq(userColors.get(i)))
                {
                    userColor = true;
                    break;
                }
            }
         }
         else
         {
            throw Err.errM(colorOrNull);
         }
     }
     return userColor;
 }

 /// <summary>
 /// Turns the option into a colour or null; drawing code treats null as no default swatch, and an
 /// unknown option throws.
 /// </summary>
 private static RGBColor tryGetDefaultColor(RGBColorOption colorOpt)
 {
  RGBColor retValue;
  if (colorOpt.isNone())
  {
      retValue = null;
  }
  else if (colorOpt.isRgb())
  {
   retValue = colorOpt.asRgb();
  }
  else
  {
   throw Err.errM(colorOpt);
  }

  return retValue;
 }

 /***************************************/
 // mouse x,y to square methods
 public virtual int getUserColorIndex(int x, int y, int colorColumns, int baseRows)
 {
    // The column is (x - 10) / 18 and the row is (y - 40 - 18b) / 18; with 5 base rows, (40,140)
    // gives column 1, row 0, index 1. Truncation toward zero maps points up to 17 pixels left or
    // above to 0 as well, and there is no range check, so the result is only meaningful inside the
    // band mouseInUser accepts.
    x = x - BORDERSPACE ;
    x = x / 18;

    y = y - BGSQ - 30 - 6 * (baseRows - 1) - COLSQ * baseRows;
    y = y /18;


    int retValue = 0;
    retValue = y * colorColumns + x;
    return (retValue);
 }

 /// <summary>
 /// The column is (x - 10) / 18 and the row is (y - 36) / 18; with 8 columns, (40,60) gives 8 + 1 =
 /// 9, which can exceed the base colour count in a partly filled last row.
 /// </summary>
 public virtual int getBaseColorIndex(int x, int y, int colorColumns)
 {
    x = x - BORDERSPACE;
    x = x / 18;

    y = y - BGSQ - 20;
    y = y / 18;


    int retValue = 0;
    retValue = y * colorColumns + x;
    return (retValue);
 }

 /// <summary>
 /// Accepts x strictly between the side borders and y from 0 to 26 inclusive.
 /// </summary>
 public virtual bool mouseInDefault(int x, int y, int chooserWidth)
 {
     return x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y >= 0 && y <= BGSQ+10;
 }

 /// <summary>
 /// The band depends only on the row count; with 5 base rows it covers y from 37 to 120.
 /// </summary>
 public virtual bool mouseInBase(int x, int y, int numberOfBaseColors, int chooserWidth,int baseRows)
 {
     return x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y > 36 && y <= 36 + 6 * (baseRows - 1) + COLSQ * baseRows;
 }

 /// <summary>
 /// With 5 base rows and 1 user row, the band covers y from 131 to 142.
 /// </summary>
 public virtual bool mouseInUser(int x, int y, int chooserWidth, int baseRows, int userRows)
 {
     return x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y > 46 + 6 * (baseRows - 1) + COLSQ * baseRows && y <= 46 + 6 * (baseRows + userRows - 2) + COLSQ * (baseRows + userRows);
 }

 /// <summary>
 /// Starts where mouseInUser ends and is 16 pixels deep; with 5 base rows and 1 user row it covers
 /// y from 143 to 158.
 /// </summary>
 public virtual bool mouseInMoreC(int x, int y, int chooserWidth, int baseRows, int userRows)
 {
     return x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y > 46 + 6 * (baseRows + userRows - 2) + COLSQ * (baseRows + userRows) && y <= 62 + 6 * (baseRows + userRows - 2) + COLSQ * (baseRows + userRows);
 }

  /***************************************/
 }
}
