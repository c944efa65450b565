/*
 * Follows one step of a content pointer through the content tree. The public method picks the
 * element at the edge's position in a content node, then the edge's element part decides, by its
 * kind, whether a grid, iteration or table child is taken. Grid steps go one level further: the
 * row part of a grid edge is itself an iteration edge that chooses between detail, header, footer,
 * page-header and page-footer cells of the given column.
 */
using elmevio.sybelia.common;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.rdom.intf
{
	public class ContentEdgeUtils
	{
		public static RDOM.ContentNode getSubContent(RDOM.ContentNode cn, RSContentEdge edge)
		{
			RDOM.ContentNode retVal = getSubContent(cn.getElem(edge.getPos() ),
				edge.getElemEdge() );
			return retVal;
		}

		/// <summary>
		/// The element node is viewed as the same kind the edge names; an edge of any other kind
		/// throws.
		/// </summary>
		private static RDOM.ContentNode getSubContent(RDOM.ContentElemNode node, RSContentElemEdge edge)
		{
			RDOM.ContentNode retVal;
			if (edge.isGrid() )
			{
				retVal = getSubContent(node.asGrid(), edge.asGrid() );
			}
			else if (edge.isIter() )
			{
				retVal = getSubContent(node.asIter(), edge.asIter() );
			}
			else if (edge.isTable() )
			{
				retVal = getSubContent(node.asTable(), edge.asTable() );
			}
			else
			{
				throw SybeliaErr.err();
			}
			return retVal;
		}

		private static RDOM.ContentNode getSubContent(RDOM.TableNode node,
			RSTableEdge edge)
		{
			// Takes column first, then row.
			RDOM.ContentNode retVal = node.getCell(edge.getCol(),
				edge.getRow() );
			return retVal;
		}

		private static RDOM.ContentNode getSubContent(RDOM.IterNode node, RSIterEdge edge)
		{
			RDOM.ContentNode retVal = node.getIter(edge);
			return retVal;
		}

		private static RDOM.ContentNode getSubContent(RDOM.GridNode node, RSGridEdge edge)
		{
			RDOM.ContentNode retVal = getSubContent(node, edge.getCol(),
				edge.getRow() );
			return retVal;
		}

		/// <summary>
		/// Page-header and page-footer cells are always fetched with 0 as the last argument; an
		/// iteration edge of any other kind throws.
		/// </summary>
		private static RDOM.ContentNode getSubContent(RDOM.GridNode node, int col,
			RSIterEdge edge)
		{
			RDOM.ContentNode retVal;
			if (edge.isDetail() )
			{
				retVal = node.getDetailCell(col, edge.asDetail() );
			}
			else if (edge.isHeader() )
			{
				retVal = node.getHeaderCell(col, edge.asHeader() );
			}
			else if (edge.isFooter() )
			{
				retVal = node.getFooterCell(col, edge.asFooter() );
			}
			else if (edge.isPageHeader() )
			{
				retVal = node.getPageHeaderCell(col, edge.asPageHeader(), 0);
			}
			else if (edge.isPageFooter() )
			{
				retVal = node.getPageFooterCell(col, edge.asPageFooter(), 0);
			}
			else
			{
				throw SybeliaErr.err();
			}
			return retVal;
		}
	}
}
