/*
 * Size and border helpers for the XLS content converter. Sizes are counted in discrete units: a
 * paragraph cell is 1 by 1. A grid cell is as tall as the sum of its rows' stored discrete row
 * counts and as wide as the sum of its column schema widths. The border helpers convert
 * report-schema lines to convert-schema lines and choose which line array each side of a cell
 * comes from.
 */
using ocean.common;
using elmevio.convertschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.sybelia.converter.xls
{
public class XlsHelper
{
  /// <summary>
  /// Shared line with no style, zero thickness and a transparent colour, used for all four sides of
  /// createEmptyBorder.
  /// </summary>
  private static readonly ConvertBorderLine EMPTY_BORDER = ConvertBorderLine.create(ConvertBorderLineStyle.createNone(), 0.0, ConvertColor.createTransparent());

  /// <summary>
  /// Sums the column widths; an empty schema gives 0.
  /// </summary>
  private static int getTotalDiscreteCols(ColSchema colSchema)
  {
    int returnValue = 0;
    for(int i = 0; i < colSchema.size(); i++)
    {
      returnValue += colSchema.get(i);
    }

    int returnValue_r = returnValue;
    return returnValue_r;
  }

  /// <summary>
  /// Sums only the top-level rows' counts, since each grid row already stores the height of its
  /// nested content. Other content kinds throw. Example: rows of heights 1, 3 and 2 give 6.
  /// </summary>
  public static int getTotalDiscreteRows(ConvertCell cell)
  {
    int colNum = 0;
    ConvertCellContent content = cell.getContent();

    if(content.isPar())
    {
      colNum = 1;
    }
    else if(content.isGrid())
    {
      ConvertGrid grid = content.asGrid();
      for(int i = 0; i < grid.getRows().size(); i++)
      {
        colNum += grid.getRows().get(i).getDiscreteRowsNo();
      }
    }
    else
    {
      throw Err.errM(cell);
    }

    int returnValue = colNum;
    return returnValue;
  }

  /// <summary>
  /// Paragraphs are one unit wide; a grid is the sum of its column widths, so a schema of [3, 1]
  /// gives 4. Other content kinds throw.
  /// </summary>
  public static int getCellDiscreteWidth(ConvertCell cell)
  {
    ConvertCellContent content = cell.getContent();
    int returnValue;

    if(content.isPar())
    {
      returnValue = 1;
    }
    else if(content.isGrid())
    {
      returnValue = XlsHelper.getTotalDiscreteCols(content.asGrid().getColSchema());
    }
    else
    {
      throw Err.errM(cell);
    }

    int returnValue_r = returnValue;
    return returnValue_r;
  }

  public static ConvertBorderType createEmptyBorder()
  {
    ConvertBorderType convertBorderType = ConvertBorderType.createBorder(ConvertCellBorder.create(EMPTY_BORDER, EMPTY_BORDER, EMPTY_BORDER, EMPTY_BORDER));

    ConvertBorderType returnValue = convertBorderType;
    return returnValue;
  }

  /// <summary>
  /// Maps each line style and colour variant one to one and throws for anything else. The thickness
  /// goes through LengthHelper.calcPt with 65536d as the second argument.
  /// </summary>
  private static ConvertBorderLine convertFromRSBorderLine(RSBorderLine border)
  {
    LineStyle lineStyle = border.getLineStyle();
    ConvertBorderLineStyle convertLineStyle;
    if(lineStyle.isNone())
    {
      convertLineStyle = ConvertBorderLineStyle.createNone();
    }
    else if(lineStyle.isSolid())
    {
      convertLineStyle = ConvertBorderLineStyle.createSolid();
    }
    else if(lineStyle.isDotted())
    {
      convertLineStyle = ConvertBorderLineStyle.createDotted();
    }
    else if(lineStyle.isDashed())
    {
      convertLineStyle = ConvertBorderLineStyle.createDashed();
    }
    else if(lineStyle.isDotdash())
    {
      convertLineStyle = ConvertBorderLineStyle.createDotdash();
    }
    else
    {
      throw Err.errM(lineStyle);
    }

    ConvertColor convertColor;
    Color color = border.getColor();
    if(color.isTransparent())
    {
      convertColor = ConvertColor.createTransparent();
    }
    else if(color.isColor())
    {
      convertColor = ConvertColor.createColor(color.asColor());
    }
    else
    {
      throw Err.errM(color);
    }

    ConvertBorderLine returnValue = ConvertBorderLine.create(convertLineStyle, LengthHelper.calcPt(border.getThickness(), 65536d), convertColor);
    return returnValue;
  }

  /// <summary>
  /// Lines are indexed by grid position. Vertical lines per row need one more entry than the row
  /// has cells, so cell colNum spans entries colNum and colNum + 1. Horizontal lines need one more
  /// row than the table has, with rowNum + 1 giving the bottom edge.
  /// </summary>
  public static ConvertCellBorder createCellBorder(RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, int rowNum, int colNum)
  {
    ConvertBorderLine left = convertFromRSBorderLine(vertBorders.get(rowNum).get(colNum));
    ConvertBorderLine right = convertFromRSBorderLine(vertBorders.get(rowNum).get((colNum + 1)));
    ConvertBorderLine top = convertFromRSBorderLine(horizBorders.get(rowNum).get(colNum));
    ConvertBorderLine bottom = convertFromRSBorderLine(horizBorders.get(rowNum + 1).get(colNum));
    ConvertCellBorder convertCell = ConvertCellBorder.create(left, right, top, bottom);

    ConvertCellBorder returnValue = convertCell;
    return returnValue;
  }

  /// <summary>
  /// The caller decides which horizontal line set forms the top and which the bottom; vertical
  /// lines use entries colNum and colNum + 1.
  /// </summary>
  public static ConvertBorderType createHeaderFooterCellBorder(RSBorderLines horizBordersTop, RSBorderLines horizBordersBottom, RSBorderLines vertBorders, int colNum)
  {
    ConvertBorderLine left = convertFromRSBorderLine(vertBorders.get(colNum));
    ConvertBorderLine right = convertFromRSBorderLine(vertBorders.get(colNum + 1));
    ConvertBorderLine top = convertFromRSBorderLine(horizBordersTop.get(colNum));
    ConvertBorderLine bottom = convertFromRSBorderLine(horizBordersBottom.get(colNum));
    ConvertCellBorder gridCell = ConvertCellBorder.create(left, right, top, bottom);
    ConvertBorderType returnValue = ConvertBorderType.createBorder(gridCell);

    ConvertBorderType returnValue_r = returnValue;
    return returnValue_r;
  }

  /// <summary>
  /// The top edge is the grid's top line for the first row and the middle line otherwise; the
  /// bottom edge is the bottom line for the last row and the middle line otherwise. A single row
  /// that is both first and last gets the top and bottom lines.
  /// </summary>
  public static ConvertBorderType createGridBodyCellBorder(RSGridBorder borders, int colNum, bool firstRow, bool lastRow)
  {
    ConvertBorderLine top;
    ConvertBorderLine bottom;
    ConvertBorderLine left;
    ConvertBorderLine right;

    if(firstRow)
    {
      top = convertFromRSBorderLine(borders.getTop().get(colNum));
    }
    else
    {
      top = convertFromRSBorderLine(borders.getMiddle().get(colNum));
    }
    left = convertFromRSBorderLine(borders.getVertical().get(colNum));
    right = convertFromRSBorderLine(borders.getVertical().get(colNum + 1));
    if(lastRow)
    {
      bottom = convertFromRSBorderLine(borders.getBottom().get(colNum));
    }
    else
    {
      bottom = convertFromRSBorderLine(borders.getMiddle().get(colNum));
    }

    ConvertBorderType returnValue = ConvertBorderType.createBorder(ConvertCellBorder.create(left, right, top, bottom));
    return returnValue;
  }
}
}
