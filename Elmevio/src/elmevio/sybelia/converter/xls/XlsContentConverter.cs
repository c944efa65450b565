/*
 * Converts report-schema content into a nested tree of convert-schema grid cells for XLS output.
 * Each content becomes a single-column grid with one row per element. Paragraphs, tables, data
 * grids and iterators each become their own inner grids, built recursively through
 * RSContentXLSWalker. Sizes are tracked in discrete units: each grid row stores how many discrete
 * rows it spans, and each column schema entry holds how many discrete columns that column spans.
 * These are taken as maxima of the nested cells through XlsHelper and updateColSchema. The mutable
 * dataContext is swapped to one array element at a time while iterators and grids repeat their
 * content, and restored afterwards.
 */
using java.lang;
using ocean.common;
using elmevio.sybelia.data;
using elmevio.convertschema;
using elmevio.reportschema.document;

namespace elmevio.sybelia.converter.xls
{
public class XlsContentConverter
{
  /// <summary>
  /// Current data scope for evaluating expressions; the iterator and grid walkers replace it per
  /// element and put the previous value back after their loops, so nested content always sees the
  /// innermost element.
  /// </summary>
  private DataContext dataContext;

  private XlsContentConverter(elmevio.sybelia.intf.types.DataMode dataMode)
  {
    this.dataContext = DataContext.create(dataMode, elmevio.sybelia.data.expr.ExprEnv.createPage(1, 1));
  }

  public static ConvertCell convertRSContentToConvertCell(RSContent content, elmevio.sybelia.intf.types.DataMode dataMode)
  {
    // A new instance per call keeps the mutable dataContext from carrying over between
    // conversions.
    XlsContentConverter converter = new XlsContentConverter(dataMode);
    return converter.RSContentXLSWalker(content);
  }

  /// <summary>
  /// Stacks the content's elements vertically: each element becomes a one-cell row whose height is
  /// its total discrete rows, and the single column is as wide as the widest element. For example,
  /// elements of widths 2 and 3 give a column schema of [3]. Empty content still yields one row
  /// holding an empty paragraph, so callers always get a grid with at least one row and a column of
  /// width at least 1.
  /// </summary>
  private ConvertCell RSContentXLSWalker(RSContent content)
  {
    int rowNum = content.getElems().size();
    ConvertGridRowArray gridRows = ConvertGridRowArray.EMPTY;
    int maxColNum = 1;
    if(rowNum == 0)
    {
      ConvertCell cell = ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("")), XlsHelper.createEmptyBorder());
      gridRows = gridRows.add(ConvertGridRow.create(ConvertCellArray.EMPTY.add(cell), XlsHelper.getTotalDiscreteRows(cell)));
    }
    else
    {
      for(int e = 0; e < rowNum; e++)
      {
        ConvertCell cell = this.RSContentElemXLSWalker(content.getElems().get(e));
        maxColNum = Math.max(maxColNum, XlsHelper.getCellDiscreteWidth(cell));
        gridRows = gridRows.add(ConvertGridRow.create(ConvertCellArray.EMPTY.add(cell), XlsHelper.getTotalDiscreteRows(cell)));
      }
    }
    ColSchema colSchema = ColSchema.EMPTY.add(maxColNum);
    ConvertCell gridCell = ConvertCell.create(ConvertCellContent.createGrid(ConvertGrid.create(gridRows, colSchema)), XlsHelper.createEmptyBorder());
    return gridCell;
  }

  /// <summary>
  /// Paragraphs, tables, grids and iterators are each converted to a nested grid and wrapped in a
  /// borderless cell. Page breaks and charts become an empty paragraph cell, and any other kind
  /// throws.
  /// </summary>
  private ConvertCell RSContentElemXLSWalker(RSContentElem elem)
  {
    ConvertCell cell;
    if (elem.isPar())
    {
      cell = ConvertCell.create(ConvertCellContent.createGrid(this.RSParXLSWalker(elem.asPar())), XlsHelper.createEmptyBorder());
    }
    else if (elem.isTable())
    {
      cell = ConvertCell.create(ConvertCellContent.createGrid(this.RSTableXLSWalker(elem.asTable())), XlsHelper.createEmptyBorder());
    }
    else if (elem.isGrid())
    {
      cell = ConvertCell.create(ConvertCellContent.createGrid(this.RSGridXLSWalker(elem.asGrid())), XlsHelper.createEmptyBorder());
    }
    else if (elem.isIter())
    {
      cell = ConvertCell.create(ConvertCellContent.createGrid(this.RSIterXLSWalker(elem.asIter())), XlsHelper.createEmptyBorder());
    }
    else
    {
      if (elem.isPageBr() || elem.isChart())
      {
        cell = ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("")), XlsHelper.createEmptyBorder());
      }
      else
      {
        throw Err.errM(elem);
      }
    }
    return cell;
  }

  /// <summary>
  /// Breaks split the paragraph into rows and horizontal tabs split it into columns. The column
  /// count is taken over the whole paragraph and every row is padded to it, which keeps
  /// updateColSchema's size check satisfied. Example: A, HTab, B, Br, C gives 2 rows and 2 columns,
  /// with rows ["A","B"] and ["C",""].
  /// </summary>
  private ConvertGrid RSParXLSWalker(RSPar par)
  {
    int rowNum = this.getParRowCount(par);
    int colNum = this.getParColCount(par);
    ColSchema colSchema = this.createEmptyColSchema(colNum);

    ConvertGridRowArray gridRows = ConvertGridRowArray.EMPTY;
    for(int i = 0; i < rowNum; i++)
    {
      ConvertGridRow gridRow = this.RSParRowXLSWalker(this.getParRow(par, i), i, colNum);
      colSchema = this.updateColSchema(colSchema, gridRow);
      gridRows = gridRows.add(gridRow);
    }

    ConvertGrid grid = ConvertGrid.create(gridRows, colSchema);
    return grid;
  }

  /// <summary>
  /// Text, expression values and non-breaking spaces accumulate in a buffer, and each tab closes
  /// the buffer into a cell; images and anchors add nothing. The row is always one discrete row
  /// high.
  /// </summary>
  private ConvertGridRow RSParRowXLSWalker(RSParElems parRow, int rowNum, int colNum)
  {
    int elemNum = parRow.size();
    int parsingRowColNum = 0;
    ConvertCellArray cellArray = ConvertCellArray.EMPTY;
    StringBuffer sb = new StringBuffer();
    for(int i = 0; i < elemNum; i++)
    {
      RSParElem elem = parRow.get(i);
      RSParElemKind kind = elem.getKind();
      if (kind.isText())
      {
        sb.append(kind.asText());
      }
      else if (kind.isExpr())
      {
        sb.append(dataContext.getValue(kind.asExpr()));
      }
      else
      {
        // Breaks cannot reach here because getParRow leaves them out of every slice.
        if (kind.isBr())
        {
          throw Err.err("Wrong ParElemKind");
        }
        if (kind.isHTab())
        {
          // A tab ends the current cell even when the buffer is empty, so two consecutive tabs
          // yield an empty cell between them.
          cellArray = cellArray.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create(sb.ToString())), XlsHelper.createEmptyBorder()));
          sb = new StringBuffer();
          parsingRowColNum++;
        }
        else if (kind.isNbsp())
        {
          sb.append(" ");
        }
        else
        {
          if (kind.isImage() || kind.isAnchor())
          {
            continue;
          }
          throw Err.errM(kind);
        }
      }
    }
    // Text after the last tab becomes a final cell only if it is non-empty; a row ending in a tab
    // gets its remaining cells from the padding loop below.
    if(sb.ToString().Length != 0)
    {
      cellArray = cellArray.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create(sb.ToString())), XlsHelper.createEmptyBorder()));
      parsingRowColNum++;
    }
    for(int ii = parsingRowColNum; ii < colNum; ii++)
    {
      cellArray = cellArray.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("")), XlsHelper.createEmptyBorder()));
    }

    ConvertGridRow gridRow = ConvertGridRow.create(cellArray, 1);
    return gridRow;
  }

  /// <summary>
  /// One row plus one per break, so a paragraph with no elements still has one row. Unknown kinds
  /// throw here, before any row is built.
  /// </summary>
  private int getParRowCount(RSPar par)
  {
    int elemNum = par.getElems().size();
    int rowNum = 1;
    for(int i = 0; i < elemNum; i++)
    {
      RSParElemKind kind = par.getElems().get(i).getKind();
      if (kind.isText() || kind.isExpr() || kind.isHTab()
          || kind.isImage() || kind.isNbsp() || kind.isAnchor())
      {
      }
      else if (kind.isBr())
      {
        rowNum++;
      }
      else
      {
        throw Err.errM(kind);
      }
    }

    int returnValue = rowNum;
    return returnValue;
  }

  /// <summary>
  /// One column plus one per tab over the whole paragraph, not per row. Tabs in different rows add
  /// up: one tab in each of two rows gives 3 columns, and both rows are padded to 3 cells.
  /// </summary>
  private int getParColCount(RSPar par)
  {
    int elemNo = par.getElems().size();
    int columnsInARow = 1;
    for(int i = 0; i < elemNo; i++)
    {
      RSParElemKind kind = par.getElems().get(i).getKind();
      if (kind.isText() || kind.isExpr() || kind.isBr()
          || kind.isImage() || kind.isNbsp() || kind.isAnchor())
      {
      }
      else if (kind.isHTab())
      {
        columnsInARow++;
      }
      else
      {
        throw Err.errM(kind);
      }
    }

    int returnValue = columnsInARow;
    return returnValue;
  }

  /// <summary>
  /// Returns the elements between the rowNum-th break and the next one, excluding the breaks
  /// themselves; index 0 is the slice before the first break. It counts breaks in rNum, copies
  /// elements only while rNum equals rowNum, and stops once rNum passes it.
  /// </summary>
  private RSParElems getParRow(RSPar par, int rowNum)
  {
    RSParElems parRow = RSParElems.EMPTY;
    RSParElems elems = par.getElems();
    int elemNum = elems.size();

    for(int rNum = 0, i = 0; i < elemNum && rNum <= rowNum; i++)
    {
      RSParElem elem = elems.get(i);
      RSParElemKind kind = elem.getKind();

      if (kind.isText() || kind.isExpr() || kind.isHTab()
        || kind.isNbsp() || kind.isImage() || kind.isAnchor())
      {
        if (rNum == rowNum)
        {
          parRow = parRow.add(elem);
        }
      }
      else if (kind.isBr())
      {
        rNum++;
      }
      else
      {
        throw Err.errM(kind);
      }
    }

    RSParElems returnValue = parRow;
    return returnValue;
  }

  /// <summary>
  /// Each table column starts at width 1 and is widened to its widest cell. Every row must have
  /// exactly as many cells as the table has columns, or updateColSchema's check fails.
  /// </summary>
  private ConvertGrid RSTableXLSWalker(RSTable table)
  {
    int rowNum = table.getRows().size();
    ColSchema colSchema = this.createEmptyColSchema(table.getCols().size());

    ConvertGridRowArray gridRows = ConvertGridRowArray.EMPTY;
    for(int rNum = 0; rNum < rowNum; rNum++)
    {
      ConvertGridRow gridRow = this.RSTableRowXLSWalker(table.getRows().get(rNum), table.getHorizBorders(), table.getVertBorders(), rNum);
      colSchema = this.updateColSchema(colSchema, gridRow);
      gridRows = gridRows.add(gridRow);
    }

    ConvertGrid grid = ConvertGrid.create(gridRows, colSchema);
    return grid;
  }

  /// <summary>
  /// Each cell's converted content gets a border built from the table's line arrays for its row and
  /// column, replacing the empty border set by the content walker. The row height is the tallest
  /// cell's discrete row count, or 0 for a row without cells.
  /// </summary>
  private ConvertGridRow RSTableRowXLSWalker(RSTableRow row, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, int rowNum)
  {
    int cellNum = row.getCells().size();
    ConvertCellArray gridCellArray = ConvertCellArray.EMPTY;
    int discreteRowNum = 0;
    for(int colNum = 0; colNum < cellNum; colNum++)
    {
      ConvertCellBorder cell = XlsHelper.createCellBorder(horizBorders, vertBorders, rowNum, colNum);
      RSCell rsCell = row.getCells().get(colNum).getCell();
      ConvertCell convertCell = this.RSTableCellXLSWalker(rsCell);
      convertCell = convertCell.setBorder(ConvertBorderType.createBorder(cell));

      discreteRowNum = Math.max(discreteRowNum, XlsHelper.getTotalDiscreteRows(convertCell));
      gridCellArray = gridCellArray.add(convertCell);
    }

    ConvertGridRow gridRow = ConvertGridRow.create(gridCellArray, discreteRowNum);
    return gridRow;
  }

  private ConvertCell RSTableCellXLSWalker(RSCell cell)
  {
    // Table cells hold full content, so conversion recurses into the content walker.
    ConvertCell cellContent = this.RSContentXLSWalker(cell.getContent());
    return cellContent;
  }

  /// <summary>
  /// Repeats the iterator's content once per element of the data array named by its base reference,
  /// with dataContext set to that element during each conversion. The result is a single-column
  /// grid with one row per element, and an empty array gives a grid with no rows. The outer context
  /// is restored afterwards so later siblings evaluate against it.
  /// </summary>
  private ConvertGrid RSIterXLSWalker(RSIter iter)
  {
    ColSchema colSchema = this.createEmptyColSchema(1);
    ConvertGridRowArray gridRows = ConvertGridRowArray.EMPTY;

    DataContext oldData = this.dataContext;
    DataContextArray newData = this.dataContext.getArray(iter.getBaseRef().getIdent());

    for (int i = 0; i < newData.size(); i++)
    {
      this.dataContext = newData.get(i);
      ConvertCell cell = this.RSContentXLSWalker(iter.getContent());
      ConvertGridRow gridRow = ConvertGridRow.create(ConvertCellArray.EMPTY.add(cell), XlsHelper.getTotalDiscreteRows(cell));
      colSchema = this.updateColSchema(colSchema, gridRow);
      gridRows = gridRows.add(gridRow);
    }

    this.dataContext = oldData;

    ConvertGrid iterGrid = ConvertGrid.create(gridRows, colSchema);
    return iterGrid;
  }

  /// <summary>
  /// Emits rows in a fixed order: normal header, page header, one detail row per element of the
  /// grid's data array, page footer, then normal footer. Absent sections are skipped, and every row
  /// must have as many cells as the grid has columns.
  /// </summary>
  private ConvertGrid RSGridXLSWalker(RSGrid grid)
  {
    int colNum = grid.getColumns().size();
    ColSchema colSchema = this.createEmptyColSchema(colNum);
    ConvertGridRowArray rsGridRow = ConvertGridRowArray.EMPTY;

    RSGridHeader normalHeader = grid.tryGetNormalHeader();
    if(normalHeader != null)
    {
      ConvertGridRow gridRow = this.RSGridHeaderXLSWalker(normalHeader, grid.getBorder().getTop(), true);
      colSchema = this.updateColSchema(colSchema, gridRow);
      rsGridRow = rsGridRow.add(gridRow);
    }

    RSGridPageHeader pageHeader = grid.tryGetPageHeader();
    if(pageHeader != null)
    {
      DataContext oldData = this.dataContext;
      // The page header and page footer are converted in a context that has folio rows set from
      // the array size and the grid's iterator ident; the previous context is put back right
      // after.
      this.walkIntoPageHeader(grid);

      ConvertGridRow gridRow = this.RSGridHeaderXLSWalker(pageHeader.getHeader(), grid.getBorder().getTop(), true);
      colSchema = this.updateColSchema(colSchema, gridRow);
      rsGridRow = rsGridRow.add(gridRow);

      this.walkOutOfPageHeader(oldData);
    }

    DataContext oldContext = this.dataContext;
    DataContextArray newContext = this.dataContext.getArray(grid.getBaseRef().getIdent());
    int detailNum = newContext.size();
    for(int i = 0; i < detailNum; i++)
    {
      this.dataContext = newContext.get(i);
      // The last-row flag lets the detail walker pick the bottom border lines; with a single
      // element, index 0 is both first and last.
      ConvertGridRow gridRow = this.RSGridDetailXLSWalker(grid, i, i == (detailNum - 1));
      colSchema = this.updateColSchema(colSchema, gridRow);
      rsGridRow = rsGridRow.add(gridRow);
    }

    this.dataContext = oldContext;

    RSGridPageHeader pageFooter = grid.tryGetPageFooter();
    if(pageFooter != null)
    {
      DataContext oldData = this.dataContext;
      this.walkIntoPageHeader(grid);

      ConvertGridRow gridRow = this.RSGridHeaderXLSWalker(pageFooter.getHeader(), grid.getBorder().getBottom(), false);
      colSchema = this.updateColSchema(colSchema, gridRow);
      rsGridRow = rsGridRow.add(gridRow);

      this.walkOutOfPageHeader(oldData);
    }

    RSGridHeader normalFooter = grid.tryGetNormalFooter();
    if(normalFooter != null)
    {
      ConvertGridRow gridRow = this.RSGridHeaderXLSWalker(normalFooter, grid.getBorder().getBottom(), false);
      colSchema = this.updateColSchema(colSchema, gridRow);
      rsGridRow = rsGridRow.add(gridRow);
    }

    ConvertGrid gridNew = ConvertGrid.create(rsGridRow, colSchema);
    return gridNew;
  }

  /// <summary>
  /// Converts one data element into a row with one cell per grid column. Row 0 and the last row
  /// take their outer edges from the grid's top and bottom lines. Row 1, unless it is last, takes
  /// middle lines on both edges. Rows from index 2 that are not last use the generic detail border
  /// type. discreteColNum holds the tallest cell's discrete row count.
  /// </summary>
  private ConvertGridRow RSGridDetailXLSWalker(RSGrid grid, int row, bool lastRow)
  {
    RSGridColumns detail = grid.getColumns();
    int colNum = detail.size();
    ConvertCellArray rsGridCell = ConvertCellArray.EMPTY;
    int discreteColNum = 0;
    for (int i = 0; i < colNum; i++)
    {
      ConvertCell cell = this.RSContentXLSWalker(detail.get(i).getDetail().getContent());

      if ((row > 1) && !lastRow)
      {
        cell = cell.setBorder(ConvertBorderType.createDetail());
      }
      else
      {
        cell = cell.setBorder(XlsHelper.createGridBodyCellBorder(grid.getBorder(), i, row == 0, lastRow));
      }

      discreteColNum = Math.max(discreteColNum, XlsHelper.getTotalDiscreteRows(cell));
      rsGridCell = rsGridCell.add(cell);
    }

    ConvertGridRow gridRow = ConvertGridRow.create(rsGridCell, discreteColNum);
    return gridRow;
  }

  /// <summary>
  /// For a header, each cell's top line comes from the section's own horizontal lines and its
  /// bottom from the body's top lines passed in. For a footer, the body's bottom lines form the top
  /// and the section's lines the bottom.
  /// </summary>
  private ConvertGridRow RSGridHeaderXLSWalker(RSGridHeader header, RSBorderLines bodyLines, bool isHeader)
  {
    RSCells headerCells = header.getCells();
    int colNum = headerCells.size();
    ConvertCellArray cellArray = ConvertCellArray.EMPTY;
    int discreteColNum = 0;
    for (int i = 0; i < colNum; i++)
    {
      ConvertCell cell = this.RSContentXLSWalker(headerCells.get(i).getContent());
      discreteColNum = Math.max(discreteColNum, XlsHelper.getTotalDiscreteRows(cell));
      if(isHeader)
      {
        cell = cell.setBorder(XlsHelper.createHeaderFooterCellBorder(header.getHorizBorders(), bodyLines, header.getVertBorders(), i));
      }
      else
      {
        cell = cell.setBorder(XlsHelper.createHeaderFooterCellBorder(bodyLines, header.getHorizBorders(), header.getVertBorders(), i));
      }
      cellArray = cellArray.add(cell);
    }

    ConvertGridRow gridRow = ConvertGridRow.create(cellArray, discreteColNum);
    return gridRow;
  }

  /// <summary>
  /// Returns a schema of cols entries, each of width 1; 0 gives an empty schema.
  /// </summary>
  private ColSchema createEmptyColSchema(int cols)
  {
    ColSchema colSchema = ColSchema.EMPTY;
    for(int i = 0; i < cols; i++)
    {
      colSchema = colSchema.add(1);
    }

    ColSchema returnValue = colSchema;
    return returnValue;
  }

  /// <summary>
  /// Widens each column to the discrete width of the row's cell in it and never narrows, so calling
  /// it on every row yields per-column maxima. Example: [1, 2] with cell widths [3, 1] becomes [3,
  /// 2]. The row must have exactly one cell per schema entry.
  /// </summary>
  private ColSchema updateColSchema(ColSchema colSchema, ConvertGridRow row)
  {
    Err.ensure(colSchema.size() == row.getCells().size());

    for(int i = 0; i < colSchema.size(); i++)
    {
      int npCount = XlsHelper.getCellDiscreteWidth(row.getCells().get(i));
      if(colSchema.get(i) < npCount)
      {
        colSchema = colSchema.put(i, npCount);
      }
    }

    ColSchema returnValue = colSchema;
    return returnValue;
  }

  private void walkOutOfPageHeader(DataContext oldData)
  {
    this.dataContext = oldData;
  }

  /// <summary>
  /// Sets folio rows in the environment from the size of the grid's data array, then records the
  /// grid's base ident as the iterator ident. Callers restore the saved context with
  /// walkOutOfPageHeader.
  /// </summary>
  private void walkIntoPageHeader(RSGrid grid)
  {
    int pageSize = this.dataContext.getArray(grid.getBaseRef().getIdent()).size();
    this.dataContext = this.dataContext.setEnv(this.dataContext.getEnv().setFolioRows(true, pageSize, -1));
    this.dataContext = this.dataContext.setGridIterIdent(grid.getBaseRef().getIdent());
  }
}
}
