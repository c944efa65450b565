/*
 * Wraps layout records (paragraph, table, table cell, text line and chart regions) in region
 * objects that report absolute page coordinates. Each wrapper stores its parent, its index and an
 * origin (px, py) taken from a parent rectangle when it is built, and adds the record's own X/Y to
 * that origin on every getRect call. Child wrappers are created anew on every
 * getLine/getCell/getToken call and are not cached. getPage walks up the parent chain, so a parent
 * must be fully built, with a usable rect, before any child is constructed.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.ldom.intf;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using static elmevio.reportschema.@base.LengthHelper;

namespace elmevio.sybelia.ldom.impl {
public class ParRegionImpl: ParRegion {
  /// <summary>
  /// The origin comes from the rect of the content element region's own parent, not from the
  /// content element region itself, so the ParRgn X/Y are offsets inside that outer container.
  /// </summary>
  public ParRegionImpl(ContentElemRegionImpl parent, ParRgn rgn, int ix) {
    this.parent = parent;
    this.rgn = rgn;
    this.px = parent.getParent().getRect().getX();
    this.py = parent.getParent().getRect().getY();
    this.ix = ix;
  }

  public int getIx() {
    return ix;
  }

  public ParRgn getRgn() {
    return rgn;
  }

  /// <summary>
  /// A new wrapper is built on each call; ix is both the list index and the child's getIx value,
  /// and an out-of-range ix fails inside the list's get.
  /// </summary>
  public TextLineRegion getLine(int ix) {
    return new TextLineRegionImpl(this, rgn.getLines().get(ix), ix);
  }

  /// <summary>
  /// Example: px=100 and rgn.getX()=20 give x=120; width and height are taken from the record
  /// unchanged.
  /// </summary>
  public Rect getRect() {
    return Rect.create(getX(), getY(), rgn.getW(), rgn.getH());
  }

  long getY() {
    return py + rgn.getY();
  }

  long getX() {
    return px + rgn.getX();
  }

  public int size() {
    return rgn.getLines().size();
  }

  public Region tryGetChild(int ix) {
    return getLine(ix);
  }

  public LPageObj getPage() {
    return parent.getPage();
  }

  public Region tryGetParent() {
    return parent;
  }

  public RegionVariant asVariant() {
    return new RegionVariantImpl(this);
  }

  private readonly ContentElemRegionImpl parent;
  private readonly ParRgn rgn;
  private readonly long px, py;
  private readonly int ix;

  public ContentElemRegion getParent() { return parent; }

  public ParNode getNode() { return getParent().getNode().asPar(); }

  public bool isPar() { return true; }
  public bool isChart() { return false; }

  public ParRegion asPar() { return this; }
  /// <summary>
  /// Only valid when isChart is true; callers are expected to test isPar/isChart before converting.
  /// </summary>
  public ChartRegion asChart() { throw Err.err(); }

}
}

namespace elmevio.sybelia.ldom.impl {
public class TableRegionImpl: TableRegion {
  public TableRegionImpl(ContentElemRegionImpl parent, TableRgn rgn, int ix) {
    // Like the paragraph case, the table is positioned against the outer container's rect, but X
    // also depends on the schema indent and horizontal alignment.
    Rect parRect = parent.getParent().getRect();
    RSTable rsTable = parent.getNode().asTable().getRS();
    RSHAlign rsHAlign = rsTable.getHAlign();
    this.parent = parent;
    this.rgn = rgn;
    long parWidth = parRect.getW();
    long tableWidth = rgn.getW();
    long indentPx = LengthHelper.calcLogPx(rsTable.getIndent());
    /* make sure indentPx fits on the paper: */
    if (indentPx + rgn.getW() > parWidth) {
      // Example: parWidth 500, table width 400 and indent 150 give 550 > 500, so the indent
      // becomes 100; a table 600 wide would give -100, which the next check raises to 0.
      indentPx = parWidth - rgn.getW();
    }
    if (indentPx < 0) {
      indentPx = 0;
    }
    /* calculate dx: */
    if (rsHAlign.isLeft()) {
      this.px = parRect.getX() + indentPx;
    } else if (rsHAlign.isCenter()) {
      // The indent is kept as a left margin and the remaining free space is split evenly; example:
      // parWidth 500, table 300, indent 40 give (500-340)/2+40 = 120. Integer division drops an
      // odd unit.
      this.px = parRect.getX() + (parWidth - (tableWidth + indentPx)) / 2 + indentPx;
    } else if (rsHAlign.isRight()) {
      // Right alignment ignores the indent and puts the table's right edge on the container's
      // right edge.
      this.px = parRect.getX() + parWidth - tableWidth;
    } else {
      // Any alignment other than left, center or right stops construction with an error.
      throw Err.errM(rsHAlign);
    }
    this.py = parRect.getY();
    this.ix = ix;
  }

  public int getIx() {
    return ix;
  }

  public TableRgn getRgn() {
    return rgn;
  }

  public Rect getRect() {
    return Rect.create(getX(), getY(), rgn.getW(), rgn.getH());
  }

  long getY() {
    return py + rgn.getY();
  }

  long getX() {
    return px + rgn.getX();
  }

  public ContentElemRegion getParent() { return parent; }
  public TableNode getNode() { return getParent().getNode().asTable(); }

  public int size() {
    return rgn.getCells().size();
  }

  public TCellRegion getCell(int ix) {
    // Each cell receives the table's absolute X/Y as its origin, so TCellRgn coordinates are
    // relative to the table's top-left corner.
    return new TCellRegionImpl(this, rgn.getCells().get(ix), getX(), getY(), ix);
  }

  public Region tryGetChild(int ix) {
    return getCell(ix);
  }

  public RegionVariant asVariant() {
    return new RegionVariantImpl(this);
  }

  public Region tryGetParent() {
    return parent;
  }

  public LPageObj getPage() {
    return parent.getPage();
  }

  private readonly ContentElemRegionImpl parent;
  private readonly TableRgn rgn;
  private readonly long px, py;
  private readonly int ix;
}
}

namespace elmevio.sybelia.ldom.impl {
public class TCellRegionImpl: TCellRegion {
  public TCellRegionImpl(TableRegionImpl parent, TCellRgn rgn, long px, long py, int ix) {
    this.parent = parent;
    this.rgn = rgn;
    this.px = px;
    this.py = py;
    this.ix = ix;
  }

  public TCellRgn getRgn() {
    return rgn;
  }

  public int getIx() {
    return ix;
  }

  public Rect getRect() {
    return Rect.create(getX(), getY(), rgn.getW(), rgn.getH());
  }

  long getY() {
    return py + rgn.getY();
  }

  long getX() {
    return px + rgn.getX();
  }

  /// <summary>
  /// Content is wrapped at index 0 because a cell holds at most one content region; any content
  /// variant other than the two tested here raises an error.
  /// </summary>
  public ContentRegion tryGetContent() {
    CellRgnContent rgnContent = rgn.getContent();
    if (rgnContent.isContent()) {
      return new ContentRegionImpl(this, rgnContent.asContent(), 0);
    } else if (rgnContent.isEmptyContinuation()) {
      return null; /* empty cell continuation */
    } else {
      throw SybeliaErr.err();
    }
  }

  public Region tryGetChild(int ix) {
    ContentRegion child = tryGetContent();
    // Unlike tryGetContent, this treats an empty continuation as an error; size returns 0 in that
    // case, so loops bounded by size never reach here.
    SybeliaErr.ensure(child != null);
    return child;
  }

  /// <summary>
  /// Must agree with tryGetContent: 1 when content exists, 0 for an empty continuation.
  /// </summary>
  public int size() {
    CellRgnContent rgnContent = rgn.getContent();
    if (rgnContent.isContent()) {
      return 1;
    } else if (rgnContent.isEmptyContinuation()) {
      return 0; /* empty cell continuation */
    } else {
      throw SybeliaErr.err();
    }
  }

  public RegionVariant asVariant() {
    return new RegionVariantImpl(this);
  }

  public Region tryGetParent() {
    return parent;
  }

  public LPageObj getPage() {
    return parent.getPage();
  }

  public TableRegion getParent() { return parent; }

  public Color getBgColor() {
    return rgn.getBgColor();
  }

  private readonly TableRegionImpl parent;
  private readonly TCellRgn rgn;
  private readonly long px, py;
  private readonly int ix;
}
}

namespace elmevio.sybelia.ldom.impl {
public class TextLineRegionImpl: TextLineRegion {
  /// <summary>
  /// The parent's rect is evaluated once here; for a paragraph it is already absolute, so line
  /// coordinates are relative to the paragraph's top-left.
  /// </summary>
  public TextLineRegionImpl(ParRegion parent, TextLine rgn, int ix) {
    this.parent = parent;
    this.rgn = rgn;
    this.px = parent.getRect().getX();
    this.py = parent.getRect().getY();
    this.ix = ix;
  }

  public TextLineRegionImpl(ChartRegion parent, TextLine rgn, int ix) {
    this.parent = parent;
    this.rgn = rgn;
    this.px = parent.getRect().getX();
    this.py = parent.getRect().getY();
    this.ix = ix;
  }

  public TextLine getRgn() {
    return rgn;
  }

  public int getIx() {
    return ix;
  }

  public Rect getRect() {
    return Rect.create(getX(), getY(), rgn.getW(), rgn.getH());
  }

  public long getY() {
    return py + rgn.getY();
  }

  long getX() {
    return px + rgn.getX();
  }

  public int size() {
    return rgn.getTokens().size();
  }

  public LTokenObj getToken(int ix) {
    return new LTokenObjImpl(this, rgn.getTokens().get(ix), ix);
  }

  public Region tryGetChild(int ix) {
    return getToken(ix);
  }

  public RegionVariant asVariant() {
    return new RegionVariantImpl(this);
  }

  public Region tryGetParent() {
    return parent;
  }

  public LPageObj getPage() {
    // The field is typed as TextRegion, so it is cast to Region to reach getPage; both
    // constructors store a parent that is also a Region.
    return ((Region)parent).getPage();
  }

  public TextRegion getParent() { return parent; }

  private readonly TextRegion parent;
  private readonly TextLine rgn;
  private readonly long px, py;
  private readonly int ix;

}
}

namespace elmevio.sybelia.ldom.impl {
public class VChartRegionImpl: ChartRegion {
  public VChartRegionImpl(ContentElemRegionImpl parent, ChartRgn rgn, int i) {
    this.parent = parent;
    this.px = parent.getParent().getRect().getX();
    this.py = parent.getParent().getRect().getY();
    this.rgn = rgn;
    // The chart record is moved to absolute coordinates once, during construction; getX/getY read
    // px, py and rgn, so those three must be assigned before this line.
    this.chartRgn = elmevio.sybelia.chart.intf.VChartRgnUpdater.updateRgn(rgn.getChart(), this.getX(), this.getY());
    this.ix = i;
  }

  public elmevio.sybelia.chart.intf.types.doc.VChartRgn getVChartRgn() {
    return chartRgn;
  }

  public int getIx() {
    return ix;
  }

  public DelimitingSign getBeforeElemSign() { return rgn.getBeforeElemSign(); }
  public DelimitingSign getAfterElemSign() { return rgn.getAfterElemSign(); }
  public int getContentPos() { return rgn.getContentPos(); }

  public bool getIsHidden() { return rgn.getIsHidden(); }

  public Rect getRect() {
    return Rect.create(this.getX(), this.getY(), rgn.getW(), rgn.getH());
  }

  long getY() {
    return py + rgn.getY();
  }

  long getX() {
    return px + rgn.getX();
  }

  public RegionVariant asVariant() {
    return new RegionVariantImpl(this);
  }

  public Region tryGetParent() {
    return parent;
  }

  public LPageObj getPage() {
    return parent.getPage();
  }

  public ContentElemRegion getParent() { return parent; }
  public ChartNode getNode() { return getParent().getNode().asChart(); }

  /// <summary>
  /// The chart exposes no children to generic traversal; its text is reached only through getLine.
  /// </summary>
  public int size() { return 0; }

  public Region tryGetChild(int ix) { return null; }

  public bool isPar() { return false; }
  public bool isChart() { return true; }

  public ParRegion asPar() { throw Err.err(); }
  public ChartRegion asChart() { return this; }

  /// <summary>
  /// The argument is ignored: the first line of the chart region is always returned with index 0.
  /// </summary>
  public TextLineRegion getLine(int ix) {
    return new TextLineRegionImpl(this, rgn.getLines().get(0), 0);
  }

  private readonly ContentElemRegionImpl parent;
  private readonly ChartRgn rgn;
  private readonly elmevio.sybelia.chart.intf.types.doc.VChartRgn chartRgn;
  private readonly long px, py;
  private readonly int ix;
}
}
