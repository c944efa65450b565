/*
 * Finds the row the caret reaches when it moves up or down one step in a grid region. A row is an
 * RSIterEdge of one of five kinds: detail, header, page header, page footer or footer.
 * tryGetNextGridRow picks a helper for the row's kind; that helper moves inside the region's
 * detail range and, at either end, steps onto a page header/footer or a header/footer. The choice
 * uses the node's flags and the region's first/last breaked flags. A null result means there is no
 * row in that direction. All methods are static and share no state.
 */
using System;

using GridRegion = elmevio.sybelia.ldom.intf.LDOM.GridRegion;
using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;



namespace elmevio.sybelia.caret.walk
{
	using System;
	
	public class VerticalGridWalk
	{
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object tmp = base.MemberwiseClone();
			return tmp;
		}
		public override System.String ToString()
		{
			System.String tmp = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return tmp;
		}

		/// <summary>
		/// Returns null when no row exists in that direction inside this region. Any edge kind
		/// other than the five handled throws SybeliaErr.
		/// </summary>
		public static RSIterEdge tryGetNextGridRow(GridRegion region, RSIterEdge row, bool fwd, int nRows)
		{
			RSIterEdge ret;
			// The kinds are tested in a fixed order. Any edge that matches none of the five throws
			// instead of returning null.
			if (row.isDetail())
			{
				ret = tryGetNextRowForDetail(region, row.asDetail(), fwd, nRows);
			}
			else
			{
				if (row.isHeader())
				{
					ret = tryGetNextRowForHeader(region, row.asHeader(), fwd);
				}
				else
				{
					if (row.isPageHeader())
					{
						ret = tryGetNextRowForPageHeader(region, row.asPageHeader(), fwd, nRows);
					}
					else
					{
						if (row.isPageFooter())
						{
							ret = tryGetNextRowForPageFooter(region, row.asPageFooter(), fwd, nRows);
						}
						else
						{
							if (row.isFooter())
							{
								ret = tryGetNextRowForFooter(region, row.asFooter(), fwd, nRows);
							}
							else
							{
								throw (elmevio.sybelia.common.SybeliaErr.err());
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Maps an edge to the detail index next to it. Detail 4 gives 5 forward and 3 backward.
		/// Header 0 gives 0 forward and -1 backward. Page footer 4 gives 5 forward and 4 backward.
		/// The result is not range-checked, so callers may get -1 or an index past the last row.
		/// </summary>
		public static System.Int32 getNextDetailRow(RSIterEdge row, bool fwd)
		{
			int ret; 
			if (row.isDetail())
			{
				ret = row.asDetail() + (fwd?1:- 1);
			}
			else
			{
				if (row.isHeader())
				{
					ret = row.asHeader() + (fwd?0:- 1);
				}
				else
				{
					if (row.isPageHeader())
					{
						ret = row.asPageHeader() + (fwd?0:- 1);
					}
					else
					{
						if (row.isPageFooter())
						{
							ret = row.asPageFooter() + (fwd?1:0);
						}
						else
						{
							if (row.isFooter())
							{
								ret = row.asFooter() + (fwd?1:0);
							}
							else
							{
								throw (elmevio.sybelia.common.SybeliaErr.err());
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// The region's detail rows are getRowFirst to getRowFirst + getRowNum - 1. For example,
		/// rowFirst 3 with rowNum 4 gives rows 3 to 6. Moving inside that range just adds or
		/// subtracts one; only the ends defer to the before/after helpers.
		/// </summary>
		private static RSIterEdge tryGetNextRowForDetail(GridRegion region, int rowIx, bool fwd, int nRows)
		{
			elmevio.sybelia.sybelia_doc.GridRgn rgn = region.getRgn();
			int firstRow = rgn.getRowFirst();
			int lastRow = firstRow + rgn.getRowNum() - 1;
			// This flag is true only when rowIx is the grid's final row and the region's last row
			// is not breaked. Only then can the footer be reached.
			bool lastRowBroken = rowIx == nRows - 1 && !rgn.getIsLastBreaked()?true:false;
			RSIterEdge ret ;  
			if (fwd)
			{
				if (rowIx == lastRow)
				{
					ret = tryGetRowAfterDetails(rowIx, region, lastRowBroken);
				}
				else
				{
					ret = RSIterEdge.createDetail(rowIx + 1);
				}
			}
			else
			{
				if (rowIx == firstRow)
				{
					// Likewise true only for grid row 0 when the region's first row is not
					// breaked. Only then can the header be reached.
					bool firstRowBroken = rowIx == 0 && !rgn.getIsFirstBreaked()?true:false;
					ret = tryGetRowBeforeDetails(rowIx, region, firstRowBroken, lastRowBroken);
				}
				else
				{
					ret = RSIterEdge.createDetail(rowIx - 1);
				}
			}
			return ret;
		}

		/// <summary>
		/// The page header takes precedence over the header. When the region's first row is
		/// breaked, the page header index is shifted by one, so rowIx 5 yields page header 6.
		/// </summary>
		private static RSIterEdge tryGetRowBeforeDetails(int rowIx, GridRegion region, bool beforeFirstRow, bool isLastRow)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = region.getNode();
			RSIterEdge ret;
			if (hasPageHeader(region, beforeFirstRow))
			{
				if (region.getRgn().getIsFirstBreaked())
				{
					rowIx++;
				}
				ret = RSIterEdge.createPageHeader(rowIx);
			}
			else
			{
				if (hasHeader(node, beforeFirstRow))
				{
					ret = RSIterEdge.createHeader(rowIx);
				}
				else
				{
					ret = null;
				}
			}
			return ret;
		}

		/// <summary>
		/// The page footer takes precedence over the footer. The index is bumped by one only in the
		/// case that isLastBrokenRow describes.
		/// </summary>
		private static RSIterEdge tryGetRowAfterDetails(int rowIx, GridRegion region, bool afterLastRow)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = region.getNode();
			RSIterEdge ret;
			if (hasPageFooter(region, afterLastRow))
			{
				if (isLastBrokenRow(region, afterLastRow))
				{
					rowIx++;
				}
				ret = RSIterEdge.createPageFooter(rowIx);
			}
			else
			{
				if (hasFooter(node, afterLastRow))
				{
					ret = RSIterEdge.createFooter(rowIx);
				}
				else
				{
					ret = null;
				}
			}
			return ret;
		}

		/// <summary>
		/// True only for a one-row region whose first row is breaked and whose last is not, and
		/// only when the caret is leaving the grid's final row.
		/// </summary>
		private static bool isLastBrokenRow(GridRegion region, bool afterLastRow)
		{
			bool ret;
			if (afterLastRow && region.getRgn().getRowNum() == 1 && region.getRgn().getIsFirstBreaked() && !region.getRgn().getIsLastBreaked())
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
		/// A one-row region breaked at both ends. In that case hasPageHeader and hasPageFooter both
		/// report false, so no page header or page footer is offered for it.
		/// </summary>
		private static bool isDoubleBroken(GridRegion region)
		{
			bool ret;
			if (region.getRgn().getRowNum() == 1 && region.getRgn().getIsFirstBreaked() && region.getRgn().getIsLastBreaked())
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}

		private static bool hasPageFooter(GridRegion region, bool afterLastRow)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = region.getNode();
			bool ret;
			if (node.hasPageFooter(afterLastRow) && !isDoubleBroken(region))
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
		/// A footer only counts when the move leaves the grid's last row.
		/// </summary>
		private static bool hasFooter(elmevio.sybelia.rdom.intf.RDOM.GridNode node, bool afterLastRow)
		{
			bool ret;
			if (afterLastRow && node.hasFooter())
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}

		private static bool hasPageHeader(GridRegion region, bool beforeFirstRow)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = region.getNode();
			bool ret;
			if (node.hasPageHeader(beforeFirstRow) && !isDoubleBroken(region))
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
		/// A header only counts when the move leaves the grid's first row.
		/// </summary>
		private static bool hasHeader(elmevio.sybelia.rdom.intf.RDOM.GridNode node, bool beforeFirstRow)
		{
			bool ret;
			if (beforeFirstRow && node.hasHeader())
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
		/// Nothing lies above a header. Moving down goes to page header 0 if the node reports one
		/// for the first row, otherwise to detail 0. rowIx is not used.
		/// </summary>
		private static RSIterEdge tryGetNextRowForHeader(GridRegion region, int rowIx, bool fwd)
		{
			RSIterEdge ret;
			if (!fwd)
			{
				ret = null;
			}
			else
			{
				if (region.getNode().hasPageHeader(true))
				{
					ret = RSIterEdge.createPageHeader(0);
				}
				else
				{
					ret = RSIterEdge.createDetail(0);
				}
			}
			return ret;
		}

		/// <summary>
		/// Nothing lies below a footer. Moving up goes to the page footer of row nRows - 1 (one
		/// more under isLastBrokenRow), or to that detail row if there is no page footer.
		/// </summary>
		private static RSIterEdge tryGetNextRowForFooter(GridRegion region, int rowIx, bool fwd, int nRows)
		{
			RSIterEdge ret;
			if (fwd)
			{
				ret = null;
			}
			else
			{
				if (region.getNode().hasPageFooter(true))
				{
					int ix = nRows - 1;
					if (isLastBrokenRow(region, true))
					{
						ix++;
					}
					ret = RSIterEdge.createPageFooter(ix);
				}
				else
				{
					ret = RSIterEdge.createDetail(nRows - 1);
				}
			}
			return ret;
		}

		/// <summary>
		/// Moving down from a page header always lands on the region's first detail row. Moving up
		/// reaches header 0 only from page header 0.
		/// </summary>
		private static RSIterEdge tryGetNextRowForPageHeader(GridRegion region, int rowIx, bool fwd, int nRows)
		{
			RSIterEdge ret; 
			if (fwd)
			{
				int firstRow = region.getRgn().getRowFirst();
				ret = RSIterEdge.createDetail(firstRow);
			}
			else
			{
				if (rowIx == 0)
				{
					if (region.getNode().hasHeader())
					{
						ret = RSIterEdge.createHeader(0);
					}
					else
					{
						ret = null;
					}
				}
				else
				{
					ret = null;
				}
			}
			return ret;
		}

		/// <summary>
		/// Moving up from a page footer lands on the region's last detail row. Moving down reaches
		/// the footer only from the grid's final row, and only when the region's last row is not
		/// breaked.
		/// </summary>
		private static RSIterEdge tryGetNextRowForPageFooter(GridRegion region, int rowIx, bool fwd, int nRows)
		{
			RSIterEdge ret;
			if (!fwd)
			{
				int lastRow = region.getRgn().getRowFirst() + region.getRgn().getRowNum() - 1;
				ret = RSIterEdge.createDetail(lastRow);
			}
			else
			{
				if (rowIx < nRows - 1 || region.getRgn().getIsLastBreaked())
				{
					ret = null;
				}
				else
				{
					if (region.getNode().hasFooter())
					{
						ret = RSIterEdge.createFooter(nRows - 1);
					}
					else
					{
						ret = null;
					}
				}
			}
			return ret;
		}

		public static RSIterEdge tryGetAnotherPageRow(int rowIx, GridRegion curRegion, bool forward)
		{
			RSIterEdge ret;
			if (forward)
			{
				ret = tryGetNextPageRow(rowIx, curRegion);
			}
			else
			{
				ret = tryGetPrevPageRow(rowIx, curRegion);
			}
			return ret;
		}

		/// <summary>
		/// Past the node's last row the result is null. At the last row, a breaked region continues
		/// on page header rowIx + 1 or the same detail row; an unbreaked one returns null. For any
		/// earlier row the result is page header or detail rowIx + 1. For example, rowIx 2 of 5
		/// rows with no page headers gives detail 3.
		/// </summary>
		private static RSIterEdge tryGetNextPageRow(int rowIx, GridRegion curRegion)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = curRegion.getNode();
			RSIterEdge ret;
			if (rowIx > node.getNumRows() - 1)
			{
				ret = null;

			}
			else
			{
				if (rowIx == node.getNumRows() - 1)
				{
					if (curRegion.getRgn().getIsLastBreaked() && node.hasPageHeader(false))
					{
						ret = RSIterEdge.createPageHeader(rowIx + 1);
					}
					else
					{
						ret = curRegion.getRgn().getIsLastBreaked() ? RSIterEdge.createDetail(rowIx) : null;
					}
				}
				else
				{
					if (node.hasPageHeader(false))
					{
						ret = RSIterEdge.createPageHeader(rowIx + 1);
					}
					else
					{
						ret = RSIterEdge.createDetail(rowIx + 1);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// At row 0 a breaked first row gives detail 0 again, otherwise null. For any later row the
		/// result is page footer or detail rowIx - 1, depending on whether the node reports page
		/// footers.
		/// </summary>
		private static RSIterEdge tryGetPrevPageRow(int rowIx, GridRegion curRegion)
		{
			elmevio.sybelia.rdom.intf.RDOM.GridNode node = curRegion.getNode();
			RSIterEdge ret;
			if (rowIx == 0)
			{
				if (curRegion.getRgn().getIsFirstBreaked())
				{
					ret = RSIterEdge.createDetail(rowIx);
				}
				else
				{
					ret = null;
				}
			}
			else
			{
				if (node.hasPageFooter(false))
				{
					ret = RSIterEdge.createPageFooter(rowIx - 1);
				}
				else
				{
					ret = RSIterEdge.createDetail(rowIx - 1);
				}
			}
			return ret;
		}
	}
}
