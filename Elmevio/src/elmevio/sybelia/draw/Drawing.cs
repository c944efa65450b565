/*
 * Turns one laid-out page plus the editor's caret, visible selections, drag feedback and chart
 * element pointer into a render-schema page of draw commands, selection rectangles and an optional
 * caret marker. The static entry points build a one-shot Drawing that holds the layout, text
 * metrics and display flags. doDrawPage then resolves the caret into a report-schema selection,
 * picks either a caret marker or a selection-end marker, and hands off to drawOnePage. drawOnePage
 * feeds a DrawingAccumulator in a fixed sequence: region backgrounds, variable highlight, other
 * visible selections, page content, borders, then drag feedback. The nested PageDrawing maps
 * content pointers to layout regions and delegates to per-kind selection drawers, while Pnt and
 * VLine carry coordinates from the table and grid lookups to the line builders.
 */
namespace elmevio.sybelia.draw {
public class Drawing {
  private const bool DEBUG_CARETPOS = false;
  /// <summary>
  /// Text metrics handed to the caret locator whenever a caret coordinate has to be measured.
  /// </summary>
  private readonly elmevio.sybelia.common.TextMetrics tm;
  /// <summary>
  /// The laid-out page every lookup reads from: page size, margins, the report DOM behind it, and
  /// the content regions.
  /// </summary>
  private readonly elmevio.sybelia.ldom.intf.LDOM.LPageObj layt;
  /// <summary>
  /// Together with showTableLines, forwarded through mkDrawParams to RegionDraw for page content
  /// and borders.
  /// </summary>
  private readonly bool showSpecialSigns;
  private readonly bool showTableLines;
  /// <summary>
  /// When true, every variable on the page is highlighted. When false, only the one at a plain
  /// caret is highlighted (see tryDrawVarSelection).
  /// </summary>
  private readonly bool showAllVariables;
  /// <summary>
  /// Chooses the DisplayMode for background and content drawing: header/footer mode when true, main
  /// content otherwise.
  /// </summary>
  private readonly bool editHeaderFooter;

  /// <summary>
  /// Private, so instances come only from the static entry points. Each holds the settings for a
  /// single draw call and is then discarded.
  /// </summary>
  private Drawing(elmevio.sybelia.ldom.intf.LDOM.LPageObj layt, elmevio.sybelia.common.TextMetrics tm, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter) {
    this.layt = layt;
    this.showSpecialSigns = showSpecialSigns;
    this.showTableLines = showTableLines;
    this.showAllVariables = showAllVariables;
    this.editHeaderFooter = editHeaderFooter;
    this.tm = tm;
  }

  /// <summary>
  /// Builds a Drawing for this call and returns the single drawn page. pageNr is passed along to
  /// the caret coordinate lookups.
  /// </summary>
  public static elmevio.renderschema.RenderDocPage drawPage(elmevio.sybelia.ldom.intf.LDOM.LPageObj layt, elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.intf.types.VisibleSelections vSel, elmevio.sybelia.intf.types.DragVis drag, elmevio.sybelia.common.TextMetrics tm, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    Drawing d = new Drawing(layt, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter);
    elmevio.renderschema.RenderDocPage res = d.doDrawPage(caret, vSel, drag, pageNr, chartElemPtr);
    return res;
  }

  /// <summary>
  /// Like drawPage, but wraps the drawn page into a RenderDoc together with the layout's page
  /// dimensions. pagesCount and pageNr are recorded, yet the document holds just this one page.
  /// </summary>
  public static elmevio.renderschema.RenderDoc drawDoc(elmevio.sybelia.ldom.intf.LDOM.LPageObj layt, elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.intf.types.VisibleSelections vSel, elmevio.sybelia.intf.types.DragVis drag, elmevio.sybelia.common.TextMetrics tm, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, int pagesCount, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    Drawing d = new Drawing(layt, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter);
    elmevio.renderschema.RenderDoc res = d.doDrawDoc(caret, vSel, drag, pageNr, pagesCount, chartElemPtr);
    return res;
  }

  /// <summary>
  /// Returns only the selection rectangles for the caret, with no draw commands. A plain caret or
  /// an iteration selection makes tryDrawSelection return null, which becomes an empty
  /// SelectionArea so callers never receive null.
  /// </summary>
  public static elmevio.renderschema.SelectionArea getSelectionArea(elmevio.sybelia.ldom.intf.LDOM.LPageObj layt, elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.common.TextMetrics tm) {
    elmevio.reportschema.selAndPtrs.RSSel sel = getSel(layt, caret);
    elmevio.renderschema.SelectionArea r = new Drawing.PageDrawing(layt, tm).tryDrawSelection(sel);
    elmevio.renderschema.SelectionArea res = r == null ? new elmevio.renderschema.SelectionArea() : r;
    return res;
  }

  private elmevio.renderschema.RenderDoc doDrawDoc(elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.intf.types.VisibleSelections vSel, elmevio.sybelia.intf.types.DragVis drag, int pageNr, int pagesCount, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    elmevio.renderschema.RenderDocPage page = this.doDrawPage(caret, vSel, drag, pageNr, chartElemPtr);
    // EMPTY.add(page) yields a page list of exactly one entry; the document dimensions come from
    // the layout via getRenderDocDim.
    elmevio.renderschema.RenderDoc res = elmevio.renderschema.RenderDoc.create(elmevio.renderschema.RenderDocPages.EMPTY.add(page), this.getRenderDocDim(), pagesCount, pageNr);
    return res;
  }

  /// <summary>
  /// Decides which marker accompanies the page. A caret-type marker appears only when no drag is
  /// active and the selection is a plain caret; every other case asks for a selection-type marker
  /// located at the caret's end.
  /// </summary>
  private elmevio.renderschema.RenderDocPage doDrawPage(elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.intf.types.VisibleSelections vSel, elmevio.sybelia.intf.types.DragVis drag, int pageNr, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    elmevio.renderschema.RenderCaret renderCaretOrNull = null;
    elmevio.reportschema.selAndPtrs.RSSel sel = getSel(layt, caret);
    elmevio.renderschema.CaretCoord coord = this.tryFindCaretCoord(sel, pageNr);
    elmevio.renderschema.CaretType typ;
    // During any drag, even a plain caret falls into the else branch. Trace: drag is a VLine and
    // sel is a caret, so tryFindSelCoord sees a non-null RSCaret and returns null, and no caret is
    // rendered. For a normal selection with no drag, tryGetCaretSel gives null, so the same branch
    // locates the caret end.
    if (isNoneDrag(drag) && tryGetCaretSel(sel) != null) {
      coord = this.tryFindCaretCoord(sel, pageNr);
      typ = elmevio.renderschema.CaretType.createCaret();
    } else {
      coord = this.tryFindSelCoord(caret, sel, pageNr);
      typ = elmevio.renderschema.CaretType.createSel();
    }
    // If the locator finds no coordinate, renderCaretOrNull stays null and the page is drawn
    // without a caret marker.
    if (coord != null) {
      renderCaretOrNull = elmevio.renderschema.RenderCaret.create(coord, typ);
    }
    elmevio.renderschema.RenderDocPage res = this.drawOnePage(sel, vSel, caret, drag, renderCaretOrNull, chartElemPtr);
    return res;
  }

  /// <summary>
  /// Returns null for any selection that is not a plain caret. Otherwise it asks CaretCoordLocator
  /// with the flag set to false, whereas tryFindSelCoord passes true.
  /// </summary>
  private elmevio.renderschema.CaretCoord tryFindCaretCoord(elmevio.reportschema.selAndPtrs.RSSel sel, int pageNr) {
    elmevio.reportschema.selAndPtrs.RSCaret s = tryGetCaretSel(sel);
    elmevio.renderschema.CaretCoord res = s == null ? null : elmevio.sybelia.caret.locator.CaretCoordLocator.tryFindCaretCoord(layt, s, false, tm);
    return res;
  }

  /// <summary>
  /// The mirror image of tryFindCaretCoord: it gives null exactly when the selection is a plain
  /// caret, and otherwise locates caret.getEnd() with the flag set to true.
  /// </summary>
  private elmevio.renderschema.CaretCoord tryFindSelCoord(elmevio.sybelia.intf.types.CaretPos caret, elmevio.reportschema.selAndPtrs.RSSel sel, int pageNr) {
    elmevio.reportschema.selAndPtrs.RSCaret s = tryGetCaretSel(sel);
    elmevio.renderschema.CaretCoord res = s != null ? null : elmevio.sybelia.caret.locator.CaretCoordLocator.tryFindCaretCoord(layt, caret.getEnd(), true, tm);
    return res;
  }

  /// <summary>
  /// Page width, height, orientation and margin are taken directly from the layout and combined by
  /// RenderDocHelper.
  /// </summary>
  private elmevio.renderschema.RenderDocDim getRenderDocDim() {
    elmevio.renderschema.RenderDocDim res = RenderDocHelper.createRenderDocDim(layt.getPageWidth(), layt.getPageHeight(), layt.getPageOrient(), layt.getMargin());
    return res;
  }

  /// <summary>
  /// Converts each of the four margin lengths to logical pixels separately; the arguments are
  /// ordered left, right, top, bottom.
  /// </summary>
  private elmevio.renderschema.RenderPageMargin getMargin(elmevio.reportschema.document.RSMargin margin) {
    elmevio.renderschema.RenderPageMargin res = elmevio.renderschema.RenderPageMargin.create(this.toLogPx(margin.getLeft()), this.toLogPx(margin.getRight()), this.toLogPx(margin.getTop()), this.toLogPx(margin.getBottom()));
    return res;
  }

  private long toLogPx(elmevio.reportschema.@base.Length length) {
    long res = elmevio.reportschema.@base.LengthHelper.calcLogPx(length);
    return res;
  }

  /// <summary>
  /// Maps an editor CaretPos to a report-schema selection against the layout's report DOM. It is
  /// used both for the main caret and for each visible selection.
  /// </summary>
  private static elmevio.reportschema.selAndPtrs.RSSel getSel(elmevio.sybelia.ldom.intf.LDOM.LPageObj layt, elmevio.sybelia.intf.types.CaretPos caret) {
    elmevio.reportschema.selAndPtrs.RSSel res = elmevio.sybelia.caret.sel.CaretSelection.getRSSel(layt.getRdom(), caret);
    return res;
  }

  /// <summary>
  /// Builds the page in layers. The command list comes from the accumulator, while the main
  /// selection and the chart selection come back as rectangles beside it rather than as commands.
  /// </summary>
  private elmevio.renderschema.RenderDocPage drawOnePage(elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.sybelia.intf.types.VisibleSelections vSel, elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.intf.types.DragVis drag, elmevio.renderschema.RenderCaret renderCaretOrNull, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    Drawing.PageDrawing pd = new Drawing.PageDrawing(layt, tm);
    // Computed up front but only appended to the returned selection rectangles at the end; it
    // never enters the accumulator.
    elmevio.renderschema.SelectionArea chartAreas = this.drawChartSelection(chartElemPtr);
    elmevio.sybelia.draw_utils.DrawingAccumulator acc = new elmevio.sybelia.draw_utils.DrawingAccumulator();
    // Region backgrounds go into the accumulator first, ahead of every fill, content and feedback
    // command added below.
    elmevio.sybelia.draw.RegionDraw.drawBackgrounds(layt, this.mkDrawMode(), acc);
    elmevio.renderschema.SelectionArea varSelR = pd.tryDrawVarSelection(sel, showAllVariables);
    // A null highlight is replaced by an empty area, so addGrayBackground simply loops zero times.
    elmevio.renderschema.SelectionArea varSel = varSelR == null ? new elmevio.renderschema.SelectionArea() : varSelR;
    Drawing.addGrayBackground(acc, varSel);
    elmevio.renderschema.SelectionArea visibles = new elmevio.renderschema.SelectionArea();
    elmevio.sybelia.intf.types.CaretPosArray visSel = vSel.getSel();
    // Each visible selection is resolved and measured on its own, then concatenated. A caret entry
    // contributes nothing because tryDrawSelection returns null for carets.
    for (int i = 0; i < visSel.size(); i++) {
      elmevio.reportschema.selAndPtrs.RSSel visSel_i = getSel(layt, visSel.@get(i));
      elmevio.renderschema.SelectionArea selm = this.drawSelectionMarkings(pd, visSel_i, tm);
      visibles = visibles.concat(selm);
    }
    Drawing.addSelectionBackground(acc, visibles);
    // Page content is drawn without backgrounds, since those were already added, and then borders
    // follow. Both calls receive the same freshly built DrawParams.
    elmevio.sybelia.draw.RegionDraw.drawPageNoBg(layt, this.mkDrawParams(), acc);
    elmevio.sybelia.draw.RegionDraw.drawPageBorders(layt, this.mkDrawParams(), acc);
    // The main selection is not turned into background commands here; its rectangles are returned
    // in the page's selection list.
    elmevio.renderschema.SelectionArea selections = this.drawSelMarkings(pd, sel, caret, tm);
    // Drag feedback is added last, after the content and borders.
    pd.drawDragVis(drag, acc);
    selections = selections.concat(chartAreas);
    // dispose() hands over the accumulated commands. The third argument is always an empty
    // SelectionArea in this code.
    elmevio.renderschema.RenderDocPage res = elmevio.renderschema.RenderDocPage.create(acc.dispose(), selections, new elmevio.renderschema.SelectionArea(), renderCaretOrNull);
    return res;
  }

  /// <summary>
  /// Bundles the two visibility flags with the current display mode for RegionDraw.
  /// </summary>
  private elmevio.sybelia.impltypes.DrawParams mkDrawParams() {
    elmevio.sybelia.impltypes.DrawParams res = elmevio.sybelia.impltypes.DrawParams.create(showSpecialSigns, showTableLines, this.mkDrawMode());
    return res;
  }

  private elmevio.sybelia.impltypes.DisplayMode mkDrawMode() {
    elmevio.sybelia.impltypes.DisplayMode res = editHeaderFooter ? elmevio.sybelia.impltypes.DisplayMode.createHeaderFooter() : elmevio.sybelia.impltypes.DisplayMode.createMainContent();
    return res;
  }

  /// <summary>
  /// The result depends only on pd.tryDrawSelection(sel), with null mapped to an empty area; caret
  /// and tm do not influence it.
  /// </summary>
  private elmevio.renderschema.SelectionArea drawSelMarkings(Drawing.PageDrawing pd, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.sybelia.intf.types.CaretPos caret, elmevio.sybelia.common.TextMetrics tm) {
    elmevio.renderschema.SelectionArea selectionsR = pd.tryDrawSelection(sel);
    elmevio.renderschema.SelectionArea selections = selectionsR == null ? new elmevio.renderschema.SelectionArea() : selectionsR;
    elmevio.renderschema.SelectionArea res = selections;
    return res;
  }

  /// <summary>
  /// Same null-to-empty mapping as drawSelMarkings, used for each entry of the visible selections.
  /// </summary>
  private elmevio.renderschema.SelectionArea drawSelectionMarkings(Drawing.PageDrawing pd, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.sybelia.common.TextMetrics tm) {
    elmevio.renderschema.SelectionArea selectionsR = pd.tryDrawSelection(sel);
    elmevio.renderschema.SelectionArea selections = selectionsR == null ? new elmevio.renderschema.SelectionArea() : selectionsR;
    elmevio.renderschema.SelectionArea res = selections;
    return res;
  }

  /// <summary>
  /// Adds one background-rectangle command per rectangle, all with the same fixed fill color, for
  /// the variable highlight.
  /// </summary>
  private static void addGrayBackground(elmevio.sybelia.draw_utils.DrawingAccumulator acc, elmevio.renderschema.SelectionArea rects) {
    for (int i = 0; i < rects.size(); i++) {
      acc.add(elmevio.renderschema.DrawCmd.createBgRect(elmevio.renderschema.DrawBgRect.create(rects.@get(i), "#b6caea")));
    }
  }

  /// <summary>
  /// Same as addGrayBackground but with a different fixed fill color, applied to the visible
  /// selections.
  /// </summary>
  private static void addSelectionBackground(elmevio.sybelia.draw_utils.DrawingAccumulator acc, elmevio.renderschema.SelectionArea rects) {
    for (int i = 0; i < rects.size(); i++) {
      acc.add(elmevio.renderschema.DrawCmd.createBgRect(elmevio.renderschema.DrawBgRect.create(rects.@get(i), "#e8dafe")));
    }
  }

  /// <summary>
  /// Outlines a rectangle with four solid black 1.5pt lines. Example: x=10, y=20, w=100, h=50 gives
  /// top (10,20)-(110,20), bottom (10,70)-(110,70), left (10,20)-(10,70) and right
  /// (110,20)-(110,70).
  /// </summary>
  private static void mkRect(long x, long y, long w, long h, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
    elmevio.renderschema.LineStyle solid = elmevio.renderschema.LineStyle.createSolid();
    long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.5));
    string color = "#000000";
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y, x + w, y, solid, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y + h, x + w, y + h, solid, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y, x, y + h, solid, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x + w, y, x + w, y + h, solid, lw, color)));
  }

  /// <summary>
  /// Draws an X centred on (x,y) from two solid 1.5pt diagonals, each reaching 6pt out along both
  /// axes, so the mark spans 12pt square.
  /// </summary>
  private static void mkCross(long x, long y, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
    elmevio.renderschema.LineStyle solid = elmevio.renderschema.LineStyle.createSolid();
    long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.5));
    long s = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(6.0));
    string color = "#000000";
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x - s, y - s, x + s, y + s, solid, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x - s, y + s, x + s, y - s, solid, lw, color)));
  }

  /// <summary>
  /// Returns the command instead of adding it, so callers add it themselves. The line runs from y
  /// down to y+h.
  /// </summary>
  private static elmevio.renderschema.DrawCmd mkVLine(long x, long y, long h) {
    elmevio.renderschema.LineStyle solid = elmevio.renderschema.LineStyle.createSolid();
    long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.5));
    string color = "#000000";
    elmevio.renderschema.DrawCmd res = elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y, x, y + h, solid, lw, color));
    return res;
  }

  /// <summary>
  /// Dashed 1.5pt outline of the given rectangle, drawn as left, top, right, bottom edges; used for
  /// the source column of a grid column move.
  /// </summary>
  private static void drawGridColSrc(elmevio.sybelia.sybelia_doc.Rect rect, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
    elmevio.renderschema.LineStyle dashed = elmevio.renderschema.LineStyle.createDashed();
    long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.5));
    string color = "#80c0ff";
    long x = rect.getX();
    long y = rect.getY();
    long w = rect.getW();
    long h = rect.getH();
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y, x, y + h, dashed, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y, x + w, y, dashed, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x + w, y, x + w, y + h, dashed, lw, color)));
    acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, y + h, x + w, y + h, dashed, lw, color)));
  }

  /// <summary>
  /// Finds the corner point at grid intersection (col,row) using any cell touching it: the top-left
  /// of cell (row,col), the bottom-right of (row-1,col-1), the top-right of (row,col-1) or the
  /// bottom-left of (row-1,col). The first cell in table order that matches wins. Example: row=2,
  /// col=3 matched by the cell at r=1, c=2 yields (x+w, y+h). Returns null when no cell touches
  /// that intersection.
  /// </summary>
  private static Drawing.Pnt tryFindTableCross(elmevio.sybelia.ldom.intf.LDOM.TableRegion table, int col, int row) {
    for (int i = 0; i < table.size(); i++) {
      elmevio.sybelia.ldom.intf.LDOM.TCellRegion cell = table.getCell(i);
      int r = cell.getRgn().getRow();
      int c = cell.getRgn().getCol();
      elmevio.sybelia.sybelia_doc.Rect rect = cell.getRect();
      long x = rect.getX();
      long y = rect.getY();
      long w = rect.getW();
      long h = rect.getH();
      if (r == row && c == col) {
        return new Drawing.Pnt(x, y);
      } else if (r + 1 == row && c + 1 == col) {
        return new Drawing.Pnt(x + w, y + h);
      } else if (r == row && c + 1 == col) {
        return new Drawing.Pnt(x + w, y);
      } else if (r + 1 == row && c == col) {
        return new Drawing.Pnt(x, y + h);
      }
    }
    return null;
  }

  /// <summary>
  /// Finds the vertical boundary at column index col within one row: the left edge of cell
  /// (row,col) or the right edge of cell (row,col-1), with that cell's height. The second case lets
  /// col equal the column count and still hit the last cell's right edge.
  /// </summary>
  private static Drawing.VLine tryFindTableVLine(elmevio.sybelia.ldom.intf.LDOM.TableRegion table, int col, int row) {
    for (int i = 0; i < table.size(); i++) {
      elmevio.sybelia.ldom.intf.LDOM.TCellRegion cell = table.getCell(i);
      int r = cell.getRgn().getRow();
      int c = cell.getRgn().getCol();
      elmevio.sybelia.sybelia_doc.Rect rect = cell.getRect();
      long x = rect.getX();
      long y = rect.getY();
      long w = rect.getW();
      long h = rect.getH();
      if (r == row && c == col) {
        return new Drawing.VLine(x, y, h);
      } else if (r == row && c + 1 == col) {
        return new Drawing.VLine(x + w, y, h);
      }
    }
    return null;
  }

  /// <summary>
  /// Only the column matters here. The line takes the x from the matching cell's left edge, or from
  /// the right edge of column col-1, but its y and height from the whole grid, so it spans the
  /// grid's full height.
  /// </summary>
  private static Drawing.VLine tryFindGridVLine(elmevio.sybelia.ldom.intf.LDOM.GridRegion grid, int col) {
    elmevio.sybelia.sybelia_doc.Rect gRect = grid.getRect();
    long gY = gRect.getY();
    long gH = gRect.getH();
    for (int i = 0; i < grid.size(); i++) {
      elmevio.sybelia.ldom.intf.LDOM.GCellRegion cell = grid.getCell(i);
      int c = cell.getRgn().getCol();
      elmevio.sybelia.sybelia_doc.Rect rect = cell.getRect();
      long x = rect.getX();
      long w = rect.getW();
      if (c == col) {
        return new Drawing.VLine(x, gY, gH);
      } else if (c + 1 == col) {
        return new Drawing.VLine(x + w, gY, gH);
      }
    }
    return null;
  }

  /// <summary>
  /// Combines the first matching cell's x and width with the grid's full vertical extent. Returns
  /// null when no cell lies in that column.
  /// </summary>
  private static elmevio.sybelia.sybelia_doc.Rect tryFindGridColRect(elmevio.sybelia.ldom.intf.LDOM.GridRegion grid, int col) {
    elmevio.sybelia.sybelia_doc.Rect gRect = grid.getRect();
    long gY = gRect.getY();
    long gH = gRect.getH();
    for (int i = 0; i < grid.size(); i++) {
      elmevio.sybelia.ldom.intf.LDOM.GCellRegion cell = grid.getCell(i);
      int c = cell.getRgn().getCol();
      elmevio.sybelia.sybelia_doc.Rect rect = cell.getRect();
      long x = rect.getX();
      long w = rect.getW();
      if (c == col) {
        return elmevio.sybelia.sybelia_doc.Rect.create(x, gY, w, gH);
      }
    }
    return null;
  }

  /// <summary>
  /// Yields the caret only for a plain caret selection; normal, grid, table and iteration
  /// selections give null. Any other kind throws with the selection attached.
  /// </summary>
  private static elmevio.reportschema.selAndPtrs.RSCaret tryGetCaretSel(elmevio.reportschema.selAndPtrs.RSSel sel) {
    elmevio.reportschema.selAndPtrs.RSCaret res;
    if (sel.isCaret()) {
      res = sel.asCaret();
    } else if (sel.isNormal()) {
      res = null;
    } else if (sel.isGrid()) {
      res = null;
    } else if (sel.isTable()) {
      res = null;
    } else if (sel.isIter()) {
      res = null;
    } else {
      throw ocean.common.Err.errM(sel);
    }
    return res;
  }

  /// <summary>
  /// True only for the none kind; the four known drag kinds give false, and an unrecognised kind
  /// throws with the drag attached.
  /// </summary>
  private static bool isNoneDrag(elmevio.sybelia.intf.types.DragVis drag) {
    bool res;
    if (drag.isNone()) {
      res = true;
    } else if (drag.isVLine()) {
      res = false;
    } else if (drag.isDropTarget()) {
      res = false;
    } else if (drag.isGridColMove()) {
      res = false;
    } else if (drag.isChartMoveVis()) {
      res = false;
    } else {
      throw elmevio.sybelia.common.SybeliaErr.errM(drag);
    }
    return res;
  }

  /// <summary>
  /// Produces selection rectangles for a chart element pointer using a PageDrawing of its own. A
  /// pointer to a chart that is not found on this page, or the none pointer, gives EMPTY; any other
  /// pointer kind throws.
  /// </summary>
  private elmevio.renderschema.SelectionArea drawChartSelection(elmevio.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
    Drawing.PageDrawing pd = new Drawing.PageDrawing(layt, tm);
    elmevio.renderschema.SelectionArea res = null;
    if (chartElemPtr.isChartElemPlace()) {
      elmevio.reportschema.selAndPtrs.RSChartElemPlace place = chartElemPtr.asChartElemPlace();
      // The chart pointer inside the place is resolved against this page's regions; the element
      // pointer then selects the part of the chart to mark.
      elmevio.sybelia.ldom.intf.LDOM.ChartRegion table = pd.tryFindChartRegion(chartElemPtr.asChartElemPlace().getChartPtr());
      if (table != null) {
        res = elmevio.sybelia.chart.draw.SelectionDrawer.makeSelection(table.getVChartRgn(), place.getChartElemPtr());
      } else if (table == null) {
        res = elmevio.renderschema.SelectionArea.EMPTY;
      } else {
        res = elmevio.renderschema.SelectionArea.EMPTY;
      }
    } else if (chartElemPtr.isNone()) {
      res = elmevio.renderschema.SelectionArea.EMPTY;
    } else {
      throw ocean.common.Err.errM(chartElemPtr);
    }
    return res;
  }

  /// <summary>
  /// Page-bound helper that resolves report pointers to layout regions on this page and draws drag
  /// and drop feedback. The constant color is used for the dashed drag line and the dashed drag
  /// square.
  /// </summary>
  private sealed class PageDrawing {
    private readonly elmevio.sybelia.ldom.intf.LDOM.LPageObj page;
    private readonly elmevio.sybelia.common.TextMetrics tm;
    private const string color = "#404040";

    public PageDrawing(elmevio.sybelia.ldom.intf.LDOM.LPageObj page, elmevio.sybelia.common.TextMetrics tm) {
      this.page = page;
      this.tm = tm;
    }

    /// <summary>
    /// Dispatches on the drag kind. The none kind draws nothing, and a chart move draws its square
    /// only when the chart's region is found on this page. Any other kind throws.
    /// </summary>
    public void drawDragVis(elmevio.sybelia.intf.types.DragVis drag, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      if (drag.isNone()) {
      } else if (drag.isVLine()) {
        this.drawDragVLine(drag.asVLine(), acc);
      } else if (drag.isDropTarget()) {
        this.drawDragDropTarget(drag.asDropTarget(), acc);
      } else if (drag.isGridColMove()) {
        this.drawDragGridColMoveTarget(drag.asGridColMove(), acc);
      } else if (drag.isChartMoveVis()) {
        if (tryFindChartRegion(drag.asChartMoveVis().getChartPtr()) != null) {
          this.drawDragSquare(drag.asChartMoveVis().getObjectSize(), acc);
        }
      } else {
        throw elmevio.sybelia.common.SybeliaErr.err();
      }
    }

    /// <summary>
    /// Dashed 1pt rectangle whose opposite corners are the object's left and right corners. The
    /// four lines are top at the left corner's y, left at its x, bottom at the right corner's y,
    /// and right at the right corner's x.
    /// </summary>
    private void drawDragSquare(elmevio.sybelia.intf.types.ObjectSize size, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.renderschema.LineStyle dashed = elmevio.renderschema.LineStyle.createDashed();
      long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.0));
      acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getLeftCorner().getY(), size.getRightCorner().getX(), size.getLeftCorner().getY(), dashed, lw, color)));
      acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getLeftCorner().getY(), size.getLeftCorner().getX(), size.getRightCorner().getY(), dashed, lw, color)));
      acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getRightCorner().getY(), size.getRightCorner().getX(), size.getRightCorner().getY(), dashed, lw, color)));
      acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(size.getRightCorner().getX(), size.getLeftCorner().getY(), size.getRightCorner().getX(), size.getRightCorner().getY(), dashed, lw, color)));
    }

    /// <summary>
    /// Chooses the drop indicator by place kind: caret line, grid column line, table cross, table
    /// column line or chart frame. An unknown kind throws.
    /// </summary>
    private void drawDragDropTarget(elmevio.reportschema.selAndPtrs.RSPlace place, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      if (place.isCaret()) {
        this.drawExtDropCaret(place.asCaret(), acc);
      } else if (place.isGridVLine()) {
        this.drawExtDropGridVLine(place.asGridVLine(), acc);
      } else if (place.isTableCross()) {
        this.drawExtDropTableCross(place.asTableCross(), acc);
      } else if (place.isTableVLine()) {
        this.drawExtDropTableVLine(place.asTableVLine(), acc);
      } else if (place.isChart()) {
        this.drawExtDropChartRect(place.asChart(), acc);
      } else {
        throw elmevio.sybelia.common.SybeliaErr.err();
      }
    }

    /// <summary>
    /// Frames the target chart's full region with the solid black outline from mkRect, or draws
    /// nothing if the chart is not on this page.
    /// </summary>
    private void drawExtDropChartRect(elmevio.reportschema.selAndPtrs.RSChartPlace place, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.sybelia.ldom.intf.LDOM.ChartRegion chart = tryFindChartRegion(place.getChartPtr());
      if (chart == null) {
        return;
      }
      elmevio.sybelia.sybelia_doc.Rect rect = chart.getRect();
      Drawing.mkRect(rect.getX(), rect.getY(), rect.getW(), rect.getH(), acc);
    }

    /// <summary>
    /// Looks up the content element by container and position on this page. It returns null when
    /// nothing is found or the region found is not a chart.
    /// </summary>
    public elmevio.sybelia.ldom.intf.LDOM.ChartRegion tryFindChartRegion(elmevio.reportschema.selAndPtrs.RSContentElemPtr chartPtr) {
      elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion gr = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(page, chartPtr.getContent(), chartPtr.getPos());
      elmevio.sybelia.ldom.intf.LDOM.ChartRegion res = gr == null || !gr.isChart() ? null : gr.asChart();
      return res;
    }

    /// <summary>
    /// Draws the target boundary line and a dashed outline of the source column. Each part is
    /// skipped on its own when its lookup fails, and nothing is drawn if the grid is not on this
    /// page.
    /// </summary>
    private void drawDragGridColMoveTarget(elmevio.sybelia.intf.types.DragGridColMoveVis target, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.sybelia.ldom.intf.LDOM.GridRegion grid = this.tryFindGridRegion(target.getPtr(), target.getPos());
      if (grid == null) {
        return;
      }
      Drawing.VLine vLine = Drawing.tryFindGridVLine(grid, target.getTarget());
      if (vLine != null) {
        acc.add(Drawing.mkVLine(vLine.x, vLine.y, vLine.h));
      }
      elmevio.sybelia.sybelia_doc.Rect srcRect = Drawing.tryFindGridColRect(grid, target.getSrcCol());
      if (srcRect != null) {
        Drawing.drawGridColSrc(srcRect, acc);
      }
    }

    /// <summary>
    /// Shows where a dropped column would go: a grid-high vertical line at the place's column
    /// boundary.
    /// </summary>
    private void drawExtDropGridVLine(elmevio.reportschema.selAndPtrs.RSGridPlace place, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.sybelia.ldom.intf.LDOM.GridRegion grid = this.tryFindGridRegion(place.getGridPtr());
      if (grid == null) {
        return;
      }
      Drawing.VLine vLine = Drawing.tryFindGridVLine(grid, place.getCol());
      if (vLine != null) {
        acc.add(Drawing.mkVLine(vLine.x, vLine.y, vLine.h));
      }
    }

    /// <summary>
    /// Marks a table drop position with an X at the row/column intersection; nothing is drawn when
    /// the table or the intersection is not found.
    /// </summary>
    private void drawExtDropTableCross(elmevio.reportschema.selAndPtrs.RSTablePlace place, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.sybelia.ldom.intf.LDOM.TableRegion tableRegion = this.tryFindTableRegion(place.getTablePtr());
      if (tableRegion == null) {
        return;
      }
      Drawing.Pnt pnt = Drawing.tryFindTableCross(tableRegion, place.getCol(), place.getRow());
      if (pnt != null) {
        Drawing.mkCross(pnt.x, pnt.y, acc);
      }
    }

    /// <summary>
    /// Same lookup as tryFindChartRegion, but accepts only table regions.
    /// </summary>
    private elmevio.sybelia.ldom.intf.LDOM.TableRegion tryFindTableRegion(elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr) {
      elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion gr = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(page, ptr.getContent(), ptr.getPos());
      elmevio.sybelia.ldom.intf.LDOM.TableRegion res = gr == null || !gr.isTable() ? null : gr.asTable();
      return res;
    }

    /// <summary>
    /// Same lookup, accepting only grid regions.
    /// </summary>
    private elmevio.sybelia.ldom.intf.LDOM.GridRegion tryFindGridRegion(elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr) {
      elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion gr = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(page, ptr.getContent(), ptr.getPos());
      elmevio.sybelia.ldom.intf.LDOM.GridRegion res = gr == null || !gr.isGrid() ? null : gr.asGrid();
      return res;
    }

    /// <summary>
    /// Overload for pointers given as a container plus position; it wraps them into an
    /// RSContentElemPtr first.
    /// </summary>
    private elmevio.sybelia.ldom.intf.LDOM.GridRegion tryFindGridRegion(elmevio.reportschema.selAndPtrs.RSReportContPtr repCont, int pos) {
      elmevio.sybelia.ldom.intf.LDOM.GridRegion res = this.tryFindGridRegion(elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(repCont, pos));
      return res;
    }

    /// <summary>
    /// Draws a vertical line at the table column boundary for the given row, with the height of the
    /// matching cell.
    /// </summary>
    private void drawExtDropTableVLine(elmevio.reportschema.selAndPtrs.RSTablePlace place, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.sybelia.ldom.intf.LDOM.TableRegion tableRegion = this.tryFindTableRegion(place.getTablePtr());
      if (tableRegion == null) {
        return;
      }
      Drawing.VLine vLine = Drawing.tryFindTableVLine(tableRegion, place.getCol(), place.getRow());
      if (vLine != null) {
        acc.add(Drawing.mkVLine(vLine.x, vLine.y, vLine.h));
      }
    }

    /// <summary>
    /// The located coordinate's y is treated as the lower end of the caret. The line is drawn from
    /// y minus the height down to y, and nothing is drawn if no coordinate is found.
    /// </summary>
    private void drawExtDropCaret(elmevio.reportschema.selAndPtrs.RSCaret caret, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      elmevio.renderschema.CaretCoord coord = elmevio.sybelia.caret.locator.CaretCoordLocator.tryFindCaretCoord(page, caret, false, tm);
      if (coord == null) {
        return;
      }
      acc.add(Drawing.mkVLine(coord.getX(), coord.getY() - coord.getHeight(), coord.getHeight()));
    }

    /// <summary>
    /// Dashed 1pt line at the dragged x, spanning from 0 to the full page height.
    /// </summary>
    private void drawDragVLine(long x, elmevio.sybelia.draw_utils.DrawingAccumulator acc) {
      long height = page.getPageHeight();
      elmevio.renderschema.LineStyle dashed = elmevio.renderschema.LineStyle.createDashed();
      long lw = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(1.0));
      string color = Drawing.PageDrawing.color;
      acc.add(elmevio.renderschema.DrawCmd.createLine(elmevio.renderschema.DrawLine.create(x, 0, x, height, dashed, lw, color)));
    }

    /// <summary>
    /// With showAllVariables set, every variable on the page is highlighted whatever the selection.
    /// Otherwise the highlight is drawn only for a plain caret, and null is returned for any other
    /// selection.
    /// </summary>
    public elmevio.renderschema.SelectionArea tryDrawVarSelection(elmevio.reportschema.selAndPtrs.RSSel sel, bool showAllVariables) {
      elmevio.renderschema.SelectionArea res;
      if (showAllVariables) {
        res = elmevio.sybelia.draw.VarSelDraw.drawAllVarSel(page);
      } else {
        elmevio.reportschema.selAndPtrs.RSCaret s = Drawing.tryGetCaretSel(sel);
        res = s == null ? null : elmevio.sybelia.draw.VarSelDraw.tryDrawVarSel(page, s);
      }
      return res;
    }

    /// <summary>
    /// Appends a narrow rectangle at the caret's located position, or returns the selection
    /// unchanged when no coordinate is found.
    /// </summary>
    public elmevio.renderschema.SelectionArea addCaretArea(elmevio.renderschema.SelectionArea selection, elmevio.reportschema.selAndPtrs.RSCaret caret) {
      elmevio.renderschema.CaretCoord coord = elmevio.sybelia.caret.locator.CaretCoordLocator.tryFindCaretCoord(page, caret, true, tm);
      elmevio.renderschema.SelectionArea res = coord == null ? selection : selection.add(this.asRect(coord));
      return res;
    }

    /// <summary>
    /// Width is one fifth of the caret height, centred on x and reaching up from y. Example: height
    /// 50 gives dx 10 and the rect (x-5, y-50, 10, 50). With integer division, height 7 gives dx 1
    /// and a zero offset.
    /// </summary>
    private elmevio.renderschema.Rect asRect(elmevio.renderschema.CaretCoord coord) {
      long dx = coord.getHeight() / 5;
      elmevio.renderschema.Rect res = elmevio.renderschema.Rect.create(coord.getX() - dx / 2, coord.getY() - coord.getHeight(), dx, coord.getHeight());
      return res;
    }

    /// <summary>
    /// Plain carets and iteration selections yield null, normal, table and grid selections go to
    /// their own drawers, and an unknown kind throws.
    /// </summary>
    public elmevio.renderschema.SelectionArea tryDrawSelection(elmevio.reportschema.selAndPtrs.RSSel sel) {
      elmevio.renderschema.SelectionArea res;
      if (sel.isCaret()) {
        res = null;
      } else if (sel.isNormal()) {
        res = elmevio.sybelia.draw.NormalSelDraw.tryDrawSelection(page, sel.asNormal(), tm);
      } else if (sel.isTable()) {
        res = elmevio.sybelia.draw.TableSelDraw.tryDrawSelection(page, sel.asTable());
      } else if (sel.isGrid()) {
        res = elmevio.sybelia.draw.GridSelDraw.tryDrawSelection(page, sel.asGrid());
      } else if (sel.isIter()) {
        res = null;
      } else {
        throw elmevio.sybelia.common.SybeliaErr.err();
      }
      return res;
    }
  }

  /// <summary>
  /// Immutable point returned by tryFindTableCross.
  /// </summary>
  private sealed class Pnt {
    public readonly long x;
    public readonly long y;

    public Pnt(long x, long y) {
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Immutable vertical segment, from y down to y+h at x, returned by the table and grid line
  /// lookups.
  /// </summary>
  private sealed class VLine {
    public readonly long x;
    public readonly long y;
    public readonly long h;

    public VLine(long x, long y, long h) {
      this.x = x;
      this.y = y;
      this.h = h;
    }
  }
}
}
