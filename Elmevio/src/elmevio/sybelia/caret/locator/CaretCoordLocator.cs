/*
 * Maps a report caret onto the laid-out page and gives either its screen coordinate (x, bottom y
 * and height) or the text line that holds it. Each public static call builds a short-lived locator
 * that keeps the page, the shift flag and the text metrics. The caret prefix is resolved to a
 * content region by walking content edges down from the page content of the pointer's kind. The
 * suffix then picks the element region at a content position, and the work branches by element
 * kind: delimiting signs for tables, grids, iterators, page breaks and charts, and layout tokens
 * for paragraphs. Failed lookups yield null, and unexpected pointer, token or side kinds go to the
 * error helpers.
 */
namespace elmevio.sybelia.caret.locator {
	using elmevio.sybelia.caret.helper;
	using elmevio.sybelia.common;
	using elmevio.sybelia.sybelia_doc;
	using elmevio.sybelia.ldom.impl;
	using elmevio.sybelia.ldom.intf;
	using elmevio.reportschema.selAndPtrs;
	using elmevio.renderschema;
	using Rect = elmevio.sybelia.sybelia_doc.Rect;
	using ocean.common;

	/// <summary>
	/// Instances live only for one lookup; the three fields stay fixed for its whole recursion,
	/// including nested lookups that resolve a paragraph boundary caret.
	/// </summary>
	public class CaretCoordLocator
	{
		/// <summary>
		/// Laid-out page searched for regions; its report document also supplies the boundary
		/// carets built by getBegin and getEnd.
		/// </summary>
		private readonly LDOM.LPageObj layt;
		/// <summary>
		/// Passed on unchanged to the nested static lookup for a paragraph's start caret.
		/// </summary>
		private readonly bool shift;
		/// <summary>
		/// Metrics used to measure the x offset of a character position inside a text token.
		/// </summary>
		private readonly TextMetrics tm;

		private CaretCoordLocator(LDOM.LPageObj layt, bool shift, TextMetrics tm)
		{
			this.layt = layt;
			this.shift = shift;
			this.tm = tm;
		}

		/// <summary>
		/// Returns null when any step fails: no content of the prefix kind, a broken edge path, or
		/// no element, sign or token at the suffix position.
		/// </summary>
		public static CaretCoord tryFindCaretCoord(LDOM.LPageObj layt, RSCaret caret, bool shift, TextMetrics tm)
		{
			CaretCoordLocator l = new CaretCoordLocator(layt, shift, tm);
			CaretCoord coord = l.tryDoFindCaretCoord(caret);
			return coord;
		}

		/// <summary>
		/// A caret that cannot be located yields x = 0, so callers cannot tell it apart from a real
		/// coordinate at x = 0.
		/// </summary>
		public static long findCaretX(LDOM.LPageObj obj, RSCaret caret, bool shift, TextMetrics tm)
		{
			CaretCoord coord = tryFindCaretCoord(obj, caret, shift, tm);
			return coord == null ? 0 : coord.getX();
		}

		/// <summary>
		/// Same resolution path as tryFindCaretCoord, but it stops at the text line that holds the
		/// caret rather than measuring a coordinate.
		/// </summary>
		public static LDOM.TextLineRegion tryFindTextLineRegion(LDOM.LPageObj layt, RSCaret caret, bool shift,
																TextMetrics tm)
		{
			CaretCoordLocator l = new CaretCoordLocator(layt, shift, tm);
			LDOM.TextLineRegion reg = l.tryDoFindTextLineRegion(caret);
			return reg;
		}

		/// <summary>
		/// Also reached recursively from tryFindFirstLine and tryFindLastLine with a boundary caret
		/// of an element, so line lookups for tables and similar elements end on a line inside
		/// them.
		/// </summary>
		private LDOM.TextLineRegion tryDoFindTextLineRegion(RSCaret caret)
		{
			LDOM.TextLineRegion ret;
			LDOM.ContentRegion cr = tryFindContentRegion(this.layt, caret.getPrefix());
			if (cr != null)
			{
				LDOM.TextLineRegion reg = tryFindTextLine(cr, caret.getSufix());
				if (reg != null)
				{
					ret = reg;
					return ret;
				}
			}

			ret = null;
			return ret;
		}

		private CaretCoord tryDoFindCaretCoord(RSCaret caret)
		{
			CaretCoord ret;
			LDOM.ContentRegion cr = tryFindContentRegion(this.layt, caret.getPrefix());
			if (cr != null)
			{
				CaretCoord coord = tryFindCaretCoord(cr, caret.getSufix());
				if (coord != null)
				{
					ret = coord;
					return ret;
				}
			}

			ret = null;
			return ret;
		}

		/// <summary>
		/// The pointer's kind chooses which content of the page to start from, and its content
		/// pointer then gives the path of edges to follow from there.
		/// </summary>
		private LDOM.ContentRegion tryFindContentRegion(LDOM.LPageObj page, RSReportContPtr repPtr)
		{
			LDOM.ContentRegion ret;
			LDOM.ContentRegion cr = new LPageContentImpl(page, repPtr.getKind()).tryGetContent();
			if (cr == null)
			{
				ret = null;
			}
			else
			{
				ret = tryFindCR(cr, repPtr.getPtr());
			}

			return ret;
		}

		/// <summary>
		/// Consumes the edge path one step at a time: the first edge picks a child region, and the
		/// rest of the path, as returned by remove(0), is applied to that child. An empty path
		/// means the current region is the target, and a missing edge anywhere gives null.
		/// </summary>
		private LDOM.ContentRegion tryFindCR(LDOM.ContentRegion region, RSContentPtr ptr)
		{
			LDOM.ContentRegion ret;
			if (ptr.size() == 0)
			{
				ret = region;
			}
			else
			{
				LDOM.ContentRegion edgeRegion = tryFindCREdge(region, ptr.get(0));
				if (edgeRegion == null)
				{
					ret = null;
				}
				else
				{
					ret = tryFindCR(edgeRegion, ptr.remove(0));
				}
			}

			return ret;
		}

		private LDOM.ContentRegion tryFindCREdge(LDOM.ContentRegion region, RSContentEdge edge)
		{
			LDOM.ContentRegion ret = ContentRegionFinder.tryFindContentRegion(region, edge);
			return ret;
		}

		/// <summary>
		/// For an empty-content caret the content node must have no children; the line is then the
		/// first line of the first element region, read as a paragraph. A non-empty node is
		/// reported through SybeliaErr.err() and, if that call returns, gives null.
		/// </summary>
		private LDOM.TextLineRegion tryFindTextLine(LDOM.ContentRegion cr, RSCaretPtr ptr)
		{
			LDOM.TextLineRegion ret;
			if (ptr.isEmptyContent())
			{
				if (cr.getNode().size() == 0)
				{
					ret = ((TextRegion) cr.getRegion(0).asPar()).getLine(0);
				}
				else
				{
					SybeliaErr.err();
					ret = null;
				}
			}
			else if (ptr.isInside())
			{
				ret = tryFindLine(cr, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
			}
			else
			{
				// Any suffix kind other than empty content or inside an element is rejected.
				throw SybeliaErr.err();
			}

			return ret;
		}

		private CaretCoord tryFindCaretCoord(LDOM.ContentRegion cr, RSCaretPtr ptr)
		{
			// An empty-content caret is treated as "before the element at position 0".
			// tryFindCoord then sees the empty node and uses the empty-content token.
			if (ptr.isEmptyContent())
			{
				return tryFindCoord(cr, 0, RSCaretElemPtr.createBeforeElem());
			}
			if (ptr.isInside())
			{
				return tryFindCoord(cr, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
			}

			throw SybeliaErr.err();
		}

		/// <summary>
		/// Scans the element regions for those at content position pos. When the content node has
		/// no children, the empty-content token of the first match gives the coordinate. Table,
		/// grid and iterator signs may be missing, and a missing before-sign keeps the scan going
		/// to later regions at the same position. A paragraph pointer aimed at a non-paragraph
		/// region is skipped the same way. If nothing matches, the result is null.
		/// </summary>
		private CaretCoord tryFindCoord(LDOM.ContentRegion cr, int pos, RSCaretElemPtr ptr)
		{
			CaretCoord ret;
			int contSize = cr.getNode().size();
			for (int i = 0; i < cr.size(); i++)
			{
				LDOM.ContentElemRegion cer = cr.getRegion(i);
				if (cer.getContentPos() == pos)
				{
					if (contSize == 0)
					{
						ret = tryFindEmptyContentCoord(cer.asPar());
						return ret;
					}
					// Before an element the caret sits on that element's before-sign, except for
					// paragraphs, which use their own first caret position.
					if (ptr.isBeforeElem())
					{
						if (cer.isTable())
						{
							CaretCoord coord = tryFindBeforeTableCoord(cer.asTable());
							if (coord != null)
							{
								ret = coord;
								return ret;
							}
						}
						else if (cer.isGrid())
						{
							CaretCoord coord = tryFindBeforeGridCoord(cer.asGrid());
							if (coord != null)
							{
								ret = coord;
								return ret;
							}
						}
						else if (cer.isIter())
						{
							CaretCoord coord = tryFindBeforeIterCoord(cer.asIter());
							if (coord != null)
							{
								ret = coord;
								return ret;
							}
						}
						else if (cer.isPageBr())
						{
							ret = findBeforePageBrCoord(cer.asPageBr());
							return ret;
						}
						else if (cer.isChart())
						{
							ret = findBeforeChartCoord(cer.asChart());
							return ret;
						}
						else if (cer.isPar())
						{
							// Resolves the caret at the start of the paragraph node with a fresh
							// locator over the same page, so the coordinate comes from the
							// paragraph's first token rather than a sign.
							ret = CaretCoordLocator.tryFindCaretCoord(layt, getBegin(cer), shift, tm);
							return ret;
						}
						else
						{
							SybeliaErr.err();
						}
					}
					else if (ptr.isAfterElem())
					{
						if (cer.isTable())
						{
							CaretCoord coord = tryFindAfterTableCoord(cer.asTable());
							ret = coord;
							return ret;
						}
						if (cer.isGrid())
						{
							CaretCoord coord = tryFindAfterGridCoord(cer.asGrid());
							ret = coord;
							return ret;
						}
						if (cer.isIter())
						{
							CaretCoord coord = tryFindAfterIterCoord(cer.asIter());
							ret = coord;
							return ret;
						}
						if (cer.isPageBr())
						{
							ret = tryFindAfterPageBrCoord(cer.asPageBr());
							return ret;
						}
						if (cer.isPar())
						{
							ret = tryFindAfterParCoord(cer.asPar());
							return ret;
						}
						if (cer.isChart())
						{
							ret = findAfterChartCoord(cer.asChart());
							return ret;
						}
						SybeliaErr.err();
					}
					else if (ptr.isPar())
					{
						// Position inside a paragraph: the coordinate comes from the layout token
						// that holds the pointed character or element.
						if (cer.isPar())
						{
							ret = tryFindCoord(cer.asPar(), ptr.asPar());
							return ret;
						}
					}
					else
					{
						throw Err.errM(ptr);
					}
				}
			}

			ret = null;
			return ret;
		}

		private CaretCoord findBeforeChartCoord(LDOM.ChartRegion region)
		{
			// Charts and page breaks read their sign directly, with no null check, unlike the
			// optional signs of tables, grids and iterators.
			CaretCoord ret = mkCoord(region, region.getBeforeElemSign().getRect());
			return ret;
		}

		private CaretCoord findAfterChartCoord(LDOM.ChartRegion region)
		{
			CaretCoord ret = mkCoord(region, region.getAfterElemSign().getRect());
			return ret;
		}

		private CaretCoord findBeforePageBrCoord(LDOM.PageBrRegion region)
		{
			CaretCoord ret = mkCoord(region, region.getRgn().getPageBrSign().getRect());
			return ret;
		}

		private CaretCoord tryFindAfterPageBrCoord(LDOM.PageBrRegion region)
		{
			CaretCoord ret;
			DelimitingSign as1 = region.getRgn().tryGetAfterElemSign();
			if (as1 == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, as1.getRect());
			}

			return ret;
		}

		private CaretCoord tryFindAfterGridCoord(LDOM.GridRegion region)
		{
			CaretCoord ret;
			DelimitingSign as1 = region.getRgn().tryGetAfterElemSign();
			if (as1 == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, as1.getRect());
			}

			return ret;
		}

		private CaretCoord tryFindBeforeGridCoord(LDOM.GridRegion region)
		{
			CaretCoord ret;
			DelimitingSign bs = region.getRgn().tryGetBeforeElemSign();
			if (bs == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, bs.getRect());
			}

			return ret;
		}

		private CaretCoord tryFindAfterIterCoord(LDOM.IterRegion region)
		{
			CaretCoord ret;
			DelimitingSign as1 = region.getRgn().tryGetAfterElemSign();
			if (as1 == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, as1.getRect());
			}

			return ret;
		}

		private CaretCoord tryFindBeforeIterCoord(LDOM.IterRegion region)
		{
			CaretCoord ret;
			DelimitingSign bs = region.getRgn().tryGetBeforeElemSign();
			if (bs == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, bs.getRect());
			}

			return ret;
		}

		/// <summary>
		/// Sign rectangles are relative to their region, so the region's origin is added. For
		/// example, a region at (100, 200) with a sign at (5, 10, w 2, h 14) gives (105, 210, 2,
		/// 14) and a caret at x = 105, bottom 224, height 14.
		/// </summary>
		private CaretCoord mkCoord(Region region, Rect rect)
		{
			Rect regRect = region.getRect();
			Rect crect = Rect.create(regRect.getX() + rect.getX(), regRect.getY() + rect.getY(), rect.getW(),
									 rect.getH());
			CaretCoord res = mkCoord(crect, crect.getX());
			return res;
		}

		private CaretCoord tryFindAfterTableCoord(LDOM.TableRegion region)
		{
			CaretCoord ret;
			DelimitingSign as1 = region.getRgn().tryGetAfterElemSign();
			if (as1 == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, as1.getRect());
			}

			return ret;
		}

		private CaretCoord tryFindBeforeTableCoord(LDOM.TableRegion region)
		{
			CaretCoord ret;
			DelimitingSign bs = region.getRgn().tryGetBeforeElemSign();
			if (bs == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(region, bs.getRect());
			}

			return ret;
		}

		/// <summary>
		/// Builds, from the page's report document, the caret at the start of the element's node;
		/// getEnd passes false to get the caret at its end.
		/// </summary>
		private RSCaret getBegin(LDOM.ContentElemRegion cer)
		{
			RSCaret res = new Bounds(layt.getRdom(), true).getBound(cer.getNode());
			return res;
		}

		private RSCaret getEnd(LDOM.ContentElemRegion cer)
		{
			RSCaret res = new Bounds(layt.getRdom(), false).getBound(cer.getNode());
			return res;
		}

		/// <summary>
		/// Mirrors the coordinate scan but returns a line. A page break has no line of its own, so
		/// the lookup moves to the element at pos + 1 and gives null if none exists there. A chart
		/// answers with its first line whatever the element pointer is.
		/// </summary>
		private LDOM.TextLineRegion tryFindLine(LDOM.ContentRegion cr, int pos, RSCaretElemPtr ptr)
		{
			LDOM.TextLineRegion ret;
			for (int i = 0; i < cr.size(); i++)
			{
				LDOM.ContentElemRegion cer = cr.getRegion(i);
				if (cer.getContentPos() == pos)
				{
					if (cer.isPageBr())
					{
						ret = tryFindLine(cr, pos + 1, RSCaretElemPtr.createBeforeElem());
						return ret;
					}
					if (cer.isChart())
					{
						ret = ((TextRegion) cer.asChart()).getLine(0);
						return ret;
					}
					if (ptr.isBeforeElem())
					{
						ret = tryFindFirstLine(cer);
						return ret;
					}
					if (ptr.isAfterElem())
					{
						ret = tryFindLastLine(cer);
						return ret;
					}
					if (ptr.isPar())
					{
						ret = tryFindLine(cer.asPar(), ptr.asPar());
						return ret;
					}
					throw Err.errM(ptr);
				}
			}

			ret = null;
			return ret;
		}

		private LDOM.TextLineRegion tryFindLastLine(LDOM.ContentElemRegion cer)
		{
			LDOM.TextLineRegion ret = tryDoFindTextLineRegion(getEnd(cer));
			return ret;
		}

		private LDOM.TextLineRegion tryFindFirstLine(LDOM.ContentElemRegion cer)
		{
			LDOM.TextLineRegion ret = tryDoFindTextLineRegion(getBegin(cer));
			return ret;
		}

		/// <summary>
		/// Finds the token first and then measures inside it; a missing token gives null.
		/// </summary>
		private CaretCoord tryFindCoord(LDOM.ParRegion region, RSCaretParPtr ptr)
		{
			CaretCoord ret;
			LDOM.LTokenObj token = tryFindToken(region, ptr);
			if (token == null)
			{
				ret = null;
			}
			else
			{
				ret = findCoord(token, ptr);
			}

			return ret;
		}

		/// <summary>
		/// The caret after a paragraph is the trailing bound of its paragraph-end token.
		/// </summary>
		private CaretCoord tryFindAfterParCoord(LDOM.ParRegion par)
		{
			CaretCoord ret;
			LDOM.LTokenObj token = tryFindParEndToken(par);
			if (token == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(token, false);
			}

			return ret;
		}

		/// <summary>
		/// Gives the leading bound of the first empty-content token found in the paragraph's lines.
		/// </summary>
		private CaretCoord tryFindEmptyContentCoord(LDOM.ParRegion region)
		{
			CaretCoord ret;
			LDOM.LTokenObj token = tryFindEmptyContentToken(region);
			if (token == null)
			{
				ret = null;
			}
			else
			{
				ret = mkCoord(token, true);
			}

			return ret;
		}

		/// <summary>
		/// Walks the lines in order and each line's tokens in order, returning the first match.
		/// tryFindParEndToken, tryFindOtherToken and tryFindTextToken use the same first-match
		/// scan.
		/// </summary>
		private LDOM.LTokenObj tryFindEmptyContentToken(LDOM.ParRegion region)
		{
			LDOM.LTokenObj ret;
			for (int i = 0; i < region.size(); i++)
			{
				LDOM.TextLineRegion trg = ((TextRegion) region).getLine(i);
				for (int j = 0; j < trg.size(); j++)
				{
					LDOM.LTokenObj token = trg.getToken(j);
					if (isEmptyContentToken(token))
					{
						ret = token;
						return ret;
					}
				}
			}

			ret = null;
			return ret;
		}

		private bool isEmptyContentToken(LDOM.LTokenObj token)
		{
			TokenPtr ptr = token.getToken().getPtr();
			bool ret = ptr.eq(TokenPtr.createEmptyContent());
			return ret;
		}

		/// <summary>
		/// A paragraph-end caret takes the leading bound of the paragraph-end token. Inside the
		/// paragraph, a text position is measured at character precision, while any other element
		/// snaps to one edge of its token.
		/// </summary>
		private CaretCoord findCoord(LDOM.LTokenObj token, RSCaretParPtr ptr)
		{
			CaretCoord ret;
			if (ptr.isParEnd())
			{
				ret = mkCoord(token, true);
			}
			else if (ptr.isInside())
			{
				RSParElemPtr parPtr = ptr.asInside().getParElemPtr();
				if (parPtr.isTextPos())
				{
					RSParTextPtr textPtr = parPtr.asTextPos();
					ret = findTextCoordInToken(token, textPtr.getCharPos(), textPtr.getSide(), this.tm);
				}
				else if (parPtr.isOther())
				{
					ret = findOtherCoordInToken(token, parPtr.asOther());
				}
				else
				{
					throw Err.errM(parPtr);
				}
			}
			else
			{
				throw SybeliaErr.err();
			}

			return ret;
		}

		/// <summary>
		/// The line holding a paragraph caret is simply the parent line of the token found for it.
		/// </summary>
		private LDOM.TextLineRegion tryFindLine(LDOM.ParRegion region, RSCaretParPtr ptr)
		{
			LDOM.TextLineRegion ret;
			LDOM.LTokenObj token = tryFindToken(region, ptr);
			if (token == null)
			{
				ret = null;
			}
			else
			{
				ret = token.getParent();
			}

			return ret;
		}

		/// <summary>
		/// Chooses the token matcher by pointer kind: paragraph end, a character inside text, or
		/// another paragraph element at parPos.
		/// </summary>
		private LDOM.LTokenObj tryFindToken(LDOM.ParRegion region, RSCaretParPtr ptr)
		{
			LDOM.LTokenObj ret;
			if (ptr.isParEnd())
			{
				ret = tryFindParEndToken(region);
			}
			else if (ptr.isInside())
			{
				RSCaretElemPar ep = ptr.asInside();
				int parPos = ep.getParPos();
				RSParElemPtr pep = ep.getParElemPtr();
				if (pep.isTextPos())
				{
					RSParTextPtr textPtr = pep.asTextPos();
					ret = tryFindTextToken(region, parPos, textPtr.getCharPos(), textPtr.getSide());
				}
				else if (pep.isOther())
				{
					ret = tryFindOtherToken(region, parPos, pep.asOther());
				}
				else
				{
					throw Err.errM(pep);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}

			return ret;
		}

		private LDOM.LTokenObj tryFindParEndToken(LDOM.ParRegion region)
		{
			LDOM.LTokenObj ret;
			for (int i = 0; i < region.size(); i++)
			{
				LDOM.TextLineRegion trg = ((TextRegion) region).getLine(i);
				for (int j = 0; j < trg.size(); j++)
				{
					LDOM.LTokenObj token = trg.getToken(j);
					if (isParEndToken(token))
					{
						ret = token;
						return ret;
					}
				}
			}

			ret = null;
			return ret;
		}

		/// <summary>
		/// Token kinds outside the listed set are errors rather than non-matches, so a new token
		/// kind has to be added here.
		/// </summary>
		private bool isParEndToken(LDOM.LTokenObj token)
		{
			TokenPtr ptr = token.getToken().getPtr();
			bool ret;
			if (ptr.isParEnd())
			{
				ret = true;
			}
			else if (ptr.isBr() || ptr.isEmptyContent() || ptr.isHTab() || ptr.isImage() || ptr.isPagebr() || ptr.isText() ||
					 ptr.isParBrSym() || ptr.isAnchor())
			{
				ret = false;
			}
			else
			{
				throw SybeliaErr.errM(ptr);
			}

			return ret;
		}

		private LDOM.LTokenObj tryFindOtherToken(LDOM.ParRegion region, int parPos, Side side)
		{
			LDOM.LTokenObj ret;
			for (int i = 0; i < region.size(); i++)
			{
				LDOM.TextLineRegion trg = ((TextRegion) region).getLine(i);
				for (int j = 0; j < trg.size(); j++)
				{
					LDOM.LTokenObj token = trg.getToken(j);
					if (isOtherToken(token, parPos, side))
					{
						ret = token;
						return ret;
					}
				}
			}

			ret = null;
			return ret;
		}

		private LDOM.LTokenObj tryFindTextToken(LDOM.ParRegion region, int parPos, int charPos, Side side)
		{
			LDOM.LTokenObj ret;
			for (int i = 0; i < region.size(); i++)
			{
				LDOM.TextLineRegion trg = ((TextRegion) region).getLine(i);
				for (int j = 0; j < trg.size(); j++)
				{
					LDOM.LTokenObj token = trg.getToken(j);
					if (isTextToken(token, parPos, charPos, side))
					{
						ret = token;
						return ret;
					}
				}
			}

			ret = null;
			return ret;
		}

		/// <summary>
		/// Non-text tokens match on paragraph element position alone. A text element can be split
		/// over several tokens, so the side decides which one: left matches the token starting at
		/// character 0, and right matches the one ending at the last character. For example, text
		/// of length 12 split into 0..5 and 6..11 gives 6..11 for right, and a zero-length text
		/// matches on right.
		/// </summary>
		private bool isOtherToken(LDOM.LTokenObj token, int parPos, Side side)
		{
			TokenPtr ptr = token.getToken().getPtr();
			bool ret;
			if (ptr.isParEnd())
			{
				ret = false;
			}
			else if (ptr.isAnchor())
			{
				ret = ptr.asAnchor().getParPos() == parPos;
			}
			else if (ptr.isBr())
			{
				ret = ptr.asBr().getParPos() == parPos;
			}
			else if (ptr.isHTab())
			{
				ret = ptr.asHTab().getParPos() == parPos;
			}
			else if (ptr.isPagebr())
			{
				ret = ptr.asPagebr().getParPos() == parPos;
			}
			else if (ptr.isText())
			{
				if (ptr.asText().getParPos() == parPos)
				{
					if (side.isLeft())
					{
						ret = ptr.asText().getCharStart() == 0;
					}
					else if (side.isRight())
					{
						int len = getVarTextLen(ptr.asText());
						ret = ptr.asText().getCharEnd() == (len - 1) || (len == 0);
					}
					else
					{
						throw Err.errM(side);
					}
				}
				else
				{
					ret = false;
				}
			}
			else if (ptr.isImage())
			{
				ret = ptr.asImage().getParPos() == parPos;
			}
			else if (ptr.isEmptyContent())
			{
				ret = false;
			}
			else if (ptr.isParBrSym())
			{
				ret = false;
			}
			else
			{
				throw Err.errM(ptr);
			}

			return ret;
		}

		/// <summary>
		/// Text and non-text tokens are handled the same way: left means the token's leading bound
		/// and right its trailing bound.
		/// </summary>
		private CaretCoord findOtherCoordInToken(LDOM.LTokenObj token, Side side)
		{
			CaretCoord ret;
			TokenPtr tptr = token.getToken().getPtr();
			if (tptr.isBr() || tptr.isPagebr() || tptr.isImage() || tptr.isHTab() || tptr.isParBrSym() || tptr.isAnchor())
			{
				ret = mkCoord(token, isLeft(side));
			}
			else if (tptr.isText())
			{
				ret = mkCoord(token, isLeft(side));
			}
			else if (tptr.isParEnd() || tptr.isEmptyContent())
			{
				throw SybeliaErr.err();
			}
			else
			{
				throw Err.errM(tptr);
			}

			return ret;
		}

		private static bool isLeft(Side side)
		{
			bool ret;
			if (side.isLeft())
			{
				ret = true;
			}
			else if (side.isRight())
			{
				ret = false;
			}
			else
			{
				throw Err.errM(side);
			}

			return ret;
		}

		/// <summary>
		/// Length of the whole paragraph element's text, not of the token's part of it.
		/// </summary>
		private int getVarTextLen(TokenTextPtr ptr)
		{
			int pl = ptr.getParElemTextLen();
			return pl;
		}

		/// <summary>
		/// Character ranges are inclusive at both ends. A token covering characters 4..9 matches
		/// charPos 4 through 9 in the same paragraph element.
		/// </summary>
		private bool isTextToken(LDOM.LTokenObj token, int parPos, int charPos, Side side)
		{
			TokenPtr ptr = token.getToken().getPtr();
			TokenTextPtr textPtr = tryGetTextPtr(ptr);
			bool ret;
			if (textPtr == null)
			{
				ret = false;
			}
			else if (parPos == textPtr.getParPos() && charPos >= textPtr.getCharStart() && charPos <= textPtr.getCharEnd())
			{
				ret = true;
			}
			else
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// Only text tokens carry a character range; every other listed kind yields null, and an
		/// unlisted kind is an error.
		/// </summary>
		private static TokenTextPtr tryGetTextPtr(TokenPtr ptr)
		{
			TokenTextPtr ret;
			if (ptr.isParEnd())
			{
				ret = null;
			}
			else if (ptr.isBr())
			{
				ret = null;
			}
			else if (ptr.isHTab())
			{
				ret = null;
			}
			else if (ptr.isPagebr())
			{
				ret = null;
			}
			else if (ptr.isText())
			{
				ret = ptr.asText();
			}
			else if (ptr.isImage())
			{
				ret = null;
			}
			else if (ptr.isEmptyContent() || ptr.isAnchor())
			{
				ret = null;
			}
			else if (ptr.isParBrSym())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(ptr);
			}

			return ret;
		}

		/// <summary>
		/// The offset inside the token is charPos minus the token's first character, and the right
		/// side adds one so the caret falls after that character. For example, charStart 4, charPos
		/// 6 and right side give tpos 3. Non-text tokens are reported through SybeliaErr.err(), and
		/// tpos stays 0 if that call returns.
		/// </summary>
		private CaretCoord findTextCoordInToken(LDOM.LTokenObj token, int charPos, Side side, TextMetrics tm)
		{
			int tpos = 0;
			TokenPtr ptr = token.getToken().getPtr();
			if (ptr.isParEnd())
			{
				SybeliaErr.err();
			}
			else if (ptr.isBr() || ptr.isAnchor())
			{
				SybeliaErr.err();
			}
			else if (ptr.isHTab())
			{
				SybeliaErr.err();
			}
			else if (ptr.isPagebr())
			{
				SybeliaErr.err();
			}
			else if (ptr.isText())
			{
				tpos = charPos - ptr.asText().getCharStart();
			}
			else if (ptr.isImage())
			{
				SybeliaErr.err();
			}
			else if (ptr.isEmptyContent())
			{
				SybeliaErr.err();
			}
			else if (ptr.isParBrSym())
			{
				SybeliaErr.err();
			}
			else
			{
				throw Err.errM(ptr);
			}

			if (side.isLeft())
			{
			}
			else if (side.isRight())
			{
				tpos = tpos + 1;
			}
			else
			{
				throw Err.errM(side);
			}

			CaretCoord ret = mkCoord(token, token.getTextX(tpos, tm));
			return ret;
		}

		/// <summary>
		/// before selects which bound LTokenDirHelper gives as the x; the vertical extent comes
		/// from the token's rectangle.
		/// </summary>
		private CaretCoord mkCoord(LDOM.LTokenObj token, bool before)
		{
			CaretCoord ret = mkCoord(token, LTokenDirHelper.getBound(token, before));
			return ret;
		}

		private CaretCoord mkCoord(Region region, long x)
		{
			CaretCoord ret = mkCoord(region.getRect(), x);
			return ret;
		}

		/// <summary>
		/// The y is the rectangle's bottom edge and the height is its full height, so a rectangle
		/// at y 210 with height 14 gives y 224, h 14.
		/// </summary>
		private CaretCoord mkCoord(Rect rect, long x)
		{
			CaretCoord ret = CaretCoord.create(x, rect.getY() + rect.getH(), rect.getH());
			return ret;
		}
	}
}
