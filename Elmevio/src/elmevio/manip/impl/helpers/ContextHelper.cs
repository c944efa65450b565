/*
 * Answers containment questions between pointers and edits their edge paths. One path is inside
 * another when the other is a prefix of it. The edge at the index equal to the outer path's length
 * is then the step leading out of the outer content, and its position names the element it passes
 * through. isInside, isBetween and tryGetEdge read that step, and setElemEdge replaces it. The
 * add, rm, put, insert and concat wrappers rebuild a pointer around an edited path and keep its
 * kind. Path equality comes from ContextComparator.
 */
using System.Text;namespace elmevio.manip.impl.helpers
{
	public class ContextHelper
	{
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr addEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr repPtr, elmevio.reportschema.selAndPtrs.RSContentEdge edge)
		{
			// Each wrapper passes the edited path to setPtr and returns the result, leaving the
			// pointer's kind as it was.
			return repPtr.setPtr(repPtr.getPtr().add(edge));
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr rmEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr context, int i)
		{
			return context.setPtr(context.getPtr().remove(i));
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr putEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr repPtr, int i, elmevio.reportschema.selAndPtrs.RSContentEdge edge)
		{
			return repPtr.setPtr(repPtr.getPtr().put(i, edge));
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr insertEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr repPtr, int i, elmevio.reportschema.selAndPtrs.RSContentEdge edge)
		{
			return repPtr.setPtr(repPtr.getPtr().insert(i, edge));
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr concatEdges(elmevio.reportschema.selAndPtrs.RSReportContPtr repPtr, elmevio.reportschema.selAndPtrs.RSContentPtr edges)
		{
			return repPtr.setPtr(repPtr.getPtr().concat(edges));
		}
		
		/// <summary>
		/// True when a is element b itself or lies inside it. Example: b has path [e1] and position
		/// 3. An a with path [e1] and position 3 matches through the equal-path case. An a with
		/// path [e1, e2, ...] matches when e2 has position 3.
		/// </summary>
		public static bool isInsideOrEqal(elmevio.reportschema.selAndPtrs.RSContentElemPtr a, elmevio.reportschema.selAndPtrs.RSContentElemPtr b)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr rca = a.getContent();
			elmevio.reportschema.selAndPtrs.RSReportContPtr rcb = b.getContent();
			if (!rca.getKind().eq(rcb.getKind()))
			{
				return false;
			}
			elmevio.reportschema.selAndPtrs.RSContentPtr ca = rca.getPtr();
			elmevio.reportschema.selAndPtrs.RSContentPtr cb = rcb.getPtr();
			// Kinds must match and b's path must be a prefix of a's; otherwise a cannot lie within
			// b.
			if (!isInside(ca, cb))
			{
				return false;
			}
			if (ContextComparator.isSame(ca, cb))
			{
				return (a.getPos() == b.getPos());
			}
			else
			{
				// Here b's path is a prefix of a's and not equal to it, so a's path is longer and
				// index cb.size() exists.
				elmevio.reportschema.selAndPtrs.RSContentEdge edge = ca.get(cb.size());
				return (edge.getPos() == b.getPos());
			}
		}
		
		/// <summary>
		/// Strict containment: a content pointer equal to b's own content lies beside the element,
		/// not in it, so the result is false.
		/// </summary>
		private static bool isInside(elmevio.reportschema.selAndPtrs.RSReportContPtr a, elmevio.reportschema.selAndPtrs.RSContentElemPtr b)
		{
			if (!isInside(a, b.getContent()))
			{
				return false;
			}
			if (ContextComparator.isSame(a, b.getContent()))
			{
				return false;
			}
			else
			{
				elmevio.reportschema.selAndPtrs.RSContentPtr ca = a.getPtr();
				elmevio.reportschema.selAndPtrs.RSContentPtr cb = b.getContent().getPtr();
				elmevio.reportschema.selAndPtrs.RSContentEdge edge = ca.get(cb.size());
				return (edge.getPos() == b.getPos());
			}
		}
		
		public static bool isBetween(elmevio.reportschema.selAndPtrs.RSContentElemPtr a, elmevio.reportschema.selAndPtrs.RSContentElemPtr b, elmevio.reportschema.selAndPtrs.RSContentElemPtr c)
		{
			// b and c must be in the same content so that their positions bound a range there.
			if (!ContextComparator.isSame(b.getContent(), c.getContent()))
			{
				return false;
			}
			if (!isInside(a.getContent(), b.getContent()))
			{
				return false;
			}
			if (ContextComparator.isSame(a.getContent(), b.getContent()))
			{
				// The bounds are exclusive. With b at 2 and c at 5, a at 3 or 4 is between, but a
				// at 2 or 5 is not. If b is not below c, nothing is between.
				return (isBetween(a.getPos(), b.getPos(), c.getPos()));
			}
			else
			{
				// When a lies deeper, the step leaving b's content supplies the position to test,
				// so anything inside an element between b and c also counts.
				int aDivergencePos = a.getContent().getPtr().get(b.getContent().getPtr().size()).getPos();
				return (isBetween(aDivergencePos, b.getPos(), c.getPos()));
			}
		}
		
		public static bool isBetween(elmevio.reportschema.selAndPtrs.RSReportContPtr a, elmevio.reportschema.selAndPtrs.RSContentElemPtr b, elmevio.reportschema.selAndPtrs.RSContentElemPtr c)
		{
			if (!ContextComparator.isSame(b.getContent(), c.getContent()))
			{
				return false;
			}
			if (!isInside(a, b.getContent()))
			{
				return false;
			}
			if (ContextComparator.isSame(a, b.getContent()))
			{
				// A content pointer equal to b's content is not inside any element there, so it is
				// not between.
				return false;
			}
			else
			{
				int aDivergencePos = a.getPtr().get(b.getContent().getPtr().size()).getPos();
				return (isBetween(aDivergencePos, b.getPos(), c.getPos()));
			}
		}
		
		private static bool isBetween(int a, int b, int c)
		{
			return (a > b && a < c);
		}
		
		private static bool isInside(elmevio.reportschema.selAndPtrs.RSReportContPtr a, elmevio.reportschema.selAndPtrs.RSReportContPtr b)
		{
			if (!a.getKind().eq(b.getKind()))
			{
				return false;
			}
			return (isInside(a.getPtr(), b.getPtr()));
		}
		
		private static bool isInside(elmevio.reportschema.selAndPtrs.RSContentPtr a, elmevio.reportschema.selAndPtrs.RSContentPtr b)
		{
			// Prefix test: an empty b is a prefix of every a, and an a shorter than b is never
			// inside.
			if (a.size() < b.size())
			{
				return false;
			}
			for (int i = 0; i < b.size(); i++)
			{
				if (!ContextComparator.isSame(a.get(i), b.get(i)))
				{
					return false;
				}
			}
			return true;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge tryGetEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
		{
			if (!isInside(ptr, elemPtr))
			{
				return null;
			}
			else
			{
				
				// isInside guarantees this path is longer than the element's content path, so the
				// index exists.
				return (ptr.getPtr().get(elemPtr.getContent().getPtr().size()));
			}
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr setElemEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr insideElemPtr, elmevio.reportschema.selAndPtrs.RSContentElemPtr outsideElemPtr, elmevio.reportschema.selAndPtrs.RSContentEdge ce)
		{
			if (!isInside(insideElemPtr, outsideElemPtr))
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			// The edge replaced is the one at the depth of the element's content, which is the
			// step into that element. ce may carry a different position and so redirect the path.
			int edgePos = outsideElemPtr.getContent().getPtr().size();
			return (putEdge(insideElemPtr, edgePos, ce));
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge tryGetEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr insidePtr, elmevio.reportschema.selAndPtrs.RSReportContPtr outsidePtr)
		{
			if (!insidePtr.getKind().eq(outsidePtr.getKind()))
			{
				return null;
			}
			else
			{
				
				return (tryGetEdge(insidePtr.getPtr(), outsidePtr.getPtr()));
			}
		}
		
		private static elmevio.reportschema.selAndPtrs.RSContentEdge tryGetEdge(elmevio.reportschema.selAndPtrs.RSContentPtr insideElemPtr, elmevio.reportschema.selAndPtrs.RSContentPtr outsideElemPtr)
		{
			if (!isInside(insideElemPtr, outsideElemPtr))
			{
				return null;
			}
			else if (ContextComparator.isSame(insideElemPtr, outsideElemPtr))
			{
				// Equal paths have no next edge to return.
				return null;
			}
			else
			{
				
				return (insideElemPtr.get(outsideElemPtr.size()));
			}
		}
		
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr setElemEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr insideElemPtr, elmevio.reportschema.selAndPtrs.RSReportContPtr outsideElemPtr, elmevio.reportschema.selAndPtrs.RSContentEdge ce)
		{
			elmevio.reportschema.selAndPtrs.ReportElemPtr kind = insideElemPtr.getKind();
			if (!kind.eq(outsideElemPtr.getKind()))
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			elmevio.reportschema.selAndPtrs.RSContentPtr r = setElemEdge(insideElemPtr.getPtr(), outsideElemPtr.getPtr(), ce);
			// The kind was checked equal above, so the rebuilt pointer keeps it together with the
			// new path.
			return elmevio.reportschema.selAndPtrs.RSReportContPtr.create(kind, r);
		}
		
		private static elmevio.reportschema.selAndPtrs.RSContentPtr setElemEdge(elmevio.reportschema.selAndPtrs.RSContentPtr insideElemPtr, elmevio.reportschema.selAndPtrs.RSContentPtr outsideElemPtr, elmevio.reportschema.selAndPtrs.RSContentEdge ce)
		{
			if (!isInside(insideElemPtr, outsideElemPtr))
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			// Equal paths have no edge at index outside.size() to replace, so they count as wrong
			// data, just like a non-prefix path.
			if (ContextComparator.isSame(insideElemPtr, outsideElemPtr))
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			int edgePos = outsideElemPtr.size();
			elmevio.reportschema.selAndPtrs.RSContentPtr ptr = insideElemPtr.put(edgePos, ce);
			return ptr;
		}
	}
}
