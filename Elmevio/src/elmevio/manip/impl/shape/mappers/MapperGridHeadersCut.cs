/*
 * Handles cutting one band of a grid at position pos, where isHeader and isPage select the
 * header/footer band and its page or normal variant. Line pointers are left untouched. A caret
 * whose grid row lies in the selected band is moved to the start of the same column in another
 * row, chosen by toDetailEdge: a normal header or footer goes to its page counterpart, and a page
 * header or footer goes to its normal counterpart, each only if the grid has that counterpart.
 * Otherwise the caret goes to the detail row with the same index.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.shape.mappers
{
public class MapperGridHeadersCut : AllMapper
{
	private readonly bool isHeader, isPage;
	private readonly int cutPos, pos;
	private readonly RSGrid gr;
	private readonly RSReportContPtr context;
	public MapperGridHeadersCut(RSReportContPtr context, int pos, RSGrid gr, bool isHeader, bool isPage)
	{
		this.pos = pos;
		this.isHeader = isHeader;
		this.isPage = isPage;
		this.gr = gr;
		this.context = context;
		cutPos = PosHelper.getPos(isHeader, isPage);
	}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
	{
		// Cutting a band changes no line-break pointers here, so each one is returned as received.
		return pBrOrNull;
	}

	public virtual RSCaret map(RSCaret caret)
	{
		RSContentElemPtr elem = RSContentElemPtr.create(context, pos);
		RSReportContPtr prefix = caret.getPrefix();
		RSContentEdge gridEdgeOrNull = ContextHelper.tryGetEdge(prefix, elem);
		if (gridEdgeOrNull == null)
		{
			return caret;
		}
		// The edge found for the element at pos must report that same position; a mismatch is
		// treated as an internal error.
		if (gridEdgeOrNull.getPos() != pos)
		{
			throw ManipErrors.internalError();
		}
		if (gridEdgeOrNull.getElemEdge().isGrid())
		{
			RSGridEdge gridEdge = gridEdgeOrNull.getElemEdge().asGrid();
			RSIterEdge ie = gridEdge.getRow();
			// Only carets in the band being cut are moved, and they keep their column.
			if (PosHelper.getGridPos(ie) == PosHelper.getPos(isHeader, isPage))
			{
				return CaretHelper.createCaretAtBeginOfGridCell(context, gr, pos, gridEdge.getCol(), toDetailEdge(ie));
			}
			return caret;
		}
		if (gridEdgeOrNull.getElemEdge().isIter() || gridEdgeOrNull.getElemEdge().isTable())
		{
			// Iteration or table edges at a grid's position are rejected as wrong data.
			throw ManipErrors.wrongData();
		}
		throw ManipErrors.inconsistentSchema();
	}

	private RSIterEdge toDetailEdge(RSIterEdge ie)
	{
		// The row index carries over to whichever edge is returned.
		int row;
		if (ie.isDetail())
		{
			row = ie.asDetail();
		}
		else if (ie.isHeader())
		{
			row = ie.asHeader();
			// For example, header row 2 becomes page header row 2 if the grid has a page header;
			// if it has none, the code falls through to detail row 2.
			if (gr.tryGetPageHeader() != null)
			{
				return RSIterEdge.createPageHeader(row);
			}
		}
		else if (ie.isFooter())
		{
			row = ie.asFooter();
			if (gr.tryGetPageFooter() != null)
			{
				return RSIterEdge.createPageFooter(row);
			}
		}
		else if (ie.isPageHeader())
		{
			row = ie.asPageHeader();
			if (gr.tryGetNormalHeader() != null)
			{
				return RSIterEdge.createHeader(row);
			}
		}
		else if (ie.isPageFooter())
		{
			row = ie.asPageFooter();
			if (gr.tryGetNormalFooter() != null)
			{
				return RSIterEdge.createFooter(row);
			}
		}
		else
		{
			throw Err.errM(ie);
		}
		// Detail edges, and band edges whose counterpart is missing, end here as a detail edge
		// with the same row index.
		return RSIterEdge.createDetail(row);
	}
}
}
