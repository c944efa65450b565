/*
 * Computes caret destinations for keyboard moves through laid-out report pages: page-height jumps
 * by coordinate, jumps to the start of the next page, line start or end, and line up or down. Line
 * bounds resolve a line's first or last token to a caret pointer, swapping sides where the token's
 * direction differs from the paragraph's. Vertical line moves first try tryMoveSpecial, which
 * steps around page breaks and charts by content index. Only when it gives null does the move fall
 * back to geometric search through CaretCoordLocator and VerticalWalk. A null result means no move
 * was found.
 */
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.ldom.intf;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.renderschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.caret.walk
{
public class SybeliaWalk
{
  public static RSCaret tryMovePageVert(LPageObj layt, 
    RSCaret caret, bool shift, PageMoveArgs args, bool down, 
    LPageObj nextPageOrNull, TextMetrics tm) {
    CaretCoord cc = CaretCoordLocator.tryFindCaretCoord(layt, caret, shift, tm);
    
    if (cc == null) {
      return null;
    }
    
    long destX = args.getX();
    long destY = cc.getY() +(down ? args.getH() : -args.getH());
    
    // Wraps destY into [0, layH) using this page's height, switching to nextPageOrNull on each
    // wrap in either direction. Example: layH 1000, caret y 900, moving 300 down gives 1200, then
    // 200 on the next page; y 100 moving up gives -200, then 800.
    long layH = layt.getPageHeight();
    while (destY < 0) {
      destY += layH;
      layt = nextPageOrNull;
    }
    
    while (destY >= layH) {
      destY -= layH;
      layt = nextPageOrNull;
    }
    
    return tryGetResult(layt, destX, destY, caret, tm);
  }
  
  /// <summary>
  /// A null page after wrapping gives null; the header/footer flag follows the caret's current
  /// area.
  /// </summary>
  private static RSCaret tryGetResult(LPageObj laytOrNull, long x, long y,
    RSCaret caret, TextMetrics tm) 
  {
    if (laytOrNull == null) {
      return null;
    }
    
    return CaretPtrLocator.tryFindCaret(laytOrNull, x, y, false, isHFEdited(caret), tm);
  }
  
  /// <summary>
  /// Main content maps to false, header and footer to true; any other kind throws.
  /// </summary>
  private static bool isHFEdited(RSCaret caret) {
    ReportElemPtr kind = caret.getPrefix().getKind();
    if (kind.isMainContent()) {
      return false;
    }
    
    if (kind.isFooter()) {
      return true;
    }
    
    if (kind.isHeader()) {
      return true;
    }
    
    throw Err.errM(kind);
  }

  public static RSCaret movePage(
    LPageObj layt, RSCaret caret,
    bool shift, bool next,
    LPageObj nextPageOrNull)
  {
    // Without a next page the caret stays put; otherwise it lands at the start of that page.
    if (nextPageOrNull == null) {
      return caret;
    }
    
    ReportElemPtr kind = caret.getPrefix().getKind();
    return getPageStart(nextPageOrNull, kind);
  }
  
  /// <summary>
  /// A page that opens with a page break puts the caret before it in main content. Otherwise it
  /// descends to the first paragraph, page break or chart; an empty region gets a caret before
  /// position 0.
  /// </summary>
  private static RSCaret getPageStart(LPageObj page, ReportElemPtr kind) {
    RSCaret brCaret = tryFindPageBrOnPage(page);
    if (brCaret != null) {
      return brCaret;
    }
    
    ContentRegion rgn = getBeginRegion(page, kind);
    if (rgn.size() == 0) {
      return CaretBuilder.mkCaret(rgn.getRgn().getPtr(), 0, CaretBuilder.mkBeforeElem());
    }
    
    ContentElemRegion cerGen = rgn.getRegion(0);
    return CaretBuilder.mkCaret(rgn.getRgn().getPtr(),
      getStart(cerGen.getContentPos(), cerGen));
  }
  
  private static RSCaret tryFindPageBrOnPage(LPageObj page) {
    ContentElemRegion cerGen = page.getContent().getRegion(0);
    if (cerGen.isPageBr()) {
      int pos = cerGen.asPageBr().getRgn().getContentPos();
      return CaretBuilder.mkCaret(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY),
        CaretBuilder.mkBeforeElem(pos));
    }
    return null;
  }
  
  /// <summary>
  /// Follows the first element down: tables and grids into their first cell with content,
  /// iterations into their first instance's content. It stops at a paragraph, page break, chart or
  /// empty region; any other kind throws.
  /// </summary>
  private static ContentRegion getBeginRegion(LPageObj page, ReportElemPtr kind)
	{
    ContentRegion rgn1 = page.getContent();
    while(true) {
      if (rgn1.size() == 0) {
        return rgn1;
      }
      
      ContentElemRegion cerGen = rgn1.getRegion(0);
      if (cerGen.isPar()) {
        return rgn1;
      } else if (cerGen.isTable()) {
        rgn1 = getFirstNonEmptyCell(cerGen.asTable());
      } else if (cerGen.isGrid()) {
        rgn1 = getFirstNonEmptyCell(cerGen.asGrid());
      } else if (cerGen.isIter()) {
        rgn1 = cerGen.asIter().getRegion(0).getContent();
      } else if (cerGen.isPageBr()) {
        return rgn1;
      } else if (cerGen.isChart()) { 
        return rgn1;
      } else {
        throw SybeliaErr.err();
      }
    }
	}

  /// <summary>
  /// Returns the first cell that has a content region, which may itself be empty, in which case
  /// getBeginRegion stops on it. Throws if no cell has one.
  /// </summary>
  private static ContentRegion getFirstNonEmptyCell(GridRegion rgn) {
    for(int i = 0; i < rgn.getRgn().getCells().size(); i++) {
      GCellRegion cell = rgn.getCell(i);
      ContentRegion cr = cell.tryGetContent();
      if (cr != null) {
        return cr;
      }
    }
    throw SybeliaErr.err();
  }
  
  private static ContentRegion getFirstNonEmptyCell(TableRegion rgn) {
    for(int i = 0; i < rgn.getRgn().getCells().size(); i++) {
      TCellRegion cell = rgn.getCell(i);
      ContentRegion cr = cell.tryGetContent();
      if (cr != null) {
        return cr;
      }
    }
    throw SybeliaErr.err();
  }

  private static RSCaretPtr getStart(int contentPos, ContentElemRegion region)
	{
		// The loop in getBeginRegion stops on a paragraph, page break or chart; a non-paragraph
		// element gets a caret before the element.
		if (region.isPar()) {
			return getParStart(contentPos, region.asPar());
		}
		return CaretBuilder.mkBeforeElem(contentPos);
	}

	private static RSCaretPtr getParStart(int contentPos, ParRegion region)
	{
		return getLineStart(contentPos, region.getLine(0));
	}

	private static RSCaretPtr getLineStart(int contentPos, TextLineRegion line)
	{
		return getLineBound(contentPos, line, true, false);
	}

  /// <summary>
  /// Takes the first token for begin, otherwise the last. When that token's direction differs from
  /// the paragraph's, begin is flipped before asking for the token's bound. Example: an RTL token
  /// in an LTR paragraph with begin true yields the token's end side. Chart text maps straight to
  /// before or after the element.
  /// </summary>
  public static RSCaretPtr getLineBound(int contentPos, TextLineRegion line,
    bool begin, bool shift)
  {
    LTokenObj lToken = line.getToken(begin ? 0 : line.size() - 1);
    RSDirection tokenDir = LTokenDirHelper.getTokenDirection(lToken);

    TextRegion textRgn = line.getParent();
    if (textRgn.isPar()) {
      RSDirection parDir = LTokenDirHelper.getParDir(textRgn.asPar().getNode());
      if (!tokenDir.eq(parDir)) {
        begin = !begin;
      }
      return getTokenBound(contentPos, lToken.getToken().getPtr(), begin, shift);
    } else if (textRgn.isChart()) {
      if (begin) {
        return CaretBuilder.mkBeforeElem(contentPos);
      } else {
        return CaretBuilder.mkAfterElem(contentPos);
      }
    } else {
      throw SybeliaErr.errM(textRgn);
    }
  }

  private static bool getBegin(bool begin, RSDirection dir)
  {
    const bool c = true;
    if (dir.isLeftToRight()) {
      return begin;
    } else if (dir.isRightToLeft()) {
      return begin ^ c;
    } else {
      throw Err.errM(dir);
    }
  }

  private static RSDirection getTextDirection(TextLineRegion line)
  {
    TextRegion parent = line.getParent();

    if (parent.isPar()) {
      return LTokenDirHelper.getParDir(parent.asPar().getNode());
    } else if (parent.isChart()) {
      return RSDirection.createLeftToRight();
    } else {
      throw Err.errM(parent);
    }
  }

  /// <summary>
  /// Variables and non-text tokens count as one unit placed by begin; plain text uses the character
  /// start or end offset.
  /// </summary>
  private static RSCaretPtr getTokenBound(int contentPos, TokenPtr ptr, 
    bool begin, bool shift) 
  {
    if (ptr.isText()) {
      TokenTextPtr ptrText = ptr.asText();
      if (ptrText.getIsVar()) {
        return CaretBuilder.mkParOther(contentPos, ptrText.getParPos(), begin);
      } else {
        return CaretBuilder.mkParText(contentPos, ptrText.getParPos(),
          (begin ? ptrText.getCharStart() : ptrText.getCharEnd()),
          begin);
      }
    } else if (ptr.isBr()) {
      return CaretBuilder.mkParOther(contentPos, ptr.asBr().getParPos(), begin);
    } else if (ptr.isPagebr()) {
      return CaretBuilder.mkParOther(contentPos, ptr.asPagebr().getParPos(), begin);
    } else if (ptr.isParEnd()) {
      // Extending to a line end that holds the paragraph end selects past the whole element
      // instead of stopping at the paragraph end.
      if (!begin && shift) {
        return CaretBuilder.mkAfterElem(contentPos);
      } else {
        return CaretBuilder.mkParEnd(contentPos);
      }
    } else if (ptr.isImage()) {
      return CaretBuilder.mkParOther(contentPos, ptr.asImage().getParPos(), begin);
    } else if (ptr.isAnchor()) {
      return CaretBuilder.mkParOther(contentPos, ptr.asAnchor().getParPos(), begin);
    } else if (ptr.isHTab()) {
      return CaretBuilder.mkParOther(contentPos, ptr.asHTab().getParPos(), begin);
    } else if (ptr.isEmptyContent()) {
      // Empty content and paragraph-break symbols give the same caret whatever begin is.
      return CaretBuilder.mkEmptyContent(true);
    } else if (ptr.isParBrSym()) {
      return CaretBuilder.mkEmptyContent(true);
    }
    throw SybeliaErr.err();
  }

  public static RSCaret tryMoveLineBound(LPageObj layt,
    RSCaret caret, bool shift, bool begin, TextMetrics tm)
  {
    TextLineRegion rgn = CaretCoordLocator.tryFindTextLineRegion(layt, caret, shift, tm);
    if (rgn == null) {
      return null;
    }
    // Walks up through the text region and content element; the content region's pointer becomes
    // the prefix.
    int contentPos = rgn.getParent().getParent().getContentPos();
    RSCaretPtr p = getLineBound(contentPos, rgn, begin, shift);
    return CaretBuilder.mkCaret(rgn.getParent().getParent().getParent().getRgn().getPtr(),
        p);
  }

  /// <summary>
  /// Moves around page breaks and charts by content index instead of layout geometry. c is the
  /// caret's element and nc its neighbor in the move direction. Null tells tryMoveLineVert to use
  /// the geometric path.
  /// </summary>
  private static RSCaret tryMoveSpecial(LPageObj layt, RSCaret caret,
    bool shift, long x, bool down, TextMetrics tm)
  {
    ContentNode rsRgn = layt.getRdom().getContentNode(caret.getPrefix());

    int contentSize = rsRgn.getRS().getElems().size();
    RSCaretPtr p = caret.getSufix();
    if (p.isInside()) {
      RSCaretInsidePtr pi = p.asInside();
      int c = pi.getPos();
      int nc = pi.getPos() + (down ? 1 : -1);
      // From a page break or chart into a neighboring paragraph, moving down lands on its first
      // line start and moving up on its paragraph end. Into another block element, moving down
      // lands before it and moving up after it.
      if (rsRgn.getElem(c).isPageBr() || rsRgn.getElem(c).isChart()) {
        if (nc >= 0 && nc < contentSize) {
          ContentElemNode ceNext = rsRgn.getElem(nc);
          if (ceNext.isPar()) {
            if (down) {
              TextLineRegion textLineRegion = CaretCoordLocator.tryFindTextLineRegion(layt,
                caret.setSufix(CaretBuilder.mkBeforeElem(nc)),
                shift, tm);
              if (textLineRegion != null) {
                return caret.setSufix(getLineStart(nc, textLineRegion));
              } else {
                return null;
              }
            } else {
              return caret.setSufix(CaretBuilder.mkParEnd(nc));
            }
          } else if (ceNext.isPageBr() || ceNext.isGrid() || ceNext.isIter() ||
              ceNext.isTable() || ceNext.isChart())
          {
            if (down) {
              return caret.setSufix(CaretBuilder.mkBeforeElem(nc));
            } else {
              return caret.setSufix(CaretBuilder.mkAfterElem(nc));
            }
          } else if (rsRgn.getElem(nc).isPageBr()) {
            return caret.setSufix(CaretBuilder.mkBeforeElem(nc));
          } else if (rsRgn.getElem(nc).isChart()) {
            return caret.setSufix(CaretBuilder.mkBeforeElem(nc));
          }
        } else {
          // No neighbor in range (example: 3 elements, c=2, moving down gives nc=3), so step one
          // character on from after or before this element.
          return CharWalk.tryMoveChar(layt, 
            down ? caret.setSufix(CaretBuilder.mkAfterElem(c)) : caret.setSufix(CaretBuilder.mkBeforeElem(c)),
            shift, down);
        }
      } else if (nc >= 0 && nc < contentSize) {
        if (rsRgn.getElem(nc).isPageBr()) {
          return caret.setSufix(CaretBuilder.mkBeforeElem(nc));
        } else if (rsRgn.getElem(nc).isChart()) {
          return caret.setSufix(CaretBuilder.mkBeforeElem(nc));
        }
      }
    } else if (p.isEmptyContent()) {
      return null;
    } else {
      throw Err.errM(p);
    }
    return null;
  }

  public static RSCaret tryMoveLineVert(
      LPageObj layt, RSCaret caret, bool shift,
      long x, bool down, TextMetrics tm, PagesIterator pagesIter)
  {
    TextLineRegion rgn = null;
    // Special steps take priority; only a null result falls through to line search.
    RSCaret parAfterSkipBr = tryMoveSpecial(layt, caret, shift, x, down, tm);
    if (parAfterSkipBr != null) {
      return parAfterSkipBr;
    }
    rgn = CaretCoordLocator.tryFindTextLineRegion(layt, caret, shift, tm);

    // Caret not on a text line here: jump to a caret on the next or previous page at column x.
    if (rgn == null) {
      return VerticalWalk.tryNextPageCaret(down, x, pagesIter, tm);
    }

    // tryFindNextLine may reach other pages through pagesIter; the caret is then placed at x
    // within that line.
    rgn = VerticalWalk.tryFindNextLine(rgn, down, x, pagesIter);
    if (rgn == null) {
      return null;
    }

    return CaretPtrLocator.tryFindCaretInLine(rgn, x, tm);
  }

  public static RSCaret tryMovePageUpDown(RSCaret caret,
    bool shift, long x, bool down, TextMetrics tm, PagesIterator pagesIter)
  {
    return VerticalWalk.tryNextPageCaret(down, x, pagesIter, tm);
  }
}
}
