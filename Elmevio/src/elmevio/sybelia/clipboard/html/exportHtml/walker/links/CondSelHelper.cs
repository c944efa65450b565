/*
 * Compares conditional selections with an element position in a content sequence. It also extracts
 * the normal (flat) form of a selection when the selection has one. Unknown selection kinds raise
 * SybeliaErr in both switch-like methods.
 */
using elmevio.reportschema.document;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
	public class CondSelHelper
	{
		/// <summary>
		/// True when the selection touches the element but does not strictly enclose it. With begin
		/// 2 and end 5, element 2 gives true, element 3 gives false (whole), and element 6 gives
		/// false.
		/// </summary>
		public static bool containsPart(RSNormalCondSel sel, int elem) 
		{
			return !containsWhole(sel, elem) && overlaps(sel, elem);
		}

		private static bool overlaps(RSNormalCondSel sel, int elem) 
		{
			return !(sel.getBegin().getPos() > elem || sel.getEnd().getPos() < elem);
		}

		private static bool containsWhole(RSNormalCondSel sel, int elem) 
		{
			return sel.getBegin().getPos() < elem && sel.getEnd().getPos() > elem;
		}

		/// <summary>
		/// Only normal selections are converted. Grid, grid-cells, table and iter kinds yield null.
		/// </summary>
		public static RSNormalCondSel tryAsNormal(RSCondSel sel) 
		{
			if (sel.isNormal())
				return sel.asNormal();
			else if (sel.isGrid())
				return null;
			else if (sel.isGridCells())
				return null;
			else if (sel.isTable())
				return null;
			else if (sel.isIter())
				return null;
			else 
				throw SybeliaErr.err();
		}
		
		/// <summary>
		/// True when the selection reaches position elemPos or later. For normal selections the end
		/// position is compared; other kinds use their single position.
		/// </summary>
		public static bool isLater(RSCondSel sel, int elemPos) 
		{
			if (sel.isGrid()) 
			{
				return sel.asGrid().getPos() >= elemPos;
			} 
			else if (sel.isGridCells()) 
			{
				return sel.asGridCells().getPos() >= elemPos;
			} 
			else if (sel.isTable()) 
			{
				return sel.asTable().getPos() >= elemPos;
			} 
			else if (sel.isIter()) 
			{
				return sel.asIter().getPos() >= elemPos;
			} 
			else if (sel.isNormal()) 
			{
				return sel.asNormal().getEnd().getPos() >= elemPos;
			} 
			else 
			{
				throw SybeliaErr.err();
			}
		}
	}
}
