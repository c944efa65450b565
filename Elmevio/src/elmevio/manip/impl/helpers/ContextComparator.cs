/*
 * Decides structural equality of pointers into a report. A content pointer is a kind plus a path
 * of edges. The kind is main content, or a header or footer of the normal, first or last page set.
 * Two content pointers match when their kinds match and their paths match edge by edge. Each edge
 * compares by position and then by its element edge, which is a grid, iter or table edge. Element
 * pointers add a position on top of their content pointer. Unrecognised kinds raise errors; they
 * do not return false.
 */
using System.Text;namespace elmevio.manip.impl.helpers
{
	public class ContextComparator
	{
		public static bool isSame(elmevio.reportschema.selAndPtrs.RSReportContPtr ptr1, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr2)
		{
			// Kinds are compared first. Because || stops at the first true, the paths are compared
			// only when the kinds match.
			if (!isSame(ptr1.getKind(), ptr2.getKind()) || !isSame(ptr1.getPtr(), ptr2.getPtr()))
			{
				return (false);
			}
			else
			{
				
				return (true);
			}
		}
		
		private static bool isSame(elmevio.reportschema.selAndPtrs.ReportElemPtr kind1, elmevio.reportschema.selAndPtrs.ReportElemPtr kind2)
		{
			// Main content matches only main content. Headers and footers must also agree on the
			// page set, and a header never equals a footer.
			if (kind1.isMainContent())
			{
				if (kind2.isMainContent())
				{
					return (true);
				}
				else
				{
					return (false);
				}
			}
			else if (kind1.isFooter())
			{
				elmevio.reportschema.selAndPtrs.HeadersPtr footer1 = kind1.asFooter();
				if (kind2.isFooter())
				{
					elmevio.reportschema.selAndPtrs.HeadersPtr footer2 = kind2.asFooter();
					return (isSame(footer1, footer2));
				}
				else if (kind2.isHeader())
				{
					return false;
				}
				else if (kind2.isMainContent())
				{
					return false;
				}
				else
				{
					
					throw ocean.common.Err.errM(kind2);
				}
			}
			else if (kind1.isHeader())
			{
				elmevio.reportschema.selAndPtrs.HeadersPtr header1 = kind1.asHeader();
				
				if (kind2.isMainContent())
				{
					return false;
				}
				else if (kind2.isFooter())
				{
					return false;
				}
				else if (kind2.isHeader())
				{
					elmevio.reportschema.selAndPtrs.HeadersPtr header2 = kind2.asHeader();
					return (isSame(header1, header2));
				}
				else
				{
					
					throw ocean.common.Err.errM(kind2);
				}
			}
			else
			{
				
				throw ocean.common.Err.errM(kind1);
			}
		}
		
		private static bool isSame(elmevio.reportschema.selAndPtrs.HeadersPtr footer1, elmevio.reportschema.selAndPtrs.HeadersPtr footer2)
		{
			// Two HeadersPtr values match when both are normal, both are first page or both are
			// last page; nothing else about them is compared.
			if (footer1.isNormal())
			{
				return (footer2.isNormal());
			}
			else if (footer1.isFirstPage())
			{
				return (footer2.isFirstPage());
			}
			else if (footer1.isLastPage())
			{
				return (footer2.isLastPage());
			}
			else
			{
				
				throw ocean.common.Err.errM(footer1);
			}
		}
		
		public static bool isSame(elmevio.reportschema.selAndPtrs.RSContentPtr context1, elmevio.reportschema.selAndPtrs.RSContentPtr context2)
		{
			// Paths of different length never match. For example, a one-edge path against a
			// two-edge path with the same first edge returns false. Paths of equal length are then
			// compared edge by edge, in order.
			if (context1.size() != context2.size())
			{
				return (false);
			}
			for (int i = 0; i < context1.size(); i++)
			{
				
				if (!isSame(context1.get(i), context2.get(i)))
				{
					return (false);
				}
			}
			return (true);
		}
		
		public static bool isSame(elmevio.reportschema.selAndPtrs.RSContentEdge edge1, elmevio.reportschema.selAndPtrs.RSContentEdge edge2)
		{
			// Positions are compared before element edges, so a position mismatch returns without
			// looking at grid, iter or table data.
			if (edge1.getPos() != edge2.getPos())
			{
				return (false);
			}
			return (isSame(edge1.getElemEdge(), edge2.getElemEdge()));
		}
		
		private static bool isSame(elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge1, elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge2)
		{
			
			// A mixed grid, iter or table pair returns false. A second edge that is none of the
			// three is an inconsistent schema. A table on the left goes straight to eq, without
			// these checks.
			if (elemEdge1.isGrid())
			{
				if (elemEdge2.isIter() || elemEdge2.isTable())
				{
					return false;
				}
				if (elemEdge2.isGrid())
				{
					return (isSame(elemEdge1.asGrid(), elemEdge2.asGrid()));
				}
				else
				{
					
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elemEdge1.isIter())
			{
				if (elemEdge2.isGrid() || elemEdge2.isTable())
				{
					return false;
				}
				if (elemEdge2.isIter())
				{
					return (isSame(elemEdge1.asIter(), elemEdge2.asIter()));
				}
				else
				{
					
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elemEdge1.isTable())
			{
				return (elemEdge1.eq(elemEdge2));
			}
			else
			{
				
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static bool isSame(elmevio.reportschema.selAndPtrs.RSIterEdge edge1, elmevio.reportschema.selAndPtrs.RSIterEdge edge2)
		{
			// Iter edges are equal when PosHelper derives the same iteration position from both.
			return (PosHelper.getIterPos(edge1) == PosHelper.getIterPos(edge2));
		}
		
		private static bool isSame(elmevio.reportschema.selAndPtrs.RSGridEdge edge1, elmevio.reportschema.selAndPtrs.RSGridEdge edge2)
		{
			// Grid edges need the same column first; their rows are then compared with the
			// matching isSame overload.
			if (edge1.getCol() != edge2.getCol())
			{
				return (false);
			}
			else
			{
				
				return (isSame(edge1.getRow(), edge2.getRow()));
			}
		}
		
		public static bool isSame(elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr1, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr2)
		{
			// An element pointer matches when its content pointer matches and its position within
			// that content is the same.
			if (!isSame(elemPtr1.getContent(), elemPtr2.getContent()) || elemPtr1.getPos() != elemPtr2.getPos())
			{
				return (false);
			}
			else
			{
				
				return (true);
			}
		}
	}
}
