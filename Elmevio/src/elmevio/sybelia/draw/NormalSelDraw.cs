/*
 * Builds the highlight area for a text-flow selection that runs from a begin pointer to an end
 * pointer inside one content region of a page. The static entry point finds the region and makes a
 * fresh instance holding the text metrics. That instance adds rectangles to its area field through
 * addRect. When both pointers sit at the same element position, drawElemSel treats them as a range
 * inside that element. Otherwise the begin element is drawn from the pointer onward, the elements
 * in between are drawn whole, and the end element is drawn up to the pointer. In paragraphs,
 * tokens are compared by paragraph position, and text tokens are cut at character x offsets.
 */
using System;


using ocean.common;

namespace elmevio.sybelia.draw{
	
	
	public class NormalSelDraw {
		/// <summary>
		/// Accumulated highlight. It starts as EMPTY and is replaced by the result of area.add on
		/// each addRect call.
		/// </summary>
		private elmevio.renderschema.SelectionArea area;
		
		/// <summary>
		/// Used only by token.getTextX to turn a character offset into an x coordinate.
		/// </summary>
		private readonly elmevio.sybelia.common.TextMetrics tm;
		
		
		
		
		
		
		/// <summary>
		/// Not public. The static tryDrawSelection creates one instance per call, so area never
		/// holds rectangles from an earlier selection.
		/// </summary>
		NormalSelDraw(elmevio.sybelia.common.TextMetrics tm)
		{
			
			
			this.tm = tm;
			area = elmevio.renderschema.SelectionArea.EMPTY;
		}
		
		
		
		
		/// <summary>
		/// Returns null when no content region matches the selection's context.
		/// </summary>
		public static elmevio.renderschema.SelectionArea tryDrawSelection(elmevio.sybelia.ldom.intf.LDOM.LPageObj page, elmevio.reportschema.selAndPtrs.RSNormalSel sel, elmevio.sybelia.common.TextMetrics tm)
		{
			elmevio.sybelia.ldom.intf.LDOM.ContentRegion contentOrNull = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentRegion(page, sel.getContext());
			elmevio.renderschema.SelectionArea _tmp0 = tryDrawSelection(contentOrNull, sel.getBegin(), sel.getEnd(), tm);
			return _tmp0;
		}
		
		
		
		
		
		
		static elmevio.renderschema.SelectionArea tryDrawSelection(elmevio.sybelia.ldom.intf.LDOM.ContentRegion contentOrNull, elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end, elmevio.sybelia.common.TextMetrics tm)
		{
			
			
			NormalSelDraw draw = new NormalSelDraw(tm);
			elmevio.renderschema.SelectionArea _tmp0 = draw.tryDoDrawSelection(contentOrNull, begin, end);
			return _tmp0;
		}
		
		
		
		
		
		
		
		
		/// <summary>
		/// A null region gives null, while a found region with nothing drawn gives the EMPTY area.
		/// Example: begin at position 2 and end at 5 draws element 2 from the begin pointer, 3 and
		/// 4 whole, and 5 up to the end pointer.
		/// </summary>
		elmevio.renderschema.SelectionArea tryDoDrawSelection(elmevio.sybelia.ldom.intf.LDOM.ContentRegion contentOrNull, elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end)
		{
			
			
			elmevio.renderschema.SelectionArea _tmp0;
			
			if (contentOrNull == null) {
				
				_tmp0 = null;
			} else {
				
				if (begin.getPos() == end.getPos()) {
					
					drawElemSel(tryFindElem(contentOrNull, begin.getPos()), begin.getElemPtr(), end.getElemPtr());
				} else {
					
					drawPartial(tryFindElem(contentOrNull, begin.getPos()), begin.getElemPtr(), true);
					// The loop bounds are exclusive, so it draws nothing when the positions are
					// adjacent.
					for (int i = (begin.getPos() + 1); i < end.getPos(); i++) {
						drawWhole(tryFindElem(contentOrNull, i));
					}
					
					drawPartial(tryFindElem(contentOrNull, end.getPos()), end.getElemPtr(), false);
				}
				
				
				_tmp0 = area;
			}
			return _tmp0;
		}
		
		
		
		
		
		
		
		/// <summary>
		/// When begin is true, the selection runs from ptr to the end of the element. Otherwise it
		/// runs from the element's start to ptr. Iterators, page breaks and charts are highlighted
		/// whole whichever way begin is set. A null region adds nothing.
		/// </summary>
		void drawPartial(elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion regionOrNull, elmevio.reportschema.document.RSSelElemPtr ptr, bool begin)
		{
			
			
			
			if (regionOrNull == null) {
				return ;
			}
			
			if (ptr.isIter()) {
				drawIter(regionOrNull.asIter());
			} else if (ptr.isGridRow()) {
				drawGrid(regionOrNull.asGrid(), ptr.asGridRow(), begin);
			} else if (ptr.isTableRow()) {
				drawTable(regionOrNull.asTable(), ptr.asTableRow(), begin);
			} else if (ptr.isPar()) {
				drawPar(regionOrNull.asPar(), ptr.asPar(), begin);
			} else if (ptr.isPageBr()) {
				drawPageBr(regionOrNull.asPageBr());
			} else if (ptr.isChart()) {
				drawChart(regionOrNull.asChart());
			} else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		
		
		
		
		
		
		
		void drawChart(elmevio.sybelia.ldom.intf.LDOM.ChartRegion region)
		{
			
			
			addRect(region.getRect());
		}
		/// <summary>
		/// Takes the page break sign's rectangle and moves it to the region's x and y.
		/// </summary>
		void drawPageBr(elmevio.sybelia.ldom.intf.LDOM.PageBrRegion region)
		{
			
			
			long x = region.getRect().getX();
			long y = region.getRect().getY();
			addRect(region.getRgn().getPageBrSign().getRect().setX(x).setY(y));
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Both pointers lie in one element. Iterators, page breaks and charts ignore end. Grid
		/// rows, table rows and paragraphs need end to be of the same kind, and any mix of kinds
		/// throws.
		/// </summary>
		void drawElemSel(elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion regionOrNull, elmevio.reportschema.document.RSSelElemPtr begin, elmevio.reportschema.document.RSSelElemPtr end)
		{
			
			if (regionOrNull == null) {
				return ;
			}
			
			if (begin.isIter()) {
				drawIter(regionOrNull.asIter());
			} else if (begin.isPageBr()) {
				drawPageBr(regionOrNull.asPageBr());
			} else if (begin.isChart()) {
				drawChart(regionOrNull.asChart());
			} else if (begin.isGridRow()) {
				if ( end.isPar()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isTableRow()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isGridRow()) {
				    drawGrid(regionOrNull.asGrid(), begin.asGridRow(), end.asGridRow());
			    } else if ( end.isIter()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
               } else if ( end.isPageBr()) {
    				throw elmevio.sybelia.common.SybeliaErr.err();
               } else {
                    throw Err.errM(end);
			    }
			} else if (begin.isTableRow()) {
				if ( end.isPar()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isTableRow()) {
				    drawTable(regionOrNull.asTable(), begin.asTableRow(), end.asTableRow());
			    } else if ( end.isGridRow()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isIter()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
               } else if ( end.isPageBr()) {
    				throw elmevio.sybelia.common.SybeliaErr.err();
               } else {
                    throw Err.errM(end);
			    }
			} else if (begin.isPar()) {
				if ( end.isPar()) {
				    drawPar(regionOrNull.asPar(), begin.asPar(), end.asPar());
			    } else if ( end.isTableRow()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isGridRow()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
			    } else if ( end.isIter()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
               } else if ( end.isPageBr()) {
				    throw elmevio.sybelia.common.SybeliaErr.err();
               } else {
                    throw Err.errM(end);
			    }
			} else {
			    throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		
		
		
		
		
		
		
		
		
		
		
		void drawIter(elmevio.sybelia.ldom.intf.LDOM.IterRegion region)
		{
			
			addRect(region.getRect());
		}
		
		
		
		
		
		
		
		/// <summary>
		/// Converts both rows with GridRowHelper and draws the inclusive range between them.
		/// </summary>
		void drawGrid(elmevio.sybelia.ldom.intf.LDOM.GridRegion region, elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2)
		{
			
			
			int r1 = elmevio.sybelia.common.GridRowHelper.asInt(row1);
			int r2 = elmevio.sybelia.common.GridRowHelper.asInt(row2);
			drawGrid(region, r1, r2);
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Only rows are checked: every cell in rows r1..r2 is drawn, whatever its column.
		/// </summary>
		void drawGrid(elmevio.sybelia.ldom.intf.LDOM.GridRegion region, int r1, int r2)
		{
			
			for (int i = 0; i < region.size(); i++) {
				elmevio.sybelia.ldom.intf.LDOM.GCellRegion cell = region.getCell(i);
				int row = elmevio.sybelia.common.GridRowHelper.asInt(cell.getRgn().getRow());
				if ((row >= r1) && (row <= r2)) {
					addRect(cell.getRect());
				}
			}
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Same inclusive row filter as the grid version, but table rows are plain ints.
		/// </summary>
		void drawTable(elmevio.sybelia.ldom.intf.LDOM.TableRegion region, int row1, int row2)
		{
			
			for (int i = 0; i < region.size(); i++) {
				elmevio.sybelia.ldom.intf.LDOM.TCellRegion cell = region.getCell(i);
				int row = cell.getRgn().getRow();
				if ((row >= row1) && (row <= row2)) {
					addRect(cell.getRect());
				}
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// When begin is true, draws from row through the int of the footer row. Otherwise it draws
		/// from the int of the header row through row.
		/// </summary>
		void drawGrid(elmevio.sybelia.ldom.intf.LDOM.GridRegion region, elmevio.reportschema.document.RSIterRow row, bool begin)
		{
			
			if (begin) {
				drawGrid(region, elmevio.sybelia.common.GridRowHelper.asInt(row), elmevio.sybelia.common.GridRowHelper.asInt(elmevio.reportschema.document.RSIterRow.createFooter()));
			} else {
				drawGrid(region, elmevio.sybelia.common.GridRowHelper.asInt(elmevio.reportschema.document.RSIterRow.createHeader()), elmevio.sybelia.common.GridRowHelper.asInt(row));
			}
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// For a table of 5 rows, a begin pointer at row 2 draws rows 2..4, and an end pointer at
		/// row 2 draws rows 0..2.
		/// </summary>
		void drawTable(elmevio.sybelia.ldom.intf.LDOM.TableRegion region, int row, bool begin)
		{
			
			int numRows = region.getNode().getNumRows();
			if (begin) {
				drawTable(region, row, numRows - 1);
			} else {
				drawTable(region, 0, row);
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// When begin is true, the upper bound is parSize + 1, so every token after pos is drawn
		/// whole, including end-of-paragraph tokens, which map to parSize. When begin is false, the
		/// lower bound is -1, so no token matches pos1, tokens 0..pos-1 are drawn whole and the
		/// token at pos is cut. Example: with parSize 10 and a begin pointer at 3, token 3 is cut
		/// and tokens 4..10 are drawn whole.
		/// </summary>
		void drawPar(elmevio.sybelia.ldom.intf.LDOM.ParRegion par, elmevio.reportschema.document.RSSelParPtr ptr, bool begin)
		{
			
			int parSize = par.getNode().size();
			int pos = getParPos(ptr, parSize);
			if (begin) {
				drawPar(par, ptr, null, parSize, pos, parSize + 1);
			} else {
				drawPar(par, null, ptr, parSize, -1, pos);
			}
			
		}
		
		
		
		
		
		
		void drawPar(elmevio.sybelia.ldom.intf.LDOM.ParRegion par, elmevio.reportschema.document.RSSelParPtr ptr1, elmevio.reportschema.document.RSSelParPtr ptr2)
		{
			
			int parSize = par.getNode().size();
			int pos1 = getParPos(ptr1, parSize);
			int pos2 = getParPos(ptr2, parSize);
			drawPar(par, ptr1, ptr2, parSize, pos1, pos2);
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Maps every token on every line to its paragraph position and lets drawToken decide what
		/// to draw.
		/// </summary>
		void drawPar(elmevio.sybelia.ldom.intf.LDOM.ParRegion par, elmevio.reportschema.document.RSSelParPtr ptr1OrNull, elmevio.reportschema.document.RSSelParPtr ptr2OrNull, int parSize, int pos1, int pos2)
		{
			
			for (int i = 0; i < par.size(); i++) {
				elmevio.sybelia.ldom.intf.LDOM.TextLineRegion line = par.getLine(i);
				for (int j = 0; j < line.size(); j++) {
					elmevio.sybelia.ldom.intf.LDOM.LTokenObj token = line.getToken(j);
					int pos = getParPos(token.getToken().getPtr(), parSize);
					drawToken(token, pos, pos1, pos2, ptr1OrNull, ptr2OrNull);
				}
			}
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// The pos1 test comes first, so equal bounds take the fragment path. Tokens strictly
		/// between the bounds are drawn whole and tokens outside add nothing. Several tokens can
		/// share one position, which is why the text helpers check each token's own character
		/// range.
		/// </summary>
		void drawToken(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, int pos, int pos1, int pos2, elmevio.reportschema.document.RSSelParPtr ptr1OrNull, elmevio.reportschema.document.RSSelParPtr ptr2OrNull)
		{
			
			
			if (pos == pos1) {
				if (pos1 == pos2) {
					Err.errN(ptr1OrNull, ptr2OrNull);
					drawTokenFrag(token, ptr1OrNull, ptr2OrNull);
				} else {
					Err.errN(ptr1OrNull);
					drawTokenPart(token, ptr1OrNull, true);
				}
			} else if (pos == pos2) {
				Err.errN(ptr2OrNull);
				drawTokenPart(token, ptr2OrNull, false);
			} else if ((pos > pos1) && (pos < pos2)) {
				addRect(token.getRect());
			}
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// If the first pointer is a paragraph end or another element, the whole token is drawn. If
		/// both pointers are text, only their character span is drawn. A text pointer paired with
		/// any other kind throws.
		/// </summary>
		void drawTokenFrag(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, elmevio.reportschema.document.RSSelParPtr ptr1, elmevio.reportschema.document.RSSelParPtr ptr2)
		{
			
			
			if (ptr1.isParEnd()) {
				addRect(token.getRect());
			} else if (ptr1.isTextElem()) {
				
				if (ptr2.isParEnd()) {
					throw elmevio.sybelia.common.SybeliaErr.err();
				} else if (ptr2.isTextElem()) {
					drawTextTokenFrag(token, ptr1.asTextElem().getCharPos(), ptr2.asTextElem().getCharPos());
				} else if (ptr2.isOtherElem()) {
					throw elmevio.sybelia.common.SybeliaErr.err();
				} else {
					throw Err.errM(ptr2);
				}
			} else if (ptr1.isOtherElem()) {
				addRect(token.getRect());
			} else {
				throw Err.errM(ptr1);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Only text pointers cut the token. Paragraph ends and other elements draw it whole.
		/// </summary>
		void drawTokenPart(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, elmevio.reportschema.document.RSSelParPtr ptr, bool begin)
		{
			
			
			if (ptr.isParEnd()) {
				addRect(token.getRect());
			} else if (ptr.isTextElem()) {
				drawTextTokenPart(token, ptr.asTextElem().getCharPos(), begin);
			} else if (ptr.isOtherElem()) {
				addRect(token.getRect());
			} else {
				throw Err.errM(ptr);
			}
		}
		
		
		
		
		
		
		
		/// <summary>
		/// The token covers characters begin0..end0. For the end side, 1 is added so the x lands
		/// after the selected character. Example: a token covering 10..19 with charPos 13 gives x
		/// at local offset 3 for begin, which draws chars 13..19, and local offset 4 for end, which
		/// draws chars 10..13. A token wholly after a begin char, or wholly before an end char, is
		/// drawn whole. Any other token adds nothing.
		/// </summary>
		void drawTextTokenPart(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, int charPos, bool begin)
		{
			
			
			elmevio.sybelia.sybelia_doc.TokenTextPtr ptr = getTextPtr(token.getToken().getPtr());
			
			
			int begin0 = ptr.getCharStart();
			int end0 = ptr.getCharEnd();
			
			if ((charPos >= begin0) && (charPos <= end0)) {
				
				int localizedCharPos = charPos - begin0;
				int _tmp1;
				if (begin) {
					_tmp1 = 0;
				}
				else {
					_tmp1 = 1;
				}
				int localizedCharPos2 = localizedCharPos + _tmp1;
				long x = token.getTextX(localizedCharPos2, tm);
				addRect(mkRect(token, x, begin));
			} else if (begin && (charPos < begin0)) {
				addRect(token.getRect());
			} else if ( ! begin && (charPos > end0)) {
				addRect(token.getRect());
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Returns without drawing when the span and the token don't overlap. Each side falls back
		/// to the token's bound when the span reaches past it. Example: a token covering 10..19
		/// with chars 12..15 gives x1 at getTextX(2) and x2 at getTextX(6).
		/// </summary>
		void drawTextTokenFrag(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, int charPos1, int charPos2)
		{
			
			
			elmevio.sybelia.sybelia_doc.TokenTextPtr ptr = getTextPtr(token.getToken().getPtr());
			
			int begin = ptr.getCharStart();
			int end = ptr.getCharEnd();
			
			if ((charPos2 < begin) || (charPos1 > end)) {
				return ;
			}
			
			long x1 = (charPos1 <= begin) ? elmevio.sybelia.ldom.intf.LTokenDirHelper.getBound(token, true) : token.getTextX(charPos1 - begin, tm);
			long x2 = (charPos2 >= end) ? elmevio.sybelia.ldom.intf.LTokenDirHelper.getBound(token, false) : token.getTextX(charPos2 - begin + 1, tm);
			
			addRect(mkRect(token.getRect(), x1, x2));
		}
		
		
		
		
		
		
		
		/// <summary>
		/// Accepts only text tokens. Every other token kind throws, because only text has character
		/// offsets.
		/// </summary>
		static elmevio.sybelia.sybelia_doc.TokenTextPtr getTextPtr(elmevio.sybelia.sybelia_doc.TokenPtr ptr)
		{
			
			if (ptr.isParEnd()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isBr()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isHTab()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isPagebr()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isAnchor()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isText()) {
				return ptr.asText();
			} else if (ptr.isImage()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isEmptyContent()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else if (ptr.isParBrSym()) {
				throw elmevio.sybelia.common.SybeliaErr.err();
			} else {
				throw Err.errM(ptr);
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Swaps x1 and x2 when they are reversed and keeps the y and height of rect. Example: x1 =
		/// 50 and x2 = 20 give x 20 and width 30.
		/// </summary>
		elmevio.sybelia.sybelia_doc.Rect mkRect(elmevio.sybelia.sybelia_doc.Rect rect, long x1, long x2)
		{
			
			
			if (x1 > x2) {
				return mkRect(rect, x2, x1);
			} else {
				long h = rect.getH();
				long y = rect.getY();
				return elmevio.sybelia.sybelia_doc.Rect.create(x1, y, x2 - x1, h);
			}
		}
		
		
		
		
		
		
		
		/// <summary>
		/// When begin is true, spans from x to the bound from getBound(token, false). Otherwise it
		/// spans from the bound from getBound(token, true) to x.
		/// </summary>
		elmevio.sybelia.sybelia_doc.Rect mkRect(elmevio.sybelia.ldom.intf.LDOM.LTokenObj token, long x, bool begin)
		{
			
			
			elmevio.sybelia.sybelia_doc.Rect bounds = token.getRect();
			if (begin) {
				return mkRect(bounds, x, elmevio.sybelia.ldom.intf.LTokenDirHelper.getBound(token, false));
			} else {
				return mkRect(bounds, elmevio.sybelia.ldom.intf.LTokenDirHelper.getBound(token, true), x);
			}
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Paragraph ends, empty content and paragraph-break symbols map to parSize, which places
		/// them after every element. Other kinds report their own position, and an unknown kind
		/// throws.
		/// </summary>
		int getParPos(elmevio.sybelia.sybelia_doc.TokenPtr ptr, int parSize)
		{
			
			if (ptr.isBr()) {
				return ptr.asBr().getParPos();
			} else if (ptr.isPagebr()) {
				return ptr.asPagebr().getParPos();
			} else if (ptr.isParEnd() || ptr.isEmptyContent()) {
				return parSize;
			} else if (ptr.isText()) {
				return ptr.asText().getParPos();
			} else if (ptr.isImage()) {
				return ptr.asImage().getParPos();
			} else if (ptr.isHTab()) {
				return ptr.asHTab().getParPos();
			} else if (ptr.isParBrSym()) {
				return parSize;
			} else if (ptr.isAnchor()) {
				return ptr.asAnchor().getParPos();
			} else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Uses the same scale as the token version, with paragraph end at parSize, so selection
		/// pointers and token positions can be compared directly.
		/// </summary>
		int getParPos(elmevio.reportschema.document.RSSelParPtr ptr, int parSize)
		{
			
			if (ptr.isParEnd()) {
				return parSize;
			} else if (ptr.isOtherElem()) {
				return ptr.asOtherElem();
			} else if (ptr.isTextElem()) {
				return ptr.asTextElem().getParElemPos();
			} else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Grids and tables use the rectangle of the whole region. Iterators are walked into their
		/// children, and paragraphs are drawn token by token. Null and any other kinds add nothing.
		/// </summary>
		void drawWhole(elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion regionOrNull)
		{
			
			if (regionOrNull != null) {
				if (regionOrNull.isGrid() || regionOrNull.isTable()) {
					addRect(regionOrNull.getRect());
				} else if (regionOrNull.isIter()) {
					drawWholeIter(regionOrNull.asIter());
				} else if (regionOrNull.isPar()) {
					drawWholePar(regionOrNull.asPar());
				} else if (regionOrNull.isPageBr()) {
					drawPageBr(regionOrNull.asPageBr());
				} else if (regionOrNull.isChart()) {
					drawChart(regionOrNull.asChart());
				}
			}
		}
		
		
		
		
		
		/// <summary>
		/// Each child's content is passed back through drawWhole, so nested iterators and
		/// paragraphs are expanded too.
		/// </summary>
		void drawWholeIter(elmevio.sybelia.ldom.intf.LDOM.IterRegion iter)
		{
			
			for (int i = 0; i < iter.size(); i++) {
				drawWholeContent(iter.getRegion(i).getContent());
			}
		}
		void drawWholeContent(elmevio.sybelia.ldom.intf.LDOM.ContentRegion cr)
		{
			
			for (int i = 0; i < cr.size(); i++) {
				drawWhole(cr.getRegion(i));
			}
		}
		
		
		
		
		/// <summary>
		/// Draws one rectangle per token, so the highlight follows the line shapes rather than the
		/// paragraph's box.
		/// </summary>
		void drawWholePar(elmevio.sybelia.ldom.intf.LDOM.ParRegion par)
		{
			
			for (int i = 0; i < par.size(); i++) {
				elmevio.sybelia.ldom.intf.LDOM.TextLineRegion line = par.getLine(i);
				for (int j = 0; j < line.size(); j++) {
					elmevio.sybelia.ldom.intf.LDOM.LTokenObj token = line.getToken(j);
					addRect(token.getRect());
				}
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Adds the converted rectangle to area.
		/// </summary>
		void addRect(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			
			area = area.add(conv(rect));
		}
		
		
		
		
		
		
		
		static elmevio.renderschema.Rect conv(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			elmevio.renderschema.Rect rect2 = elmevio.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			return rect2;
		}
		
		
		
		
		/// <summary>
		/// May return null. Every caller passes the result to a method that skips null.
		/// </summary>
		elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion tryFindElem(elmevio.sybelia.ldom.intf.LDOM.ContentRegion content, int pos)
		{
			
			elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion al = elmevio.sybelia.caret.locator.ContentRegionFinder.tryFindContentElemRegion(content, pos);
			
			return al;
		}
		
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object __temRetValue = base.MemberwiseClone();
			return __temRetValue;
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		
		public override System.String ToString()
		{
			// Builds the text through ObjectImpl.jloToString.
			System.String __temRetValue = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return __temRetValue;
		}
		
	}
	
}
